using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common;

namespace Client
{
    partial class frmChartSales
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelTop = new Panel();
            this.lblTitle = new Label();
            this.lblMonth = new Label();
            this.cboMonth = new ComboBox();
            this.btnQuery = new Button();
            this.imageList = new ImageList(this.components);
            this.dgvSales = new DataGridViewSummary();
            this.colModelCode = new DataGridViewTextBoxColumn();
            this.colModelName = new DataGridViewTextBoxColumn();
            this.colVolume = new DataGridViewTextBoxColumn();
            this.colPrice = new DataGridViewTextBoxColumn();
            this.colDiscount = new DataGridViewTextBoxColumn();
            this.colAmount = new DataGridViewTextBoxColumn();
            this.colProfit = new DataGridViewTextBoxColumn();
            this.colCost = new DataGridViewTextBoxColumn();
            this.colSellTime = new DataGridViewTextBoxColumn();
            this.splitContainer = new SplitContainer();
            this.goodsBrowse = new ucGoodsBrowse();
            this.panelTop.SuspendLayout();
            ((ISupportInitialize)this.dgvSales).BeginInit();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(8, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(300, 12);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Text = "期间:";
            this.cboMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMonth.FormattingEnabled = true;
            this.cboMonth.FormatString = "yyyy年MM月";
            this.cboMonth.Location = new System.Drawing.Point(345, 8);
            this.cboMonth.Name = "cboMonth";
            this.cboMonth.Size = new System.Drawing.Size(120, 20);
            this.cboMonth.Items.AddRange(this.Periods());
            this.cboMonth.SelectedIndex = 13;
            this.btnQuery.Location = new System.Drawing.Point(480, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 25);
            this.btnQuery.Text = "查询";
            this.imageList.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.panelTop.Controls.Add(this.lblTitle);
            this.panelTop.Controls.Add(this.lblMonth);
            this.panelTop.Controls.Add(this.cboMonth);
            this.panelTop.Controls.Add(this.btnQuery);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(900, 38);
            this.colModelCode.HeaderText = "型号编码";
            this.colModelCode.Name = "colModelCode";
            this.colModelName.HeaderText = "型号名称";
            this.colModelName.Name = "colModelName";
            this.colVolume.HeaderText = "数量";
            this.colVolume.Name = "colVolume";
            this.colPrice.HeaderText = "单价";
            this.colPrice.Name = "colPrice";
            this.colDiscount.HeaderText = "折扣";
            this.colDiscount.Name = "colDiscount";
            this.colAmount.HeaderText = "金额";
            this.colAmount.Name = "colAmount";
            this.colProfit.HeaderText = "毛利";
            this.colProfit.Name = "colProfit";
            this.colCost.HeaderText = "成本";
            this.colCost.Name = "colCost";
            this.colSellTime.HeaderText = "销售时间";
            this.colSellTime.Name = "colSellTime";
            this.dgvSales.AllowUserToAddRows = false;
            this.dgvSales.AllowUserToDeleteRows = false;
            this.dgvSales.Columns.AddRange(new DataGridViewColumn[] { this.colModelCode, this.colModelName, this.colVolume, this.colPrice, this.colDiscount, this.colAmount, this.colProfit, this.colCost, this.colSellTime });
            this.dgvSales.Dock = DockStyle.Fill;
            this.dgvSales.Name = "dgvSales";
            this.dgvSales.ReadOnly = true;
            this.dgvSales.RowHeadersVisible = false;
            this.dgvSales.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.goodsBrowse.Dock = DockStyle.Fill;
            this.goodsBrowse.Name = "goodsBrowse";
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.goodsBrowse);
            this.splitContainer.Panel2.Controls.Add(this.dgvSales);
            this.splitContainer.Size = new System.Drawing.Size(900, 462);
            this.splitContainer.SplitterDistance = 200;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panelTop);
            this.Name = "frmChartSales";
            this.Text = "销售明细";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((ISupportInitialize)this.dgvSales).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A committed period reloads the grid, as in the model chart.
        /// </summary>
        private void cboMonth_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.btnQuery_Click(this.btnQuery, e);
        }
    }
}
