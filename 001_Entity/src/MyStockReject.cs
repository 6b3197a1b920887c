namespace Entity
{
    /// <summary>
    /// A bill of goods returned to a supplier.
    /// </summary>
    public class MyStockReject
    {
        public ulong Id { get; set; }
    }
}
