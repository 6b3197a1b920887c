/*
 * Presents database-clearing options as check boxes in a top-down flow panel above a confirm
 * button docked at the bottom. When the form is shown, every disabled box is forced to Checked.
 * The form height is then recomputed from how many boxes were forced.
 */
using System.Windows.Forms;
using Entity;

namespace Client
{
    public class frmDatabaseClear : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnConfirm;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private FlowLayoutPanel pnlConfigForm;

        public frmDatabaseClear()
        {
            InitializeComponent();

            this.Shown += delegate
            {
                // Starts at 1, so the height formula reserves one row beyond the forced boxes.
                int _count = 1;
                bool _isSelected = false;
                foreach (Control _item in pnlConfigForm.Controls)
                {
                    if (_item is CheckBox)
                    {
                        var _db_item = (CheckBox)_item;

                        // Only disabled boxes are changed; enabled ones keep whatever state they
                        // had.
                        if (_db_item.Enabled == false)
                        {
                            _db_item.ThreeState = true;
                            _db_item.AutoCheck = true;
                            _db_item.CheckState = CheckState.Checked;
                            _count += 1;
                            _isSelected = true;
                        }

                    }
                }

                if (_isSelected == true)
                {
                    // Height is the panel's Top plus 25 per counted row, plus the button height
                    // and four button top margins. For example, two forced boxes give a count of
                    // 3, and with Top 0, a 30-pixel button and a margin of 3 the height is 0 + 75
                    // + 30 + 12 = 117.
                    this.Height = pnlConfigForm.Top + (_count * 25) + btnConfirm.Height + (btnConfirm.Margin.Top * 4);
                }
            };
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
            this.btnConfirm = new Button();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.checkBox4 = new CheckBox();
            this.pnlConfigForm = new FlowLayoutPanel();
            this.pnlConfigForm.SuspendLayout();
            this.SuspendLayout();

            this.checkBox1.AutoSize = true;
            this.checkBox1.Name = "checkBox1";
            this.checkBox2.AutoSize = true;
            this.checkBox2.Name = "checkBox2";
            this.checkBox3.AutoSize = true;
            this.checkBox3.Name = "checkBox3";
            this.checkBox4.AutoSize = true;
            this.checkBox4.Name = "checkBox4";

            this.pnlConfigForm.Controls.Add(this.checkBox1);
            this.pnlConfigForm.Controls.Add(this.checkBox2);
            this.pnlConfigForm.Controls.Add(this.checkBox3);
            this.pnlConfigForm.Controls.Add(this.checkBox4);
            this.pnlConfigForm.Dock = DockStyle.Fill;
            this.pnlConfigForm.FlowDirection = FlowDirection.TopDown;
            this.pnlConfigForm.Name = "pnlConfigForm";

            this.btnConfirm.Dock = DockStyle.Bottom;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Height = 30;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.DialogResult = DialogResult.OK;

            this.ClientSize = new System.Drawing.Size(300, 160);
            this.Controls.Add(this.pnlConfigForm);
            this.Controls.Add(this.btnConfirm);
            this.Name = "frmDatabaseClear";
            this.Text = "清理数据库";
            this.pnlConfigForm.ResumeLayout(false);
            this.pnlConfigForm.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
