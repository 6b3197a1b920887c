namespace Entity
{
    /// <summary>
    /// Search conditions for warehouses.
    /// </summary>
    public class MyWarehouseFilter : MyWarehouse
    {
        /// <summary>
        /// Only warehouses owned by this user.
        /// </summary>
        public MyUser Owners { get; set; }
    }
}
