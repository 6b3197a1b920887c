namespace Entity
{
    /// <summary>
    /// A category of expenses.
    /// </summary>
    public class ExpendCategory
    {
        public long ExpendCategoryId { get; set; }

        public string Name { get; set; }
    }
}
