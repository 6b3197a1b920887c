namespace Entity
{
    /// <summary>
    /// How a commission is counted: Point is a percentage.
    /// </summary>
    public enum CommissionStyle
    {
        Point
    }
}
