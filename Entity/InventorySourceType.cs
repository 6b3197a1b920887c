namespace Entity
{
    /// <summary>
    /// Kind of record that brings goods into stock. The code names no member.
    /// </summary>
    public enum InventorySourceType
    {
    }
}
