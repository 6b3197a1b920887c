namespace Entity
{
    /// <summary>
    /// Business kind of a write-off, used to filter journals. The code names no member.
    /// </summary>
    public enum WriteOffBusinessType
    {
    }
}
