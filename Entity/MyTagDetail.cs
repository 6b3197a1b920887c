namespace Entity
{
    /// <summary>
    /// One row of a tag's detail grid.
    /// </summary>
    public class MyTagDetail
    {
        /// <summary>
        /// Row number of the detail.
        /// </summary>
        public int ISpec { get; set; }

        public string Barcode { get; set; }

        public string HisUnitName { get; set; }

        public decimal TransformQuantity { get; set; }

        public bool Changed { get; set; }

        public EditState EditState { get; set; }
    }
}
