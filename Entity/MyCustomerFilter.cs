/*
 * Customer fields plus a free-text Keyword, used as query criteria.
 */
namespace Entity
{
    public class MyCustomerFilter : MyCustomer
    {
        public string Keyword { get; set; }
    }
}
