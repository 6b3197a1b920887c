namespace Entity
{
    /// <summary>
    /// Which goods a list shows. The code names no member.
    /// </summary>
    public enum GoodsVisible
    {
    }
}
