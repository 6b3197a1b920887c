using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// A command raised by a tile ("Select", "GNum", "PNum", "Delete").
    /// </summary>
    public delegate void ControlClickHandler(string command);

    /// <summary>
    /// The text a frmNumInput was finished with.
    /// </summary>
    public delegate void FinishedHandle(string value);

    public static class ControlExtensions
    {
        /// <summary>
        /// Whether the mouse pointer is over the control.
        /// </summary>
        public static bool MouseIsOver(this Control control)
        {
            return control.ClientRectangle.Contains(control.PointToClient(Control.MousePosition));
        }

        /// <summary>
        /// Names and heads a column bound to a property path: a plain property binds directly, a
        /// dotted path ("Customer.Name") goes into the Tag for ShowPropertyPaths.
        /// </summary>
        public static DataGridViewTextBoxColumn PathColumn(DataGridViewTextBoxColumn c, string name, string header, string path)
        {
            c.Name = name;
            c.HeaderText = header;
            c.DataPropertyName = path.Contains(".") ? "" : path;
            c.Tag = path.Contains(".") ? path : null;
            return c;
        }

        /// <summary>
        /// Cells of the columns whose Tag is a property path ("Goods.GoodsName") show that value of
        /// the row's item.
        /// </summary>
        public static void ShowPropertyPaths(this DataGridView grid)
        {
            grid.CellFormatting += (s, e) =>
            {
                var path = e.ColumnIndex < 0 || e.RowIndex < 0 ? null : grid.Columns[e.ColumnIndex].Tag as string;
                if (path == null)
                    return;
                object value = grid.Rows[e.RowIndex].DataBoundItem;
                foreach (var name in path.Split('.'))
                {
                    var property = value == null ? null : value.GetType().GetProperty(name);
                    value = property == null ? null : property.GetValue(value, null);
                }
                e.Value = value;
            };
        }
    }
}
