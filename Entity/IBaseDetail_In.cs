namespace Entity
{
    /// <summary>
    /// A detail line that brings goods into a warehouse.
    /// </summary>
    public interface IBaseDetail_In : IBaseDetail
    {
        decimal Inventory { get; set; }

        decimal InventoryAmount { get; set; }
    }
}
