namespace Entity
{
    /// <summary>
    /// Payment state of a bill. The code names no member.
    /// </summary>
    public enum PayForStatus
    {
    }
}
