namespace Entity
{
    /// <summary>
    /// Print layout of a service bill of the QC edition. The code reads none of its members.
    /// </summary>
    public class MyPrintSettingService_QC
    {

    }
}
