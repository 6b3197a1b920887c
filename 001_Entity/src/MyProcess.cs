namespace Entity
{
    /// <summary>
    /// A service provider.
    /// </summary>
    public class MyProcess
    {
        public string Name { get; set; }

        public string Number { get; set; }
    }
}
