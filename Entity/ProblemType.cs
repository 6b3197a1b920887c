namespace Entity
{
    /// <summary>
    /// What the problem chart groups by.
    /// </summary>
    public enum ProblemType
    {
        Stock,
        Type,
        Brand,
        Good
    }
}
