/*
 * Supplier fields plus a free-text Keyword, used as query criteria.
 */
namespace Entity
{
    public class MySupplierFilter : MySupplier
    {
        public string Keyword { get; set; }
    }
}
