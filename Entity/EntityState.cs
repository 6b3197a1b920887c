namespace Entity
{
    /// <summary>
    /// State of a record; Normal is a record in use.
    /// </summary>
    public enum EntityState
    {
        Normal
    }
}
