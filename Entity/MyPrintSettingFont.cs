namespace Entity
{
    /// <summary>
    /// Font of one part of a printed report; FontStyle holds a System.Drawing.FontStyle value.
    /// </summary>
    public class MyPrintSettingFont
    {
        public string FontFamily { get; set; }

        public int FontSize { get; set; }

        public int FontStyle { get; set; }
    }
}
