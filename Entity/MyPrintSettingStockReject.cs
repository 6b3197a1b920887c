namespace Entity
{
    /// <summary>
    /// Print layout of a stock reject bill: the font size of its printout.
    /// </summary>
    public class MyPrintSettingStockReject
    {
        public string FontSize { get; set; }

    }
}
