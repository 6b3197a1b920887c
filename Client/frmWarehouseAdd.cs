/*
 * Edits the given warehouse, or a new one when given null. The constructor copies its fields into
 * the controls, and Save writes them back as 1 or 0 flags and sends the single warehouse to
 * AddOrUpdateData. Only a save without an exception updates Data, calls OnSaved and closes the
 * form.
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
    /// 仓库: edits a warehouse (or adds one when none is given) and saves it to the database.
    /// </summary>
    public class frmWarehouseAdd : EditForm<MyWarehouse>
    {
        private TextBox txtName;
        private CheckBox chkEmptyPallet;
        private CheckBox chkEnabled;
        private Button btnOK;

        public frmWarehouseAdd(MyWarehouse data = null)
        {
            InitializeComponent();
            Data = data;
            if (data != null)
            {
                txtName.Text = data.Name;
                chkEmptyPallet.Checked = data.IsEmptyPallet == 1;
                chkEnabled.Checked = data.IsEnabled == 1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The given object is changed in place, so after a failed save the caller's object
            // already holds the edited values.
            var data = Data ?? new MyWarehouse();
            data.Name = txtName.Text.Trim();
            data.IsEmptyPallet = chkEmptyPallet.Checked ? 1 : 0;
            data.IsEnabled = chkEnabled.Checked ? 1 : 0;
            try
            {
                DataUtil.getDataOK(new DataAgent.Warehouse().AddOrUpdateData(new List<MyWarehouse> { data }));
            }
            catch (Exception ex)
            {
                MessageUtil.ShowError(ex.Message);
                return;
            }
            // For a new warehouse, Data stays null until this point.
            Data = data;
            OnSaved(data);
            // Close is skipped if the form was already disposed by the time OnSaved returns.
            if (!IsDisposed) Close();
        }

        private void InitializeComponent()
        {
            this.txtName = new TextBox { Name = "txtName", Location = new Point(70, 15), Size = new Size(200, 21) };
            this.chkEmptyPallet = new CheckBox { Name = "chkEmptyPallet", Text = "空托盘", Location = new Point(70, 50), AutoSize = true };
            this.chkEnabled = new CheckBox { Name = "chkEnabled", Text = "启用", Location = new Point(160, 50), AutoSize = true };
            this.btnOK = new Button { Name = "btnOK", Text = "保存", Location = new Point(195, 85), Size = new Size(75, 25) };
            this.SuspendLayout();
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(new Label { Text = "名称", Location = new Point(15, 18), AutoSize = true });
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.chkEmptyPallet);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.btnOK);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(290, 125);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWarehouseAdd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "仓库";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
