namespace Entity
{
    /// <summary>
    /// An id picked in a browse box.
    /// </summary>
    public class IDandName
    {
        public ulong Id { get; set; }

        public string Name { get; set; }
    }
}
