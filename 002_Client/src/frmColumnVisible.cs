/*
 * Collects a DataGridView's columns for a form that has a grid of name and visibility cells, a
 * select-all check box, move-up and move-down buttons, and confirm and cancel buttons. The
 * constructor leaves out the columns listed in hideCols, and OnChanged is the event the form
 * raises outward.
 */
using System;
using System.Collections.Generic;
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
                return 0;
            });
        }        
        #endregion

        #region 全部选择
        private void bAll_Click(object sender, EventArgs e)
        {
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
        }
        #endregion

        #region 下移
        private void bDown_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 确定
        private void bSure_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 取消
        private void bExit_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }
        #endregion
    }
}
