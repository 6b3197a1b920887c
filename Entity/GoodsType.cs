namespace Entity
{
    /// <summary>
    /// Kind of goods a goods list shows. The code names no member.
    /// </summary>
    public enum GoodsType
    {
    }
}
