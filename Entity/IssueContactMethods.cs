namespace Entity
{
    /// <summary>
    /// How the customer of a problem wants to be contacted.
    /// </summary>
    public enum IssueContactMethods
    {
        Tel,
        Email,
        Addr
    }
}
