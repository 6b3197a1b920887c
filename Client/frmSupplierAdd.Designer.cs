namespace Client
{
    partial class frmSupplierAdd
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.TextBox txtNo;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.CheckBox chkInvalid;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDel;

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
            this.lblNo = new System.Windows.Forms.Label();
            this.txtNo = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.chkInvalid = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblNo.AutoSize = true;
            this.lblNo.Location = new System.Drawing.Point(15, 18);
            this.lblNo.Name = "lblNo";
            this.lblNo.Text = "编号";
            this.txtNo.Location = new System.Drawing.Point(70, 15);
            this.txtNo.Name = "txtNo";
            this.txtNo.Size = new System.Drawing.Size(200, 21);
            this.txtNo.TabIndex = 0;
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(15, 52);
            this.lblName.Name = "lblName";
            this.lblName.Text = "名称";
            this.txtName.Location = new System.Drawing.Point(70, 49);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 21);
            this.txtName.TabIndex = 1;
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(15, 86);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Text = "备注";
            this.txtRemark.Location = new System.Drawing.Point(70, 83);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(200, 21);
            this.txtRemark.TabIndex = 2;
            this.chkInvalid.AutoSize = true;
            this.chkInvalid.Location = new System.Drawing.Point(70, 115);
            this.chkInvalid.Name = "chkInvalid";
            this.chkInvalid.Text = "停用";
            this.chkInvalid.TabIndex = 3;
            this.btnOK.Location = new System.Drawing.Point(195, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnDel.Location = new System.Drawing.Point(15, 145);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 25);
            this.btnDel.TabIndex = 5;
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(290, 185);
            this.Controls.Add(this.lblNo);
            this.Controls.Add(this.txtNo);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.chkInvalid);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSupplierAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "供应商";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
