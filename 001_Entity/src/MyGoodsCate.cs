namespace Entity
{
    /// <summary>
    /// A goods category.
    /// </summary>
    public class MyGoodsCate
    {
        public string CateName { get; set; }

        public string Path { get; set; }
    }
}
