/*
 * Creates or edits a customer. Load copies a preset Data into the boxes, and OK copies the trimmed
 * text back into Data or into a new MyCustomer. It then saves the record through AddOrUpdateData,
 * stores it in Data, raises OnSaved and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Entity;

namespace Client
{
    /// <summary>
    /// 客户: adds a customer, or edits the one given as Data, and saves it to the database.
    /// </summary>
    public class frmCustomerAdd : EditForm<MyCustomer>
    {
        private TextBox txtNumber;
        private TextBox txtName;
        private TextBox txtPhone;
        private TextBox txtAddress;
        private TextBox txtRemark;
        private Button btnOK;

        public frmCustomerAdd()
        {
            InitializeComponent();
            this.Load += delegate
            {
                if (Data == null) return;
                txtNumber.Text = Data.Number;
                txtName.Text = Data.Name;
                txtPhone.Text = Data.Phone;
                txtAddress.Text = Data.Address;
                txtRemark.Text = Data.Remark;
            };
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An existing customer is edited in place, so a failed save still leaves the new
            // values in Data; CreateTime is set only for new customers.
            var data = Data ?? new MyCustomer { CreateTime = DateTime.Now };
            data.Number = txtNumber.Text.Trim();
            data.Name = txtName.Text.Trim();
            data.Phone = txtPhone.Text.Trim();
            data.Address = txtAddress.Text.Trim();
            data.Remark = txtRemark.Text.Trim();
            try
            {
                DataUtil.getDataOK(new DataAgent.Customer().AddOrUpdateData(new List<MyCustomer> { data }));
            }
            catch (Exception ex)
            {
                MessageUtil.ShowError(ex.Message);
                // An exception from the save shows its message and keeps the form open with the
                // typed values.
                return;
            }
            Data = data;
            OnSaved(data);
            if (!IsDisposed) Close();
        }

        private void InitializeComponent()
        {
            this.txtNumber = new TextBox { Name = "txtNumber" };
            this.txtName = new TextBox { Name = "txtName" };
            this.txtPhone = new TextBox { Name = "txtPhone" };
            this.txtAddress = new TextBox { Name = "txtAddress" };
            this.txtRemark = new TextBox { Name = "txtRemark" };
            this.btnOK = new Button { Name = "btnOK", Text = "保存", Location = new Point(195, 190), Size = new Size(75, 25) };
            this.SuspendLayout();
            var labels = new[] { "编号", "名称", "电话", "地址", "备注" };
            var boxes = new[] { txtNumber, txtName, txtPhone, txtAddress, txtRemark };
            for (int i = 0; i < boxes.Length; i++)
            {
                this.Controls.Add(new Label { Text = labels[i], Location = new Point(15, 18 + i * 34), AutoSize = true });
                boxes[i].Location = new Point(70, 15 + i * 34);
                boxes[i].Size = new Size(200, 21);
                this.Controls.Add(boxes[i]);
            }
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(this.btnOK);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(290, 230);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomerAdd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "客户";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
