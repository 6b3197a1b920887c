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
    }
}
