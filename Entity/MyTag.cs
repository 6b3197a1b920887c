namespace Entity
{
    /// <summary>
    /// A tag that can be put on journals.
    /// </summary>
    public class MyTag
    {
        public string Name { get; set; }

        public ulong Id { get; set; }

        /// <summary>
        /// The tag's barcode number (16 or 20 digits, no check digit).
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// The sale price below which a warning is shown.
        /// </summary>
        public decimal Price2 { get; set; }

        /// <summary>
        /// The sale price below which selling is forbidden.
        /// </summary>
        public decimal Price3 { get; set; }

        public string Remark { get; set; }

        public System.Collections.Generic.List<MyTagDetail> Details { get; set; }
    }
}
