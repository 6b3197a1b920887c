/*
 * Records one expense. The project combo is filled from the shared project cache when the form is
 * shown. Confirm builds a MyExpend from the chosen project, amount, date and note, saves it
 * through the expense data agent, reloads the project cache and raises Saved. The amount box
 * filters keystrokes, and the amount is checked again with decimal.TryParse on save.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Entity;
using Common;

namespace Client
{
    public class frmExpendAdd : EditForm<Entity.MyExpend>
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblAmount;
        private TextBox txtAmount;
        private Button btnConfirm;
        private Label lblUnit;
        private Label lblDate;
        private DateTimePicker dtpExpendDate;
        private TextBox txtNote;
        private Label lblNote;
        private ComboBox cbxProject;
        private Label lblProject;

        public frmExpendAdd(Entity.MyExpendProject expend = null)
        {
            InitializeComponent();

            this.Shown += delegate
            {
                InitData();
            };

            btnConfirm.Click += delegate
            {
                var _data = new Entity.MyExpend();
                if (this.Data != null)
                {
                    _data = this.Data;
                }
                // Items are MyExpendProject objects displayed by Name, so the selection casts back
                // to the project; with nothing selected the handler stops with a tip.
                var _project = this.cbxProject.SelectedItem as MyExpendProject;
                if (_project == null) { cbxProject.Focus(); MessageUtil.ShowTips("请选择费用项目!"); return; }
                decimal _amount;
                // Parsing, not the key filter, is the final check, because pasted text never
                // passes through KeyPress.
                if (!decimal.TryParse(this.txtAmount.Text.Trim(), out _amount)) { txtAmount.Focus(); MessageUtil.ShowTips("请填写金额!"); return; }
                // Share is always 100 for records written here.
                _data.Project = _project;
                _data.Amount = _amount;
                _data.Share = Convert.ToDecimal("100");
                _data.Remark = this.txtNote.Text.Trim();
                _data.CreateTime = dtpExpendDate.Value;
                // Month is the four-digit year followed by the zero-padded month, e.g. the seventh
                // month of a year ends in 07.
                _data.Month = dtpExpendDate.Value.ToString("yyyyMM");
                // Category, MerchandiseType and ItemGroup are copied from the chosen project.
                _data.Category = _project.Cate;
                _data.MerchandiseType = _project.MerchandiseType;
                _data.ItemGroup = _project.ItemGroup;
                _data.MaintenanceEngineer = "";

                try
                {
                    DataUtil.getDataOK(new DataAgent.Expend().AddData(new System.Collections.Generic.List<MyExpend> { _data }));
                    // The form is disposed before OnSaved, so Saved handlers run after it is gone.
                    this.Dispose();
                    MyDataManager.Instance.InitExpendProjectList();
                    this.OnSaved(_data);
                }
                catch (Exception _ex)
                {
                    MessageUtil.ShowError(_ex.Message);
                }
            };

            this.txtAmount.KeyPress += new KeyPressEventHandler((_sender, _e) =>
            {
                // Setting Handled drops the key. Keys other than digits, backspace (8) and a dot
                // (46) are dropped, and the check below drops a dot when the text already holds
                // one.
                if (!(char.IsNumber(_e.KeyChar)))//这是允许输入0-9数字
                {
                    _e.Handled = !(_e.KeyChar == (char)8 || _e.KeyChar == (char)46);//这是允许输入退格键
                }
                if ((_e.KeyChar == (char)46) && (((TextBox)_sender).Text.IndexOf('.') != -1)) //这是允许输入一个小数点  
                {
                    _e.Handled = true;
                }
            }); 
        }

        private void InitData()
        { 
            // Called from Shown, which fires once, so the combo is filled once per form instance.
            if (MyDataManager.Instance.ExpendProjectList.Count == 0)
                MyDataManager.Instance.InitExpendProjectList();
            MyDataManager.Instance.ExpendProjectList.ForEach(item =>
            {
                this.cbxProject.Items.Add(item);
            });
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
            this.lblAmount = new Label();
            this.txtAmount = new TextBox();
            this.btnConfirm = new Button();
            this.lblUnit = new Label();
            this.lblDate = new Label();
            this.dtpExpendDate = new DateTimePicker();
            this.txtNote = new TextBox();
            this.lblNote = new Label();
            this.cbxProject = new ComboBox();
            this.lblProject = new Label();
            this.SuspendLayout();

            this.lblProject.AutoSize = true;
            this.lblProject.Location = new System.Drawing.Point(12, 15);
            this.lblProject.Name = "lblProject";
            this.lblProject.Text = "费用项目:";

            this.cbxProject.DisplayMember = "Name";
            this.cbxProject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxProject.Location = new System.Drawing.Point(80, 12);
            this.cbxProject.Name = "cbxProject";
            this.cbxProject.Size = new System.Drawing.Size(180, 20);

            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(12, 45);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "金额:";

            this.txtAmount.Location = new System.Drawing.Point(80, 42);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(160, 21);

            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(245, 45);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Text = "元";

            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(12, 75);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "日期:";

            this.dtpExpendDate.Format = DateTimePickerFormat.Short;
            this.dtpExpendDate.Location = new System.Drawing.Point(80, 72);
            this.dtpExpendDate.Name = "dtpExpendDate";
            this.dtpExpendDate.Size = new System.Drawing.Size(180, 21);

            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(12, 105);
            this.lblNote.Name = "lblNote";
            this.lblNote.Text = "备注:";

            this.txtNote.Location = new System.Drawing.Point(80, 102);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(180, 21);

            this.btnConfirm.Location = new System.Drawing.Point(80, 135);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 25);
            this.btnConfirm.Text = "确定";

            this.ClientSize = new System.Drawing.Size(290, 175);
            this.Controls.Add(this.lblProject);
            this.Controls.Add(this.cbxProject);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpExpendDate);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.btnConfirm);
            this.Name = "frmExpendAdd";
            this.Text = "添加费用";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
