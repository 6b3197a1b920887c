/*
 * Adds, edits or deletes one supplier through the server, using the Original and Data members of
 * the EditForm base. With no Original a new supplier is built and sent as Add. Otherwise the edits
 * are written onto Original and sent as Update, chosen by whether Id is still 0. Delete posts the
 * id and closes with OK, so the calling list refreshes after any of these actions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

using DataAgent;
using Entity;
using Common;

namespace Client
{
    public partial class frmSupplierAdd : EditForm<MySupplier>
    {
        public frmSupplierAdd()
        {   
            InitializeComponent();
            
            PublicLib.Instance.PGPrepare(this.GetType(), this);

            // Editing shows the values of the supplier edited.
            this.Load += delegate(object sender, EventArgs e)
            {
                if (Original != null)
                {
                    this.txtNo.Text = Original.No;
                    this.txtName.Text = Original.Name;
                    this.txtRemark.Text = Original.Remark;
                    this.chkInvalid.Checked = Original.IsInvalid;
                }
            };
            // Focuses the number box each time the form becomes visible, so typing can start at
            // once.
            this.VisibleChanged += delegate(object sender, EventArgs e)
            {
                if (this.Visible)
                {
                    this.txtNo.Select();
                }
            };
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The checks use the trimmed text, as the saved values below do.
            if (string.IsNullOrEmpty(this.txtNo.Text.Trim()))
            {
                MessageBox.Show("编号不能为空");
                return;
            }
            if (string.IsNullOrEmpty(this.txtName.Text.Trim()))
            {
                MessageBox.Show("名称不能为空");
                return;
            }

            if (Original == null)
            {
                Data = new MySupplier();
            }
            else
            {
                // Editing reuses the caller's object, so its fields change in place even before
                // the server answers.
                Data = Original;
            }

            Data.No = this.txtNo.Text.Trim();
            Data.Name = this.txtName.Text.Trim();
            Data.Remark = this.txtRemark.Text.Trim();
            Data.IsInvalid = this.chkInvalid.Checked;

            if (Data.Id == 0)
            {
                var res = AgentProvider.Instance.Post("SupplierAction", "Add", Data);
                var r = PublicLib.FromJson<MySupplier>(res);
                if (!r.Success)
                {
                    MessageBox.Show(r.Error + "\r\n" + r.Description);
                    return;
                }
                // On Add the server's reply replaces Data, which picks up the server-assigned Id.
                // On Update Data stays as the locally edited object.
                Data = r.Value;
            }
            else
            {
                var res = AgentProvider.Instance.Post("SupplierAction", "Update", Data);
                var r = PublicLib.FromJson<MySupplier>(res);
                if (!r.Success)
                {
                    MessageBox.Show(r.Error + "\r\n" + r.Description);
                    return;
                }
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // With no saved supplier there is nothing to delete on the server, but the form still
            // closes with OK.
            if (Data != null && Data.Id != 0)
            {
                // The server's Delete takes an array of ids, here holding just one.
                string json = PublicLib.ToJson(new object[] { Data.Id });
                string resp = AgentProvider.Instance.PostJson("SupplierAction", "Delete", json);
                R<int> res = PublicLib.FromJson<int>(resp);
                if (!res.Success)
                {
                    MessageBox.Show(res.Error + "\r\n" + res.Description);
                    return;
                }
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
