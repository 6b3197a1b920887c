/*
 * The expense list: the expenses of the database inside Filter (dates and project), with their
 * total; the chart button raises ShowChart for the host to show the listed Data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common;
using Entity;

namespace Client
{
    public class ucExpendList : UserControl
    {
        /// <summary>
        /// Never null. The Filter setter replaces null with a new empty filter, so LoadData always
        /// has a filter to pass on.
        /// </summary>
        private MyExpendFilter filter = new MyExpendFilter();
        private Panel panelTop;
        private Button btnChart;
        private Label lblTotal;
        private DataGridView dgvExpend;

        public event EventHandler ShowChart;

        /// <summary>
        /// The expenses listed.
        /// </summary>
        public List<MyExpend> Data { get; private set; } = new List<MyExpend>();

        /// <summary>
        /// Setting the filter lists the expenses it lets through.
        /// </summary>
        public MyExpendFilter Filter
        {
            get { return this.filter; }
            set
            {
                this.filter = value ?? new MyExpendFilter();
                this.LoadData();
            }
        }

        public ucExpendList()
        {
            this.InitializeComponent();
            // The chart button only raises the event. Handlers read Data, which holds the rows
            // loaded last.
            this.btnChart.Click += delegate
            {
                if (this.ShowChart != null)
                    this.ShowChart(this, EventArgs.Empty);
            };
            // The constructor loads once with the default filter. After that, each assignment to
            // Filter runs the query again.
            this.LoadData();
        }

        private void LoadData()
        {
            // Data is replaced before the grid is refilled, so the rows, the total and any
            // ShowChart handler all see the same list.
            this.Data = DataUtil.getDataOK(new DataAgent.Expend().GetDataList(this.filter)).DataSource;
            this.dgvExpend.Rows.Clear();
            foreach (var item in this.Data)
            {
                // Cells follow the header order: date, project, amount, remark. A null project
                // shows blank, and an amount of 12.5 shows as "12.50". The row's Tag keeps the
                // expense.
                int index = this.dgvExpend.Rows.Add(item.CreateTime.ToString("yyyy-MM-dd"), item.Project == null ? "" : item.Project.Name, item.Amount.ToString("F2"), item.Remark);
                this.dgvExpend.Rows[index].Tag = item;
            }
            // Expenses of 12.5 and 7.25 give "合计: 19.75". An empty list gives "合计: 0.00".
            this.lblTotal.Text = "合计: " + this.Data.Sum(x => x.Amount).ToString("F2");
        }

        private void InitializeComponent()
        {
            this.panelTop = new Panel();
            this.btnChart = new Button();
            this.lblTotal = new Label();
            this.dgvExpend = new DataGridView();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();

            this.btnChart.Location = new System.Drawing.Point(6, 5);
            this.btnChart.Name = "btnChart";
            this.btnChart.Size = new System.Drawing.Size(75, 25);
            this.btnChart.Text = "图表";

            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(100, 10);
            this.lblTotal.Name = "lblTotal";

            this.panelTop.Controls.Add(this.btnChart);
            this.panelTop.Controls.Add(this.lblTotal);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Height = 35;
            this.panelTop.Name = "panelTop";

            this.dgvExpend.AllowUserToAddRows = false;
            this.dgvExpend.AllowUserToDeleteRows = false;
            this.dgvExpend.ColumnCount = 4;
            this.dgvExpend.Columns[0].HeaderText = "日期";
            this.dgvExpend.Columns[1].HeaderText = "费用项目";
            this.dgvExpend.Columns[2].HeaderText = "金额";
            this.dgvExpend.Columns[3].HeaderText = "备注";
            this.dgvExpend.Dock = DockStyle.Fill;
            this.dgvExpend.Name = "dgvExpend";
            this.dgvExpend.ReadOnly = true;
            this.dgvExpend.RowHeadersVisible = false;
            this.dgvExpend.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            this.Controls.Add(this.dgvExpend);
            this.Controls.Add(this.panelTop);
            this.Name = "ucExpendList";
            this.Size = new System.Drawing.Size(600, 400);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
