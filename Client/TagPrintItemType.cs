namespace Client
{
    /// <summary>
    /// What a print-tag option row prints.
    /// </summary>
    public enum TagPrintItemType
    {
        Text
    }
}
