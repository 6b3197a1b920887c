namespace Entity
{
    /// <summary>
    /// Print layout of a sales slip.
    /// </summary>
    public class MyPrintSettingSales
    {
        public MyPrintSettingFont ReportDoctors { get; set; } = new MyPrintSettingFont();

        public MyPrintSettingFont ReportIssueId { get; set; } = new MyPrintSettingFont();

        public MyPrintSettingFont ReportHospitalName { get; set; } = new MyPrintSettingFont();

        public MyPrintSettingFont ReportIssueDate { get; set; } = new MyPrintSettingFont();

        public MyPrintSettingFont ReportItem { get; set; } = new MyPrintSettingFont();

        public MyPrintSettingLine ReportFrame { get; set; } = new MyPrintSettingLine();

        public MyPrintSettingLine ReportGrid { get; set; } = new MyPrintSettingLine();

        public MyPrintSettingLine ReportLines { get; set; } = new MyPrintSettingLine();

        /// <summary>
        /// The texts printed: 0 the title, 1 to 8 the lines under it, 9 to 15 the lines at the foot.
        /// </summary>
        public string[] Texts { get; set; } = new string[16];

        /// <summary>
        /// A note printed last.
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// A logo picture printed above the title, and its size.
        /// </summary>
        public bool ShowLogo { get; set; }

        public string LogoFile { get; set; }

        public int LogoWidth { get; set; } = 100;

        public int LogoHeight { get; set; } = 40;

        public int MarginTop { get; set; } = 10;

        public int MarginLeft { get; set; } = 10;
    }
}
