namespace Entity
{
    /// <summary>
    /// State of a record or a bill line. Stored as an Int.
    /// </summary>
    public enum RecordStatus
    {
        Default,
        初始,
        新增,
        Draft,
        Valid,
        Done,
        Reverse,
        Cancel,
        Discard
    }
}
