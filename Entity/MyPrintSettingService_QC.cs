namespace Entity
{
    /// <summary>
    /// Print layout of a service bill of the QC edition: the stub margins in inches, HPOS and the
    /// roll.
    /// </summary>
    public class MyPrintSettingService_QC
    {
        public decimal TopLeftMargin { get; set; }

        public decimal TopRightMargin { get; set; }

        public decimal BottomLeftMargin { get; set; }

        public decimal BottomRightMargin { get; set; }

        public bool HPOS { get; set; }

        public int RollNumber { get; set; }
    }
}
