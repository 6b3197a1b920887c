namespace Entity
{
    /// <summary>
    /// How a problem is entered; the value is the index of a combo box item. The code names no
    /// member.
    /// </summary>
    public enum ProblemControlType
    {
    }
}
