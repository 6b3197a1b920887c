namespace Entity
{
    /// <summary>
    /// Kind of company a row or journal belongs to. The code names no member.
    /// </summary>
    public enum CompanyType
    {
    }
}
