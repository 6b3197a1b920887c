/*
 * Holds a stock bill's print layout as plain strings with no defaults, so every property starts
 * null; a reader that needs a number or a flag must parse it and handle null or bad text.
 */
namespace Entity
{
    /// <summary>
    /// Print layout of a stock bill. Every value is kept as text; the flags hold "True" or "False".
    /// </summary>
    public class MyPrintSettingStock
    {
        public string Height { get; set; }

        public string Width { get; set; }

        public string LogoFile { get; set; }

        public string Header { get; set; }

        public string Footer { get; set; }

        /// <summary>
        /// Text1 to Text7 are seven separate free-text lines; an eighth line needs a new property.
        /// </summary>
        public string Text1 { get; set; }

        public string Text2 { get; set; }

        public string Text3 { get; set; }

        public string Text4 { get; set; }

        public string Text5 { get; set; }

        public string Text6 { get; set; }

        public string Text7 { get; set; }

        public string Factor { get; set; }

        public string ToDate { get; set; }

        public string CreatedUser { get; set; }

        public string Detail { get; set; }

        public string Expired { get; set; }

        public string TotalUseMonths { get; set; }

        public string Remaining { get; set; }

        public string Name { get; set; }

        public string Desc { get; set; }

        /// <summary>
        /// ColWidth, Spacing and FontSize are stored as text; nothing here checks that they hold
        /// numbers.
        /// </summary>
        public string ColWidth { get; set; }

        public string Spacing { get; set; }

        public string FontSize { get; set; }

        public string Bills { get; set; }

        public string Invoices { get; set; }

        public string Border { get; set; }
    }
}
