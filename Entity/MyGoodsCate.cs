namespace Entity
{
    /// <summary>
    /// A goods category.
    /// </summary>
    public class MyGoodsCate
    {
        public ulong Id { get; set; }

        /// <summary>
        /// The category's code, which goods keep in Xplx.
        /// </summary>
        public string Code { get; set; }

        public string CateName { get; set; }

        public string Path { get; set; }

        /// <summary>
        /// Looks a category up by its code; the data layer sets it.
        /// </summary>
        public static System.Func<string, MyGoodsCate> Finder;

        /// <summary>
        /// The category of the code; one with an empty name when there is none.
        /// </summary>
        public static MyGoodsCate Get(string code)
        {
            return (Finder == null ? null : Finder(code)) ?? new MyGoodsCate { Code = code, CateName = "" };
        }
    }
}
