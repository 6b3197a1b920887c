/*
 * Sets fonts for five parts of a problem sheet and the place of its service-info table; each
 * starts as its own new object, so it is not null unless set so.
 */
namespace Entity
{
    /// <summary>
    /// Print layout of a problem sheet.
    /// </summary>
    public class MyPrintSettingProblem
    {
        public MyPrintSettingFont ReportDoctors { get; set; } = new MyPrintSettingFont();

        public MyPrintSettingFont ReportHospitalName { get; set; } = new MyPrintSettingFont();

        public MyPrintSettingFont ReportItem { get; set; } = new MyPrintSettingFont();

        public MyPrintSettingFont ReportPatientName { get; set; } = new MyPrintSettingFont();

        public MyPrintSettingFont ReportServiceInfo { get; set; } = new MyPrintSettingFont();

        public MyPrintSettingTable ReportServiceInfoTable { get; set; } = new MyPrintSettingTable();
    }
}
