namespace Entity
{
    /// <summary>
    /// A category of customers.
    /// </summary>
    public class CustomerCategory
    {
        public long CustomerCategoryId { get; set; }

        public string Name { get; set; }
    }
}
