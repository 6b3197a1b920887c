namespace Entity
{
    /// <summary>
    /// Print layout of a service bill. The code reads none of its members.
    /// </summary>
    public class MyPrintSettingService
    {

    }
}
