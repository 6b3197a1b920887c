namespace Entity
{
    /// <summary>
    /// A tag that can be put on journals.
    /// </summary>
    public class MyTag
    {
        public string Name { get; set; }
    }
}
