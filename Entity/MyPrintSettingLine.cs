namespace Entity
{
    /// <summary>
    /// Lines of one part of a printed table.
    /// </summary>
    public class MyPrintSettingLine
    {
        public int LineStyle { get; set; }

        public int LineWidth { get; set; }
    }
}
