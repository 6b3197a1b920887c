/*
 * A data-check form with a three-column grid (number, error, rows), a label and three buttons (check,
 * clear, close); the check itself sits in fCheck, and the grid's Sorted handler renumbers the rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataAgent;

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
            InitializeComponent();
            this.button1.Click += delegate { this.fCheck(); };
            this.button2.Click += delegate { this.dgvView.Rows.Clear(); this.label1.Text = ""; };
            this.button3.Click += delegate { this.Close(); };
            this.dgvView.Sorted += new EventHandler(this.dgvView_Sorted);
        }

        /// <summary>
        /// The first column numbers the rows in the order shown.
        /// </summary>
        private void dgvView_Sorted(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.dgvView.Rows)
            {
                row.Cells[0].Value = row.Index + 1;
            }
        }

        #region 检查数据

        /// <summary>
        /// Runs the data checks and lists each one that found rows.
        /// </summary>
        private void fCheck()
        {
            List<DataCheckResult> results = DataChecks.Run();
            List<string> errors = ClientContent.GetDataErrors(results);
            this.dgvView.Rows.Clear();
            foreach (DataCheckResult result in results)
            {
                this.dgvView.Rows.Add(this.dgvView.Rows.Count + 1, result.ErrorString, string.Join("; ", result.Rows));
            }
            this.label1.Text = errors.Count == 0 ? "未发现数据错误" : string.Format("发现{0}项数据错误", errors.Count);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
