namespace Entity
{
    /// <summary>
    /// One operation right of a group.
    /// </summary>
    public class OperationRow
    {
        public ulong Id { get; set; }

        public ulong GroupId { get; set; }

        public string Name { get; set; }
    }
}
