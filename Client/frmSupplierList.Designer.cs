namespace Client
{
    partial class frmSupplierList
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsb_Refresh;
        private System.Windows.Forms.ToolStripButton tsb_Filter;
        private System.Windows.Forms.ToolStripTextBox txtSearch;
        private System.Windows.Forms.ToolStripButton tsb_SearchNo;
        private System.Windows.Forms.ToolStripButton tsb_SearchCate;
        private System.Windows.Forms.ToolStripButton tsb_NewSupplier;
        private System.Windows.Forms.ToolStripButton tsb_History;
        private System.Windows.Forms.ToolStripButton tsb_Choose;
        private System.Windows.Forms.ToolStripButton tsb_Close;
        private System.Windows.Forms.DataGridView dgvSuppliers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;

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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsb_Refresh = new System.Windows.Forms.ToolStripButton();
            this.tsb_Filter = new System.Windows.Forms.ToolStripButton();
            this.txtSearch = new System.Windows.Forms.ToolStripTextBox();
            this.tsb_SearchNo = new System.Windows.Forms.ToolStripButton();
            this.tsb_SearchCate = new System.Windows.Forms.ToolStripButton();
            this.tsb_NewSupplier = new System.Windows.Forms.ToolStripButton();
            this.tsb_History = new System.Windows.Forms.ToolStripButton();
            this.tsb_Choose = new System.Windows.Forms.ToolStripButton();
            this.tsb_Close = new System.Windows.Forms.ToolStripButton();
            this.dgvSuppliers = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSuppliers)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_Refresh,
            this.tsb_Filter,
            this.txtSearch,
            this.tsb_SearchNo,
            this.tsb_SearchCate,
            this.tsb_NewSupplier,
            this.tsb_History,
            this.tsb_Choose,
            this.tsb_Close});
            this.toolStrip1.Name = "toolStrip1";
            this.tsb_Refresh.Name = "tsb_Refresh";
            this.tsb_Refresh.Text = "刷新";
            this.tsb_Refresh.Click += new System.EventHandler(this.tsb_Refresh_Click);
            this.tsb_Filter.Name = "tsb_Filter";
            this.tsb_Filter.Text = "查询";
            this.tsb_Filter.Click += new System.EventHandler(this.tsb_Filter_Click);
            this.txtSearch.Name = "txtSearch";
            // Mono sizes a tool-strip text box by its text, so an empty one would get no width.
            this.txtSearch.TextBox.MinimumSize = new System.Drawing.Size(120, 0);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            this.txtSearch.Click += new System.EventHandler(this.txtSearch_Click);
            this.tsb_SearchNo.Name = "tsb_SearchNo";
            this.tsb_SearchNo.Text = "按编号";
            this.tsb_SearchNo.Click += new System.EventHandler(this.tsb_SearchNo_Click);
            this.tsb_SearchCate.Name = "tsb_SearchCate";
            this.tsb_SearchCate.Text = "按名称";
            this.tsb_SearchCate.Click += new System.EventHandler(this.tsb_SearchCate_Click);
            this.tsb_NewSupplier.Name = "tsb_NewSupplier";
            this.tsb_NewSupplier.Text = "新增";
            this.tsb_NewSupplier.Click += new System.EventHandler(this.tsb_NewSupplier_Click);
            this.tsb_History.Name = "tsb_History";
            this.tsb_History.Text = "记录";
            this.tsb_History.Click += new System.EventHandler(this.tsb_History_Click);
            this.tsb_Choose.Name = "tsb_Choose";
            this.tsb_Choose.Text = "选择";
            this.tsb_Choose.Click += new System.EventHandler(this.tsb_Choose_Click);
            this.tsb_Close.Name = "tsb_Close";
            this.tsb_Close.Text = "关闭";
            this.tsb_Close.Click += new System.EventHandler(this.tsb_Close_Click);
            // 
            // dgvSuppliers
            // 
            this.dgvSuppliers.AllowUserToAddRows = false;
            this.dgvSuppliers.AllowUserToDeleteRows = false;
            this.dgvSuppliers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colNo,
            this.colName,
            this.colRemark,
            this.colItem});
            this.dgvSuppliers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSuppliers.MultiSelect = false;
            this.dgvSuppliers.Name = "dgvSuppliers";
            this.dgvSuppliers.ReadOnly = true;
            this.dgvSuppliers.RowHeadersVisible = false;
            this.dgvSuppliers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSuppliers.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSuppliers_CellDoubleClick);
            this.colId.HeaderText = "ID";
            this.colId.Name = "colId";
            this.colId.Visible = false;
            this.colNo.HeaderText = "编号";
            this.colNo.Name = "colNo";
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colRemark.HeaderText = "备注";
            this.colRemark.Name = "colRemark";
            this.colItem.Name = "colItem";
            this.colItem.Visible = false;
            // 
            // frmSupplierList
            // 
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.dgvSuppliers);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "frmSupplierList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "供应商";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSupplierList_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSuppliers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
