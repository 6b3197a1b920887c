namespace Entity
{
    /// <summary>
    /// Kind of record an expense refers to. The code names no member.
    /// </summary>
    public enum ExpendRefType
    {
    }
}
