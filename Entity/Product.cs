namespace Entity
{
    /// <summary>
    /// A product whose sales memo a batch edit changes.
    /// </summary>
    public class Product
    {
        public ulong Id { get; set; }

        public string SalesMemo { get; set; }
    }
}
