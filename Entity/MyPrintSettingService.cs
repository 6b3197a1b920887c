namespace Entity
{
    /// <summary>
    /// Print layout of a service bill: the stub margins in inches, HPOS, the roll, and the line
    /// widths (characters per line) of the details, the remarks and the signature line.
    /// </summary>
    public class MyPrintSettingService
    {
        public decimal TopLeftMargin { get; set; }

        public decimal TopRightMargin { get; set; }

        public decimal BottomLeftMargin { get; set; }

        public decimal BottomRightMargin { get; set; }

        public bool HPOS { get; set; }

        public int RollNumber { get; set; }

        public int PrintDetailsLineWidth { get; set; } = 40;

        public int PrintRemarks { get; set; } = 40;

        public int Signature { get; set; } = 20;
    }
}
