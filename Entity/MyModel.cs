/*
 * Holds one goods model: its id, category, name and model code, as plain properties.
 */
namespace Entity
{
    /// <summary>
    /// A goods model.
    /// </summary>
    public class MyModel
    {
        public ulong Id { get; set; }

        public string Category { get; set; }

        public string Name { get; set; }

        public string ModelCode { get; set; }
    }
}
