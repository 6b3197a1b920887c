using System.Collections.Generic;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// The program's grid: binds a list and reads the bound item of the current row.
    /// </summary>
    public class DataGridViewSummary : DataGridView
    {
        /// <summary>
        /// Shows the list and makes the row at currentIndex current (none when out of range).
        /// </summary>
        public void SetDataSource<T>(List<T> list, int currentIndex = -1)
        {
            this.DataSource = null;
            this.DataSource = list;
            if (currentIndex >= 0 && currentIndex < this.Rows.Count && this.ColumnCount > 0)
                this.CurrentCell = this.Rows[currentIndex].Cells[0];
        }

        public T DataBoundItem<T>() where T : class
        {
            return this.CurrentRow == null ? null : this.CurrentRow.DataBoundItem as T;
        }
    }
}
