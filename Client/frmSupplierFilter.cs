/*
 * Runs a one-field filter dialog: Load copies Current's keyword into the text box, and OK writes
 * the trimmed text back into Current before calling ProcessFilter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entity;

namespace Client
{
    /// <summary>
    /// 供应商查询: edits the supplier conditions of Current; OK keeps them.
    /// </summary>
    public class frmSupplierFilter : FilterForm<MySupplierFilter>
    {
        private TextBox txtKeyword;
        private Button btnOK;

        public frmSupplierFilter()
        {
            InitializeComponent();
            // Current?. leaves the box empty when no filter object is set yet.
            this.Load += delegate { txtKeyword.Text = Current?.Keyword; };
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Current.Keyword = txtKeyword.Text.Trim();
            ProcessFilter();
        }

        private void InitializeComponent()
        {
            this.txtKeyword = new TextBox { Name = "txtKeyword", Location = new Point(70, 15), Size = new Size(200, 21) };
            this.btnOK = new Button { Name = "btnOK", Text = "确定", Location = new Point(195, 50), Size = new Size(75, 25) };
            this.SuspendLayout();
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Controls.Add(new Label { Text = "关键字", Location = new Point(15, 18), AutoSize = true });
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.btnOK);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(290, 90);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSupplierFilter";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "供应商查询";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
