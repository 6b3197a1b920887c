/*
 * Collects a DataGridView's columns for a form that has a grid of name and visibility cells, a
 * select-all check box, move-up and move-down buttons, and confirm and cancel buttons. The
 * constructor leaves out the columns listed in hideCols, and OnChanged is the event the form
 * raises outward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Client
{
    public partial class frmColumnVisible : Form
    {
        #region Declaration

        /// <summary>
        /// Static, so its value is shared by every instance of the form.
        /// </summary>
        public static bool IsShowing { get; set; }
        public event EventHandler OnChanged;
        /// <summary>
        /// Holds the grid's own column objects, not copies, so property changes made through this
        /// list show on the source grid.
        /// </summary>
        List<DataGridViewColumn> AllColumns;

        private System.ComponentModel.IContainer components;
        private Button bUp;
        private Button bDown;
        private DataGridView dgvColumns;
        private Button bSure;
        private Button bExit;
        private CheckBox chkAll;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewCheckBoxColumn colVisible;
        #endregion

        #region OnLoad
        public frmColumnVisible(DataGridViewColumnCollection collection, List<string> hideCols = null)
        {
            InitializeComponent();
            AllColumns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn col in collection)
            {
                // Columns are matched by DataPropertyName, not by Name; a null hideCols keeps
                // every column.
                if (hideCols != null && hideCols.Contains(col.DataPropertyName))
                    continue;
                AllColumns.Add(col);
            }
            AllColumns.Sort((small, big) =>
            {
                return small.DisplayIndex.CompareTo(big.DisplayIndex);
            });
            foreach (var col in AllColumns)
                dgvColumns.Rows[dgvColumns.Rows.Add(col.HeaderText, col.Visible)].Tag = col;
            chkAll.Checked = AllColumns.TrueForAll(c => c.Visible);
        }

        /// <summary>
        /// Moves the current row one place up (-1) or down (1).
        /// </summary>
        private void MoveRow(int step)
        {
            var row = dgvColumns.CurrentRow;
            if (row == null || row.Index + step < 0 || row.Index + step >= dgvColumns.Rows.Count)
                return;
            var other = dgvColumns.Rows[row.Index + step];
            dgvColumns.EndEdit();
            foreach (var pair in new[] { 0, 1 }.Select(i => new { i, value = row.Cells[i].Value }).ToList())
            {
                row.Cells[pair.i].Value = other.Cells[pair.i].Value;
                other.Cells[pair.i].Value = pair.value;
            }
            var tag = row.Tag;
            row.Tag = other.Tag;
            other.Tag = tag;
            dgvColumns.CurrentCell = other.Cells[0];
        }        
        #endregion

        #region 全部选择
        private void bAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvColumns.Rows)
                row.Cells[1].Value = chkAll.Checked;
        }
        #endregion

        #region 取消选择

        private void bCancel_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region 上移
        private void bUp_Click(object sender, EventArgs e)
        {
            MoveRow(-1);
        }
        #endregion

        #region 下移
        private void bDown_Click(object sender, EventArgs e)
        {
            MoveRow(1);
        }
        #endregion

        #region 确定
        private void bSure_Click(object sender, EventArgs e)
        {
            // The rows' order becomes the columns' display order, their checks the visibility.
            dgvColumns.EndEdit();
            for (int i = 0; i < dgvColumns.Rows.Count; i++)
            {
                var col = (DataGridViewColumn)dgvColumns.Rows[i].Tag;
                var grid = col.DataGridView;
                col.Visible = (bool)dgvColumns.Rows[i].Cells[1].Value;
                // Put at the end in turn (Mono shows columns in their collection order).
                grid.Columns.Remove(col);
                grid.Columns.Add(col);
                col.DisplayIndex = grid.Columns.Count - 1;
            }
            if (OnChanged != null)
                OnChanged(this, EventArgs.Empty);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region 取消
        private void bExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion
    }
}
