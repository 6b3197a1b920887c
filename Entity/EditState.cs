namespace Entity
{
    /// <summary>
    /// Edit state of a grid row.
    /// </summary>
    public enum EditState
    {
        Modified
    }
}
