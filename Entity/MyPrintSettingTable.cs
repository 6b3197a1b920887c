namespace Entity
{
    /// <summary>
    /// Place and width of a printed table.
    /// </summary>
    public class MyPrintSettingTable
    {
        public int Top { get; set; }

        public int Left { get; set; }

        public int Width { get; set; }
    }
}
