namespace Entity
{
    /// <summary>
    /// How a batch edit changes paid amounts. The code names no member.
    /// </summary>
    public enum PayAmountBatchUpdate
    {
    }
}
