using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    partial class frmPrintStockFont
    {
        private Button BtnClose;
        private Button BtnRestoreDefault;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PnlOptions = new FlowLayoutPanel { Name = "PnlOptions", Location = new Point(12, 12), Size = new Size(360, 200) };
            string[,] options = { { "Factor", "厂家" }, { "ToDate", "日期" }, { "CreatedUser", "制单人" }, { "Detail", "明细" }, { "Expired", "有效期" },
                { "TotalUseMonths", "使用月数" }, { "Remaining", "剩余" }, { "Name", "名称" }, { "Desc", "说明" } };
            for (int i = 0; i < options.GetLength(0); i++)
            {
                var pic = new WSPictureBoxEx { Name = "pic" + options[i, 0], Tag = options[i, 0] };
                pic.Click += new System.EventHandler(this.Control_Click);
                this.PnlOptions.Controls.Add(pic);
                this.PnlOptions.Controls.Add(new Label { Text = options[i, 1], AutoSize = true });
                this.PnlOptions.SetFlowBreak(this.PnlOptions.Controls[this.PnlOptions.Controls.Count - 1], i % 2 == 1);
            }
            this.BtnRestoreDefault = new Button { Name = "BtnRestoreDefault", Text = "恢复默认", Location = new Point(200, 220), Size = new Size(80, 28) };
            this.BtnClose = new Button { Name = "BtnClose", Text = "关闭", Location = new Point(290, 220), Size = new Size(80, 28) };
            this.BtnRestoreDefault.Click += new System.EventHandler(this.BtnRestoreDefault_Click);
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            this.Controls.AddRange(new Control[] { PnlOptions, BtnRestoreDefault, BtnClose });
            this.ClientSize = new Size(384, 260);
            this.Name = "frmPrintStockFont";
            this.Text = "出库单打印字段";
            this.Load += new System.EventHandler(this.frmPrintStockFont_Load);
        }
    }
}
