using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    partial class frmStockBatchEdit
    {
        private System.ComponentModel.IContainer components = null;
        private Common.ucTextboxBrowser txtRemark;
        private Common.ucTextboxBrowser txtVerifyUser;
        private ComboBox cmbSupplier;
        private ComboBox cmbPayType;
        private Button btnOK;
        private Button btnCancel;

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
            this.components = new System.ComponentModel.Container();
            this.BindingContext = new BindingContext();
            this.txtRemark = new Common.ucTextboxBrowser { Name = "txtRemark", Location = new Point(90, 12), Size = new Size(200, 23) };
            this.txtVerifyUser = new Common.ucTextboxBrowser { Name = "txtVerifyUser", Location = new Point(90, 44), Size = new Size(200, 23) };
            this.cmbSupplier = new ComboBox { Name = "cmbSupplier", Location = new Point(90, 76), Size = new Size(200, 22), DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbPayType = new ComboBox { Name = "cmbPayType", Location = new Point(90, 108), Size = new Size(200, 22), DropDownStyle = ComboBoxStyle.DropDownList };
            this.btnOK = new Button { Name = "btnOK", Text = "确定", Location = new Point(130, 144), Size = new Size(75, 28) };
            this.btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new Point(215, 144), Size = new Size(75, 28), DialogResult = DialogResult.Cancel };
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.Controls.AddRange(new Control[] {
                new Label { Text = "小组", Location = new Point(12, 15), AutoSize = true }, this.txtRemark,
                new Label { Text = "验货员", Location = new Point(12, 47), AutoSize = true }, this.txtVerifyUser,
                new Label { Text = "供应商", Location = new Point(12, 79), AutoSize = true }, this.cmbSupplier,
                new Label { Text = "付款方式", Location = new Point(12, 111), AutoSize = true }, this.cmbPayType,
                this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(310, 184);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmStockBatchEdit";
            this.Text = "批量修改进货单";
        }
    }
}
