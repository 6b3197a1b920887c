using Entity;

namespace DataAgent
{
    /// <summary>
    /// The products of the shop's database.
    /// </summary>
    public class ProductController
    {
        public Product GetProduct(ulong id)
        {
            return new Store().Get<Product>(id);
        }

        public void Update(Product product)
        {
            new Store().Save(product);
        }
    }
}
