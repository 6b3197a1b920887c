namespace Entity
{
    /// <summary>
    /// A group of operation rights, shown as a top node of the rights tree.
    /// </summary>
    public class OperationGroup
    {
        public ulong Id { get; set; }

        public string Name { get; set; }
    }
}
