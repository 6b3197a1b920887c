/*
 * The chart of an expense list: the listed expenses summed per project, with each project's share
 * of the total.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Entity;

namespace Client
{
    public class frmExpendListChart : Form
    {
        private DataGridView dgvChart;

        public frmExpendListChart(List<MyExpend> data)
        {
            this.InitializeComponent();
            decimal total = data.Sum(x => x.Amount);
            // Expenses without a project are grouped under an empty name.
            foreach (var g in data.GroupBy(x => x.Project == null ? "" : x.Project.Name))
            {
                decimal amount = g.Sum(x => x.Amount);
                // The share is amount over total to one decimal place: 25 of 200 gives 0.125,
                // shown as 12.5%. A zero total shows 0% so that nothing is divided by zero.
                this.dgvChart.Rows.Add(g.Key, g.Count(), amount.ToString("F2"), total == 0 ? "0%" : (amount / total).ToString("P1"));
            }
        }

        private void InitializeComponent()
        {
            this.dgvChart = new DataGridView();
            this.SuspendLayout();

            this.dgvChart.AllowUserToAddRows = false;
            this.dgvChart.AllowUserToDeleteRows = false;
            this.dgvChart.ColumnCount = 4;
            this.dgvChart.Columns[0].HeaderText = "费用项目";
            this.dgvChart.Columns[1].HeaderText = "笔数";
            this.dgvChart.Columns[2].HeaderText = "金额";
            this.dgvChart.Columns[3].HeaderText = "占比";
            this.dgvChart.Dock = DockStyle.Fill;
            this.dgvChart.Name = "dgvChart";
            this.dgvChart.ReadOnly = true;
            this.dgvChart.RowHeadersVisible = false;

            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.dgvChart);
            this.Name = "frmExpendListChart";
            this.Text = "费用图表";
            this.ResumeLayout(false);
        }
    }
}
