/*
 * Adds, edits or deletes one product model (a category plus a name) through the server, with
 * Original and Data from the EditForm base. OK requires both fields, fills either a new model or
 * Original, serialises it once, and posts it as Add when Id is 0 or Update otherwise. Delete sends
 * the id of a saved model. Every successful path closes the dialog with OK.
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
    public partial class frmModelAdd : EditForm<MyModel>
    {
        /// <summary>
        /// A category passed in pre-fills the combo, and the combo receives focus each time the
        /// form becomes visible.
        /// </summary>
        public frmModelAdd(string cate = null)
        {
            InitializeComponent();

            if(!string.IsNullOrEmpty(cate))
            {
                this.cmbCategory.Text = cate;
            }

            PublicLib.Instance.PGPrepare(this.GetType(), this);

            // An edited model opens showing its category and name.
            this.Load += delegate(object a, EventArgs b)
            {
                if (Original != null)
                {
                    this.cmbCategory.Text = Original.Category;
                    this.txtName.Text = Original.Name;
                }
            };

            this.VisibleChanged += delegate(object a, EventArgs b)
            {
                if (this.Visible)
                {
                    this.cmbCategory.Select();
                }
            };
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.cmbCategory.Text.Trim()))
            {
                MessageBox.Show("分类不能为空");
                return;
            }
            if (string.IsNullOrEmpty(this.txtName.Text.Trim()))
            {
                MessageBox.Show("名称不能为空");
                return;
            }

            if (Original == null)
            {
                Data = new MyModel();
            }
            else
            {
                // Editing writes into the caller's object itself rather than a copy.
                Data = Original;
            }

            Data.Category = this.cmbCategory.Text.Trim();
            Data.Name = this.txtName.Text.Trim();

            // Serialised once and reused by whichever of Add or Update is chosen below.
            string jsonData = PublicLib.ToJson(Data);

            if (Data.Id == 0)
            {
                var res = AgentProvider.Instance.PostJson("ModelAction", "Add", jsonData);
                var r = PublicLib.FromJson<MyModel>(res);
                if (!r.Success)
                {
                    MessageBox.Show(r.Error + "\r\n" + r.Description);
                    return;
                }
                // Only Add takes the server's reply, so the new model carries the Id the server
                // assigned.
                Data = r.Value;
            }
            else
            {
                var res = AgentProvider.Instance.PostJson("ModelAction", "Update", jsonData);
                var r = PublicLib.FromJson<MyModel>(res);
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
            // An unsaved model (Id 0 or no Data) skips the server call but still closes with OK.
            if (Data != null && Data.Id != 0)
            {
                string json = PublicLib.ToJson(new object[] { Data.Id });
                string resp = AgentProvider.Instance.PostJson("ModelAction", "Delete", json);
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
