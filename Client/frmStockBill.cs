/*
 * The stock bills of the database made between TimeStart and TimeEnd, newest first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataAgent;
using Entity;

namespace Client
{
    public class frmStockBill : Form
    {
        private DataGridView dgvBills;

        public DateTime TimeStart { get; set; }

        public DateTime TimeEnd { get; set; }

        public frmStockBill()
        {
            this.InitializeComponent();
            // Loading waits for Load, so TimeStart and TimeEnd must be set before the form is
            // shown; left at their defaults both are DateTime.MinValue, and only bills stamped
            // exactly then would match.
            this.Load += delegate { this.LoadBills(); };
        }

        private void LoadBills()
        {
            this.Text = "进货单 " + this.TimeStart.ToString("yyyy-MM-dd") + " ~ " + this.TimeEnd.ToString("yyyy-MM-dd");
            this.dgvBills.Rows.Clear();
            // Both bounds are inclusive timestamps, so an end of midnight leaves out the rest of
            // that day.
            foreach (var bill in new Store().List<MyStock>(s => s.CreateTime >= this.TimeStart && s.CreateTime <= this.TimeEnd).OrderByDescending(s => s.CreateTime))
            {
                int index = this.dgvBills.Rows.Add(bill.Code, bill.CreateTime.ToString("yyyy-MM-dd HH:mm"), bill.Supplier == null ? "" : bill.Supplier.Name, bill.Amount.ToString("F2"), bill.Remark);
                // The row's Tag keeps the bill itself, so the entity can be read back from a row.
                this.dgvBills.Rows[index].Tag = bill;
            }
        }

        private void InitializeComponent()
        {
            this.dgvBills = new DataGridView();
            this.SuspendLayout();

            this.dgvBills.AllowUserToAddRows = false;
            this.dgvBills.AllowUserToDeleteRows = false;
            this.dgvBills.ColumnCount = 5;
            this.dgvBills.Columns[0].HeaderText = "单号";
            this.dgvBills.Columns[1].HeaderText = "日期";
            this.dgvBills.Columns[2].HeaderText = "供应商";
            this.dgvBills.Columns[3].HeaderText = "金额";
            this.dgvBills.Columns[4].HeaderText = "备注";
            this.dgvBills.Dock = DockStyle.Fill;
            this.dgvBills.Name = "dgvBills";
            this.dgvBills.ReadOnly = true;
            this.dgvBills.RowHeadersVisible = false;

            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.dgvBills);
            this.Name = "frmStockBill";
            this.ResumeLayout(false);
        }
    }
}
