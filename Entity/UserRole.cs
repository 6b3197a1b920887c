namespace Entity
{
    /// <summary>
    /// Role of a user, picked from a combo box. The code names no member.
    /// </summary>
    public enum UserRole
    {
    }
}
