/*
 * Holds one named colour scheme for a data grid: a header border style from Windows Forms, and
 * every colour as a string, for the header, two kinds of row, the selected row and the grid lines.
 */
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// The colours of a data grid, by colour name.
    /// </summary>
    public class DataGridViewSkinEntry
    {
        public string Name { get; set; }
        public DataGridViewHeaderBorderStyle HeaderBorderStyle { get; set; }
        public string HeaderBackColor { get; set; }
        public string HeaderForeColor { get; set; }
        public string RowBackColor1 { get; set; }
        public string RowForeColor1 { get; set; }
        public string RowBackColor2 { get; set; }
        public string RowForeColor2 { get; set; }
        public string RowSelectionBackColor { get; set; }
        public string RowSelectionForeColor { get; set; }
        public string GridLineColor { get; set; }
    }
}
