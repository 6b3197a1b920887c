namespace Entity
{
    /// <summary>
    /// A server a stock bill can be sent to.
    /// </summary>
    public class MyServerItem
    {
        public ulong Id { get; set; }

        public string Name { get; set; }
    }
}
