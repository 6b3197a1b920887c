using System.ComponentModel;
using System.Windows.Forms;
using Common;

namespace Client
{
    partial class frmChartProblem
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelTop = new Panel();
            this.lblTitle = new Label();
            this.lblType = new Label();
            this.cboType = new ComboBox();
            this.btnQuery = new Button();
            this.imageList = new ImageList(this.components);
            this.dgvProblems = new DataGridViewSummary();
            this.colName = new DataGridViewTextBoxColumn();
            this.colEventNumber = new DataGridViewTextBoxColumn();
            this.colSalesVolume = new DataGridViewTextBoxColumn();
            this.colSalesNetvalue = new DataGridViewTextBoxColumn();
            this.panelTop.SuspendLayout();
            ((ISupportInitialize)this.dgvProblems).BeginInit();
            this.SuspendLayout();

            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(8, 12);
            this.lblTitle.Name = "lblTitle";

            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(300, 12);
            this.lblType.Name = "lblType";
            this.lblType.Text = "类别:";

            this.cboType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboType.Items.AddRange(new object[] { "商品", "厂商", "商品类型", "门店" });
            this.cboType.Location = new System.Drawing.Point(345, 8);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(120, 20);

            this.btnQuery.Location = new System.Drawing.Point(480, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 25);
            this.btnQuery.Text = "查询";

            this.imageList.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);

            this.panelTop.Controls.Add(this.lblTitle);
            this.panelTop.Controls.Add(this.lblType);
            this.panelTop.Controls.Add(this.cboType);
            this.panelTop.Controls.Add(this.btnQuery);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(700, 38);

            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colEventNumber.HeaderText = "问题次数";
            this.colEventNumber.Name = "colEventNumber";
            this.colSalesVolume.HeaderText = "销量";
            this.colSalesVolume.Name = "colSalesVolume";
            this.colSalesNetvalue.HeaderText = "销售净额";
            this.colSalesNetvalue.Name = "colSalesNetvalue";

            this.dgvProblems.AllowUserToAddRows = false;
            this.dgvProblems.AllowUserToDeleteRows = false;
            this.dgvProblems.Columns.AddRange(new DataGridViewColumn[] { this.colName, this.colEventNumber, this.colSalesVolume, this.colSalesNetvalue });
            this.dgvProblems.Dock = DockStyle.Fill;
            this.dgvProblems.Name = "dgvProblems";
            this.dgvProblems.ReadOnly = true;
            this.dgvProblems.RowHeadersVisible = false;
            this.dgvProblems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.dgvProblems);
            this.Controls.Add(this.panelTop);
            this.Name = "frmChartProblem";
            this.Text = "问题统计";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((ISupportInitialize)this.dgvProblems).EndInit();
            this.ResumeLayout(false);
        }
    }
}
