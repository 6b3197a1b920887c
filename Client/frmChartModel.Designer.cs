using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common;

namespace Client
{
    partial class frmChartModel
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
            this.dgvModels = new DataGridViewSummary();
            this.colModelCode = new DataGridViewTextBoxColumn();
            this.colModelName = new DataGridViewTextBoxColumn();
            this.colVolume = new DataGridViewTextBoxColumn();
            this.colPrice = new DataGridViewTextBoxColumn();
            this.colAmount = new DataGridViewTextBoxColumn();
            this.colProfit = new DataGridViewTextBoxColumn();
            this.colTurnover = new DataGridViewTextBoxColumn();
            this.lblPeriod = new Label();
            this.panelTop.SuspendLayout();
            ((ISupportInitialize)this.dgvModels).BeginInit();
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
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(570, 12);
            this.lblPeriod.Name = "lblPeriod";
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
            this.panelTop.Controls.Add(this.lblPeriod);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(900, 38);
            this.colModelCode.HeaderText = "型号编码";
            this.colModelCode.Name = "colModelCode";
            this.colModelName.HeaderText = "型号名称";
            this.colModelName.Name = "colModelName";
            this.colVolume.HeaderText = "销量";
            this.colVolume.Name = "colVolume";
            this.colPrice.HeaderText = "成本价";
            this.colPrice.Name = "colPrice";
            this.colAmount.HeaderText = "成本";
            this.colAmount.Name = "colAmount";
            this.colProfit.HeaderText = "毛利";
            this.colProfit.Name = "colProfit";
            this.colTurnover.HeaderText = "营业额";
            this.colTurnover.Name = "colTurnover";
            this.dgvModels.AllowUserToAddRows = false;
            this.dgvModels.AllowUserToDeleteRows = false;
            this.dgvModels.Columns.AddRange(new DataGridViewColumn[] { this.colModelCode, this.colModelName, this.colVolume, this.colPrice, this.colAmount, this.colProfit, this.colTurnover });
            this.dgvModels.Dock = DockStyle.Fill;
            this.dgvModels.Name = "dgvModels";
            this.dgvModels.ReadOnly = true;
            this.dgvModels.RowHeadersVisible = false;
            this.dgvModels.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.dgvModels);
            this.Controls.Add(this.panelTop);
            this.Name = "frmChartModel";
            this.Text = "商品波段图";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((ISupportInitialize)this.dgvModels).EndInit();
            this.ResumeLayout(false);
        }
    }
}
