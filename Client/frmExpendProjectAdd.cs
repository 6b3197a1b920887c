/*
 * Edits or creates one expense-project entry. The confirm handler fills a MyExpendProject from the
 * type combo and the name box, saves it through the project data agent, reloads the shared project
 * cache and raises Saved with the item. When Data is set before the form is shown, the form
 * prefills from it and updates that same object.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Common;
using Entity;

namespace Client
{
    public class frmExpendProjectAdd : EditForm<Entity.MyExpendProject>
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblParentName;
        private ComboBox txtParentName;
        private Label lblName;
        private TextBox txtName;
        private Button btnConfirm;

        public frmExpendProjectAdd(String cate = null)
        {
            InitializeComponent();

            // A non-blank cate is shown as the combo's text, and the combo is locked.
            if (!String.IsNullOrWhiteSpace(cate))
            {
                txtParentName.Text = cate;
                txtParentName.Enabled = false;
            }

            btnConfirm.Click += delegate
            {
                var _data = new MyExpendProject();
                // Editing reuses the Data instance, so its fields are overwritten in place.
                if (this.Data != null)
                {
                    _data = this.Data;
                }
                if (txtParentName.SelectedValue == null) { txtParentName.Focus(); MessageUtil.ShowTips("请选择类型!"); return; }
                // The name is checked before any field is written, so a refused save leaves Data as it was.
                if (String.IsNullOrEmpty(txtName.Text.Trim())) { txtName.Focus(); MessageUtil.ShowTips("请填写名称!"); return; }
                _data.Name = txtName.Text.Trim();
                // Code joins the selected value and the trimmed name with >, e.g. value A and name
                // Fuel give A>Fuel.
                _data.Code = txtParentName.SelectedValue.ToString() + ">" + txtName.Text.Trim();
                _data.Amount = 0;
                _data.Share = 0;
                _data.Remark = "";
                // Category is always 费用; MerchandiseType and ItemGroup both take the selected
                // value.
                _data.Cate = "费用";
                _data.MerchandiseType = txtParentName.SelectedValue.ToString();
                _data.ItemGroup = txtParentName.SelectedValue.ToString();

                try
                {
                    DataUtil.getDataOK(new DataAgent.ExpendProject().AddOrUpdateData(new System.Collections.Generic.List<MyExpendProject>() { _data }));
                    // The form is disposed before OnSaved, so Saved handlers run after it is gone
                    // but still receive _data.
                    this.Dispose();
                    MyDataManager.Instance.InitExpendProjectList();
                    this.OnSaved(_data);
                }
                catch (Exception _ex)
                {
                    MessageUtil.ShowError(_ex.Message);
                }
            };

            this.Shown += delegate
            {
                InitUI();
            };
        }

        private void InitUI()
        {
            if (this.Data == null) return;
            txtName.Text = this.Data.Name;
            // ItemGroup is read as the combo index: 0 for "0", otherwise its integer value, e.g. 3
            // selects index 3. Text that is no type number (such as 无) selects no type.
            int _group;
            txtParentName.SelectedIndex = (int.TryParse(Data.ItemGroup, out _group) && _group >= 0 && _group < txtParentName.Items.Count) ? _group : -1;
            this.btnConfirm.Text = "修改";
            this.Text = "修改类型";
        }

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
            this.lblParentName = new Label();
            this.txtParentName = new ComboBox();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.btnConfirm = new Button();
            this.SuspendLayout();

            this.lblParentName.AutoSize = true;
            this.lblParentName.Location = new System.Drawing.Point(12, 15);
            this.lblParentName.Name = "lblParentName";
            this.lblParentName.Text = "类型:";

            this.txtParentName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtParentName.DisplayMember = "Value";
            this.txtParentName.ValueMember = "Key";
            this.txtParentName.DataSource = ChartLists.ExpendRoots
                .Select((name, i) => new System.Collections.Generic.KeyValuePair<string, string>(i.ToString(), name)).ToList();
            this.txtParentName.Location = new System.Drawing.Point(70, 12);
            this.txtParentName.Name = "txtParentName";
            this.txtParentName.Size = new System.Drawing.Size(180, 20);

            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 45);
            this.lblName.Name = "lblName";
            this.lblName.Text = "名称:";

            this.txtName.Location = new System.Drawing.Point(70, 42);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(180, 21);

            this.btnConfirm.Location = new System.Drawing.Point(70, 75);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 25);
            this.btnConfirm.Text = "确定";

            this.ClientSize = new System.Drawing.Size(280, 115);
            this.Controls.Add(this.lblParentName);
            this.Controls.Add(this.txtParentName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnConfirm);
            this.Name = "frmExpendProjectAdd";
            this.Text = "添加类型";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
