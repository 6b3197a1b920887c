/*
 * Hosts a ucExpendList that fills the form and exposes its Filter to callers. Whenever the control
 * raises ShowChart, the form opens a chart window over the control's Data.
 */
using System.Windows.Forms;
using Entity;
using Common;

namespace Client
{
    public class frmExpendList : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ucExpendList ucExpendList1;

        /// <summary>
        /// Reads and writes go straight to the user control's Filter; the form keeps no copy of its
        /// own.
        /// </summary>
        public MyExpendFilter Filter
        {
            get { return this.ucExpendList1.Filter; }
            set { this.ucExpendList1.Filter = value; }
        }

        public frmExpendList(bool isChartDetails = false)
        {
            InitializeComponent();

            this.ucExpendList1.ShowChart += delegate
            {
                frmExpendListChart _fhw = new frmExpendListChart(this.ucExpendList1.Data);
                _fhw.Dock = DockStyle.Fill;
                _fhw.StartPosition = FormStartPosition.CenterParent;
                _fhw.ShowInTaskbar = false;
                _fhw.ShowIcon = false;
                // Shown with this form as owner, so the chart stays above it and closes with it;
                // each click opens another chart window.
                _fhw.Show(this);
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucExpendList1 = new ucExpendList();
            this.SuspendLayout();

            this.ucExpendList1.Dock = DockStyle.Fill;
            this.ucExpendList1.Name = "ucExpendList1";

            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.ucExpendList1);
            this.Name = "frmExpendList";
            this.Text = "费用列表";
            this.ResumeLayout(false);
        }
    }

}
