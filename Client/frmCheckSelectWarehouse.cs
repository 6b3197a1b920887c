/*
 * Drop-down dialog that lists warehouses and reports the chosen warehouse's ID to Selected
 * subscribers. The constructor fills the list through Helper.GetList and selects the first entry.
 * The OK button is enabled only while an entry is selected.
 */
using Common;
using Entity;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    public class frmCheckSelectWarehouse : Form
    {
        public delegate void SelectedHandle(ulong id);

        private IContainer components;

        /// <summary>
        /// DropDownList style limits the choice to listed entries, so SelectedIndex is -1 only when
        /// nothing is picked.
        /// </summary>
        private ComboBox txtTarget;

        private Label label3;

        private Label label2;

        private Button btnOK;

        private Button btnCancel;

        /// <summary>
        /// Raised only from btnOK_Click, with the ID of the chosen MyWarehouse.
        /// </summary>
        public event SelectedHandle Selected;

        public frmCheckSelectWarehouse()
        {
            this.InitializeComponent();
            // The list must be filled before index 0 is set below, because setting that index on
            // an empty list throws ArgumentOutOfRangeException.
            Helper.GetList(this.txtTarget, this.txtTarget.Items);
            // The SelectedIndexChanged handler is already wired by InitializeComponent, so this
            // selection also enables btnOK.
            this.txtTarget.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If the selected item is not a MyWarehouse, the handler returns without raising Selected.
            MyWarehouse myWarehouse = this.txtTarget.SelectedItem as MyWarehouse;
            if (myWarehouse == null)
            {
                return;
            }
            // Subscribers receive only the warehouse ID, not the object.
            this.Selected(myWarehouse.Id);
            // Selected runs before Close, so subscribers handle the ID while the form is still
            // open.
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel also carries DialogResult.Cancel, so a ShowDialog caller sees Cancel, and
            // no Selected event is raised on this path.
            base.Close();
        }

        private void txtTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 means no entry is selected.
            this.btnOK.Enabled = (this.txtTarget.SelectedIndex != -1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOK starts disabled and carries DialogResult.OK, so a ShowDialog caller receives OK
        /// when it is clicked.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTarget = new ComboBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.txtTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtTarget.Location = new System.Drawing.Point(96, 29);
            this.txtTarget.Name = "txtTarget";
            this.txtTarget.Size = new System.Drawing.Size(152, 22);
            this.txtTarget.TabIndex = 1;
            this.txtTarget.Tag = "盘点仓库";
            this.txtTarget.SelectedIndexChanged += new EventHandler(this.txtTarget_SelectedIndexChanged);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "选择拣货单";
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5f);
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(344, 17);
            this.label2.TabIndex = 2;
            this.label2.Tag = "";
            this.label2.Text = "选择要扫描拣货的单据";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(288, 68);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(52, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.TextAlign = ContentAlignment.MiddleLeft;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(232, 68);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(52, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(354, 102);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtTarget);
            base.Controls.Add(this.label3);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmCheckSelectWarehouse";
            this.Text = "查看盘点单";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
