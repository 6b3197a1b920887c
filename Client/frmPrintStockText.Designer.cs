using System.Drawing;
using System.Windows.Forms;
using Common;

namespace Client
{
    partial class frmPrintStockText
    {
        private Button BtnClose;
        private Button BtnRestoreDefault;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Label1 = new Label { Text = "抬头", Location = new Point(12, 15), AutoSize = true };
            this.TxtHeader = new TextBoxEx { Name = "TxtHeader", Location = new Point(90, 12), Size = new Size(300, 21) };
            this.Label2 = new Label { Text = "顶部文字", Location = new Point(12, 42), AutoSize = true };
            this.TxtTopLine1 = new TextBoxEx { Name = "TxtTopLine1", Location = new Point(90, 39), Size = new Size(300, 21) };
            this.TxtTopLine2 = new TextBoxEx { Name = "TxtTopLine2", Location = new Point(90, 64), Size = new Size(300, 21) };
            this.TxtTopLine3 = new TextBoxEx { Name = "TxtTopLine3", Location = new Point(90, 89), Size = new Size(300, 21) };
            this.TxtTopLine4 = new TextBoxEx { Name = "TxtTopLine4", Location = new Point(90, 114), Size = new Size(300, 21) };
            this.TxtTopLine5 = new TextBoxEx { Name = "TxtTopLine5", Location = new Point(90, 139), Size = new Size(300, 21) };
            this.TxtTopLine6 = new TextBoxEx { Name = "TxtTopLine6", Location = new Point(90, 164), Size = new Size(300, 21) };
            this.TxtTopLine7 = new TextBoxEx { Name = "TxtTopLine7", Location = new Point(90, 189), Size = new Size(300, 21) };
            this.Label3 = new Label { Text = "页脚", Location = new Point(12, 219), AutoSize = true };
            this.TxtFooter = new TextBoxEx { Name = "TxtFooter", Location = new Point(90, 216), Size = new Size(300, 21) };
            this.Label4 = new Label { Text = "标志", Location = new Point(12, 246), AutoSize = true };
            this.TxtLogoFile = new TextBoxEx { Name = "TxtLogoFile", Location = new Point(90, 243), Size = new Size(240, 21), ReadOnly = true };
            this.BtnOpenLogoFile = new Button { Name = "BtnOpenLogoFile", Text = "...", Location = new Point(336, 242), Size = new Size(54, 23) };
            this.PicLogo = new PictureBox { Name = "PicLogo", Location = new Point(400, 12), Size = new Size(80, 80) };
            this.Label5 = new Label { Text = "高度", Location = new Point(12, 273), AutoSize = true };
            this.NumHeight = new NumericUpDown { Name = "NumHeight", Location = new Point(90, 270), Size = new Size(80, 21), Maximum = 1000 };
            this.Label6 = new Label { Text = "宽度", Location = new Point(190, 273), AutoSize = true };
            this.NumWidth = new NumericUpDown { Name = "NumWidth", Location = new Point(240, 270), Size = new Size(80, 21), Maximum = 1000 };
            this.BtnRestoreDefault = new Button { Name = "BtnRestoreDefault", Text = "恢复默认", Location = new Point(220, 305), Size = new Size(80, 28) };
            this.BtnClose = new Button { Name = "BtnClose", Text = "关闭", Location = new Point(310, 305), Size = new Size(80, 28) };
            foreach (Control c in new Control[] { TxtHeader, TxtFooter, TxtTopLine1, TxtTopLine2, TxtTopLine3, TxtTopLine4, TxtTopLine5, TxtTopLine6, TxtTopLine7 })
                c.TextChanged += new System.EventHandler(this.Control_Changed);
            this.NumHeight.ValueChanged += new System.EventHandler(this.Control_Changed);
            this.NumWidth.ValueChanged += new System.EventHandler(this.Control_Changed);
            this.BtnOpenLogoFile.Click += new System.EventHandler(this.BtnOpenLogoFile_Click);
            this.BtnRestoreDefault.Click += new System.EventHandler(this.BtnRestoreDefault_Click);
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            this.Controls.AddRange(new Control[] { Label1, TxtHeader, Label2, TxtTopLine1, TxtTopLine2, TxtTopLine3, TxtTopLine4, TxtTopLine5, TxtTopLine6, TxtTopLine7,
                Label3, TxtFooter, Label4, TxtLogoFile, BtnOpenLogoFile, PicLogo, Label5, NumHeight, Label6, NumWidth, BtnRestoreDefault, BtnClose });
            this.ClientSize = new Size(500, 345);
            this.Name = "frmPrintStockText";
            this.Text = "出库单打印文字";
            this.Load += new System.EventHandler(this.frmPrintStockText_Load);
        }
    }
}
