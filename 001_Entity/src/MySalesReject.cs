namespace Entity
{
    /// <summary>
    /// A slip of goods returned by a customer.
    /// </summary>
    public class MySalesReject
    {
        public ulong Id { get; set; }

        public string Title { get; set; }

        public RecordStatus RecordStatus { get; set; }
    }
}
