/*
 * Adds, edits or deletes one quality problem through the server, with Original and Data from the
 * EditForm base. The category combo is refilled from the server with the categories under the
 * typed big category whenever that box loses focus. OK checks that big category, category and name
 * are present. It then copies the form into a new problem or into Original, and sends Add when Id
 * is 0 or Update otherwise.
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
    public partial class frmProblemAdd : EditForm<MyProblem>
    {
        /// <summary>
        /// A category passed in is typed into the combo so the form opens pre-filled. A later
        /// refresh of the combo's list can replace it.
        /// </summary>
        public frmProblemAdd(string categroy = null)
        {
            InitializeComponent();

            // Enter in the big-category box moves focus to the category combo. Leaving the box
            // that way also fires txtBigCategory_Leave, which reloads the category list.
            this.txtBigCategory.KeyPress += delegate(object _sender, KeyPressEventArgs _e)
            {
                if (_e.KeyChar == '\r')
                {
                    cmbCategory.Focus();
                }
            };

            if (!string.IsNullOrEmpty(categroy))
            {
                this.cmbCategory.Text = categroy;
            }

            PublicLib.Instance.PGPrepare(this.GetType(), this);

            // An edited problem opens showing its values.
            this.Load += delegate(object sender, EventArgs e)
            {
                if (Original != null)
                {
                    this.txtBigCategory.Text = Original.BigCategory;
                    this.cmbCategory.Text = Original.Category;
                    this.txtName.Text = Original.Name;
                    this.txtDescription.Text = Original.Description;
                    this.txtControlCase.Text = Original.ControlCase;
                    this.cmbControlType.SelectedIndex = (int)Original.ControlType;
                    this.numDefaultScore.Value = Original.DefaultScore;
                }
            };

            // Focus starts on the category combo whenever the form is shown.
            this.VisibleChanged += delegate(object sender, EventArgs e)
            {
                if (this.Visible)
                {
                    this.cmbCategory.Select();
                }
            };
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtBigCategory.Text.Trim()))
            {
                MessageBox.Show("大类不能为空");
                return;
            }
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
                Data = new MyProblem();
            }
            else
            {
                Data = Original;
            }

            Data.Name = this.txtName.Text.Trim();
            Data.BigCategory = this.txtBigCategory.Text.Trim();
            Data.Category = this.cmbCategory.Text.Trim();
            Data.Description = this.txtDescription.Text.Trim();
            Data.ControlCase = this.txtControlCase.Text.Trim();
            // The combo's position is cast straight to ProblemControlType, so the order of the
            // combo's items must match the enum's values.
            Data.ControlType = (ProblemControlType)this.cmbControlType.SelectedIndex;
            Data.DefaultScore = this.numDefaultScore.Value;

            if (Data.Id == 0)
            {
                var res = AgentProvider.Instance.Post("ProblemAction","Add",Data);
                var r = PublicLib.FromJson<MyProblem>(res);
                if (!r.Success)
                {
                    MessageBox.Show(r.Error + "\r\n" + r.Description);
                    return;
                }
                // On Add the reply replaces Data to pick up the new Id. On Update Data keeps the
                // locally edited object.
                Data = r.Value;
            }
            else
            {
                var res = AgentProvider.Instance.Post("ProblemAction","Update",Data);
                var r = PublicLib.FromJson<MyProblem>(res);
                if (!r.Success)
                {
                    MessageBox.Show(r.Error + "\r\n" + r.Description);
                    return;
                }
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        void RefeshCategory()
        {
            // An empty big category clears the list, since categories are fetched only within one
            // big category.
            if (string.IsNullOrEmpty(this.txtBigCategory.Text.Trim()))
            {
                this.cmbCategory.DataSource = null;
                return;
            }
            MyProblem filter = new MyProblem();
            filter.BigCategory = this.txtBigCategory.Text.Trim();
            // The request is a MyProblem used as a filter: BigCategory holds the search key and
            // Remark is set to "GetCategory".
            filter.Remark = "GetCategory";
            var res = AgentProvider.Instance.Post("ProblemAction","GetCategory",filter);
            var r = PublicLib.FromJson<MyProblem[]>(res);
            if (!r.Success)
            {
                MessageBox.Show(r.Error + "\r\n" + r.Description);
                return;
            }
            // The returned problems serve only as category entries, so both the shown text and the
            // value are the Category field.
            this.cmbCategory.DisplayMember = "Category";
            this.cmbCategory.ValueMember = "Category";
            this.cmbCategory.DataSource = r.Value;
        }
        private void txtBigCategory_Leave(object sender, EventArgs e)
        {
            this.RefeshCategory();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Only a saved problem is deleted on the server. In every case the form closes with
            // OK.
            if (Data != null && Data.Id != 0)
            {
                var res = AgentProvider.Instance.Post("ProblemAction", "Delete", new object[] { Data.Id});
                var r = PublicLib.FromJson<int>(res);
                if (!r.Success)
                {
                    MessageBox.Show(r.Error + "\r\n" + r.Description);
                    return;
                }
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
