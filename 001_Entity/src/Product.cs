namespace Entity
{
    /// <summary>
    /// A product whose sales memo a batch edit changes.
    /// </summary>
    public class Product
    {
        public string SalesMemo { get; set; }
    }
}
