namespace Entity
{
    /// <summary>
    /// Values a batch update writes into several stock bills; what is null stays unchanged.
    /// </summary>
    public class MyStockFiler
    {
        public MyUser[] VerifyUser;

        public MyInventoryFlowFiler InventoryFlow { get; set; }

        public MySupplier Supplier { get; set; }

        public MyPayType PayType { get; set; }
    }
}
