/*
 * Declares a data-check form with a three-column grid, a label and three buttons; the check itself
 * sits in fCheck, and the grid has a Sorted handler.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    public partial class frmDataChecker : Form
    {
        private System.ComponentModel.IContainer components;
        private Button button1;
        private Button button2;
        private DataGridView dgvView;
        private Label label1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private Button button3;

        public frmDataChecker()
        {
        }

        private void dgvView_Sorted(object sender, EventArgs e)
        {
        }

        #region 检查数据

        private void fCheck()
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
        }
    }
}
