namespace Entity
{
    /// <summary>
    /// A service provider.
    /// </summary>
    public class MyProcess
    {
        public ulong Id { get; set; }

        public string Name { get; set; }

        public string Number { get; set; }
    }
}
