namespace Entity
{
    /// <summary>
    /// Print layout of a stock reject bill. The code reads none of its members.
    /// </summary>
    public class MyPrintSettingStockReject
    {

    }
}
