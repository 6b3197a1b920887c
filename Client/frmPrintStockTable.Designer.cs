using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    partial class frmPrintStockTable
    {
        private Button BtnClose;
        private Button BtnRestoreDefault;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Label1 = new Label { Text = "列宽 / 行距 / 字号", Location = new Point(12, 15), AutoSize = true };
            this.LblColWidth = new Label { Name = "LblColWidth", Location = new Point(140, 15), AutoSize = true };
            this.LblSpacing = new Label { Name = "LblSpacing", Location = new Point(190, 15), AutoSize = true };
            this.LblFontSize = new Label { Name = "LblFontSize", Location = new Point(240, 15), AutoSize = true };
            this.NumBills = new NumericUpDown { Name = "NumBills", Location = new Point(140, 45), Size = new Size(80, 21), Minimum = 1, Maximum = 100, Value = 6 };
            this.NumInvoices = new NumericUpDown { Name = "NumInvoices", Location = new Point(140, 75), Size = new Size(80, 21), Minimum = 1, Maximum = 10, Value = 1 };
            this.NumBorder = new NumericUpDown { Name = "NumBorder", Location = new Point(140, 105), Size = new Size(80, 21), Minimum = 0, Maximum = 10 };
            this.BtnRestoreDefault = new Button { Name = "BtnRestoreDefault", Text = "恢复默认", Location = new Point(60, 140), Size = new Size(80, 28) };
            this.BtnClose = new Button { Name = "BtnClose", Text = "关闭", Location = new Point(150, 140), Size = new Size(80, 28) };
            this.NumBills.ValueChanged += new System.EventHandler(this.OnValueChanged);
            this.NumInvoices.ValueChanged += new System.EventHandler(this.OnValueChanged);
            this.NumBorder.ValueChanged += new System.EventHandler(this.OnValueChanged);
            this.BtnRestoreDefault.Click += new System.EventHandler(this.BtnRestoreDefault_Click);
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            this.Controls.AddRange(new Control[] { Label1, LblColWidth, LblSpacing, LblFontSize,
                new Label { Text = "每页单数", Location = new Point(12, 48), AutoSize = true }, NumBills,
                new Label { Text = "联数", Location = new Point(12, 78), AutoSize = true }, NumInvoices,
                new Label { Text = "边框", Location = new Point(12, 108), AutoSize = true }, NumBorder, BtnRestoreDefault, BtnClose });
            this.ClientSize = new Size(260, 180);
            this.Name = "frmPrintStockTable";
            this.Text = "出库单打印表格";
            this.Load += new System.EventHandler(this.frmPrintStockTable_Load);
        }
    }
}
