/*
 * Collects a colour-code range as two text fields and writes it as from&to to Config/Qc_Color.txt
 * under the application's startup folder, encoded as UTF-16 through Encoding.Unicode.
 */
using System.Windows.Forms;
using Common;
using System;

namespace Client
{
    /// <summary>
    /// The constructor wires two handlers: confirm checks the start field, then the end field, and
    /// stops at the first blank one with focus and a tip, writing the file only after both pass;
    /// cancel disposes without writing. No value is parsed, so any non-blank text, trimmed, is
    /// stored as typed.
    /// </summary>
    public class frmQC_Colors : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnConfirm;
        private Button btnCansel;
        private TextBox txtColorFrom;
        private Label lblColorFrom;
        private TextBox txtColorTo;
        private Label lblColorTo;
        private Label lblTips;

        public frmQC_Colors()
        {
            InitializeComponent();

            // Cancel disposes the form directly, which also closes it.
            btnCansel.Click += delegate
            {
                this.Dispose();
            };

            btnConfirm.Click += delegate
            {
                // Both fields must be non-blank after trimming; the tip label asks for -1 in a
                // field that should not limit the range.
                if (String.IsNullOrEmpty(txtColorFrom.Text.Trim())) { txtColorFrom.Focus(); MessageUtil.ShowTips("请填写色号区间(起始位)!"); return; }
                // Reached only when the start field passed, so a blank end field is reported only
                // once the start is filled.
                if (String.IsNullOrEmpty(txtColorTo.Text.Trim())) { txtColorTo.Focus(); MessageUtil.ShowTips("请填写色号区间(结束位)!"); return; }

                // Overwrites the file on every confirm, e.g. 100 and -1 are stored as 100&-1. The
                // Config folder must already exist, and the form stays open after saving.
                System.IO.File.WriteAllText(System.Windows.Forms.Application.StartupPath + "/Config/Qc_Color.txt", $"{txtColorFrom.Text.Trim()}&{txtColorTo.Text.Trim()}", System.Text.Encoding.Unicode);
            };
        }

        /// <summary>
        /// Components is released only when non-null; InitializeComponent here never assigns it, so
        /// only the base form is disposed.
        /// </summary>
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
            this.btnCansel = new Button();
            this.txtColorFrom = new TextBox();
            this.lblColorFrom = new Label();
            this.txtColorTo = new TextBox();
            this.lblColorTo = new Label();
            this.lblTips = new Label();
            this.SuspendLayout();

            this.lblColorFrom.AutoSize = true;
            this.lblColorFrom.Location = new System.Drawing.Point(12, 15);
            this.lblColorFrom.Name = "lblColorFrom";
            this.lblColorFrom.Text = "色号起始:";

            this.txtColorFrom.Location = new System.Drawing.Point(90, 12);
            this.txtColorFrom.Name = "txtColorFrom";
            this.txtColorFrom.Size = new System.Drawing.Size(180, 21);

            this.lblColorTo.AutoSize = true;
            this.lblColorTo.Location = new System.Drawing.Point(12, 45);
            this.lblColorTo.Name = "lblColorTo";
            this.lblColorTo.Text = "色号结束:";

            this.txtColorTo.Location = new System.Drawing.Point(90, 42);
            this.txtColorTo.Name = "txtColorTo";
            this.txtColorTo.Size = new System.Drawing.Size(180, 21);

            this.lblTips.AutoSize = true;
            this.lblTips.Location = new System.Drawing.Point(12, 75);
            this.lblTips.Name = "lblTips";
            this.lblTips.Text = "使用说明：如需要单一过滤，空白处请填写'-1'。";

            this.btnConfirm.Location = new System.Drawing.Point(90, 105);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 25);
            this.btnConfirm.Text = "确定";

            this.btnCansel.Location = new System.Drawing.Point(180, 105);
            this.btnCansel.Name = "btnCansel";
            this.btnCansel.Size = new System.Drawing.Size(75, 25);
            this.btnCansel.Text = "取消";

            this.ClientSize = new System.Drawing.Size(300, 145);
            this.Controls.Add(this.lblColorFrom);
            this.Controls.Add(this.txtColorFrom);
            this.Controls.Add(this.lblColorTo);
            this.Controls.Add(this.txtColorTo);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCansel);
            this.Name = "frmQC_Colors";
            this.Text = "色号区间";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
