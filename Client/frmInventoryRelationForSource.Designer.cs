namespace Client
{
    partial class frmInventoryRelationForSource
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblSource = new System.Windows.Forms.Label();
            this.lblSourceNo = new System.Windows.Forms.Label();
            this.dgvFlows = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecordNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayableAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVerifyTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVerifyer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFlow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFlows)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSource
            // 
            this.lblSource.Location = new System.Drawing.Point(12, 12);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(70, 20);
            this.lblSource.Text = "来源单号：";
            // 
            // lblSourceNo
            // 
            this.lblSourceNo.Location = new System.Drawing.Point(88, 12);
            this.lblSourceNo.Name = "lblSourceNo";
            this.lblSourceNo.Size = new System.Drawing.Size(300, 20);
            // 
            // dgvFlows
            // 
            this.dgvFlows.AllowUserToAddRows = false;
            this.dgvFlows.AllowUserToDeleteRows = false;
            this.dgvFlows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFlows.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colCreateTime,
            this.colRecordNo,
            this.colName,
            this.colUser,
            this.colPayableAmount,
            this.colRemark,
            this.colVerifyTime,
            this.colVerifyer,
            this.colFlow});
            this.dgvFlows.Location = new System.Drawing.Point(12, 40);
            this.dgvFlows.Name = "dgvFlows";
            this.dgvFlows.ReadOnly = true;
            this.dgvFlows.RowHeadersVisible = false;
            this.dgvFlows.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFlows.Size = new System.Drawing.Size(760, 360);
            this.dgvFlows.TabIndex = 0;
            this.colId.HeaderText = "编号";
            this.colId.Name = "colId";
            this.colCreateTime.HeaderText = "日期";
            this.colCreateTime.Name = "colCreateTime";
            this.colRecordNo.HeaderText = "单号";
            this.colRecordNo.Name = "colRecordNo";
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colUser.HeaderText = "经手人";
            this.colUser.Name = "colUser";
            this.colPayableAmount.HeaderText = "应付金额";
            this.colPayableAmount.Name = "colPayableAmount";
            this.colRemark.HeaderText = "备注";
            this.colRemark.Name = "colRemark";
            this.colVerifyTime.HeaderText = "审核时间";
            this.colVerifyTime.Name = "colVerifyTime";
            this.colVerifyer.HeaderText = "审核人";
            this.colVerifyer.Name = "colVerifyer";
            this.colFlow.Name = "colFlow";
            this.colFlow.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(697, 408);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmInventoryRelationForSource
            // 
            this.ClientSize = new System.Drawing.Size(784, 441);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.lblSourceNo);
            this.Controls.Add(this.dgvFlows);
            this.Controls.Add(this.btnOK);
            this.Name = "frmInventoryRelationForSource";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "来源库存流水";
            ((System.ComponentModel.ISupportInitialize)(this.dgvFlows)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.Label lblSourceNo;
        private System.Windows.Forms.DataGridView dgvFlows;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRecordNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayableAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVerifyTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVerifyer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFlow;
        private System.Windows.Forms.Button btnOK;
    }
}
