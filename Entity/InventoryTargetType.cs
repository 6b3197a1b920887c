namespace Entity
{
    /// <summary>
    /// Kind of record that takes goods out of stock. The code names no member.
    /// </summary>
    public enum InventoryTargetType
    {
    }
}
