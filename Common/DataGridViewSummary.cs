using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// The shop's grid: rows added from value lists, the item of the selected row, and the sort and
    /// total settings its forms give it.
    /// </summary>
    public class DataGridViewSummary : DataGridView
    {
        public IComparer SortCustom { get; set; }

        public string SortCustomColumnHeader { get; set; }

        public ListSortDirection SortCustomOrder { get; set; }

        public string TotalFormatString { get; set; }

        public DataGridViewContentAlignment TotalFormatStyle { get; set; }

        public int RowsCount => Rows.Count;

        /// <summary>
        /// 正在计算汇总
        /// </summary>
        public bool IsSummaryCalc { get; set; }

        /// <summary>
        /// 记录总数
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 水平滚动到的首列(无列时为 null)
        /// </summary>
        public DataGridViewColumn ScrollingColumn
        {
            get
            {
                int index = this.FirstDisplayedScrollingColumnIndex;
                return index >= 0 && index < this.Columns.Count ? this.Columns[index] : null;
            }
            set
            {
                if (value != null && value.Index >= 0)
                    this.FirstDisplayedScrollingColumnIndex = value.Index;
            }
        }

        /// <summary>
        /// 以列表替换表格的数据
        /// </summary>
        public void AddRange(IList list)
        {
            this.DataSource = null;
            this.DataSource = list;
        }

        /// <summary>
        /// 重新计算汇总
        /// </summary>
        public void Summary()
        {
            this.Invalidate();
        }

        /// <summary>
        /// The item behind the current row: its bound item, else its Tag.
        /// </summary>
        public object SelectedItem => CurrentRow == null ? null : CurrentRow.DataBoundItem ?? CurrentRow.Tag;

        /// <summary>
        /// Empties the grid, bound or not.
        /// </summary>
        public void ClearData()
        {
            if (DataSource != null)
                DataSource = null;
            Rows.Clear();
        }

        /// <summary>
        /// Adds a row of the values, one a column in order; values past the last column are left out.
        /// </summary>
        public int NewRow(params object[] values)
        {
            return Rows.Add(values.Take(ColumnCount).ToArray());
        }

        public int AddRow()
        {
            return Rows.Add();
        }

        public void UpdateRow(int index, object[] values)
        {
            for (int i = 0; i < values.Length && i < ColumnCount; i++)
                Rows[index].Cells[i].Value = values[i];
        }

        public void RefreshSelectedRow()
        {
            if (CurrentRow != null)
                InvalidateRow(CurrentRow.Index);
        }

        /// <summary>
        /// Shows the list and makes the row at currentIndex current (none when out of range).
        /// </summary>
        public void SetDataSource<T>(List<T> list, int currentIndex = -1)
        {
            this.AddRange(list);
            if (currentIndex >= 0 && currentIndex < this.Rows.Count && this.ColumnCount > 0)
                this.CurrentCell = this.Rows[currentIndex].Cells[0];
        }

        public T DataBoundItem<T>() where T : class
        {
            return this.CurrentRow == null ? null : this.CurrentRow.DataBoundItem as T;
        }

        public new void DoubleBuffered(bool on)
        {
            base.DoubleBuffered = on;
        }
    }
}

namespace Common
{
    public static class DataGridViewExtensions
    {
        /// <summary>
        /// The value of the given column in the selected row, or the type's default when no row is
        /// selected or the value is of another type.
        /// </summary>
        public static T GetSelectedItem<T>(this DataGridView grid, int column)
        {
            var row = grid.SelectedRows.Count > 0 ? grid.SelectedRows[0] : grid.CurrentRow;
            return row != null && row.Cells[column].Value is T item ? item : default(T);
        }
    }
}
