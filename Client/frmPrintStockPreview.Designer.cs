using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DataAgent;
using Entity;

namespace Client
{
    partial class frmPrintStockPreview
    {
        private PrintDocument document;
        private MyPrintSettingStock setting;
        private int printingPage;

        /// <summary>
        /// 出库单的打印模型: 单据、门店、供应商和明细
        /// </summary>
        private void Open(MyStock entry, bool autoPrint)
        {
            var store = new Store();
            mDocument = new MyPrintStockModel
            {
                Id = entry.Id,
                Store = store.List<MyStore>().FirstOrDefault(),
                User = entry.User == null ? "" : entry.User.Name,
                No = entry.Code,
                CreateTime = entry.CreateTime.ToString("yyyy-MM-dd HH:mm"),
                SupplierName = entry.Supplier == null ? "" : entry.Supplier.Name,
                Remark = entry.Remark,
                Amount = entry.Amount,
                Details = store.List<MyStockDetail>(d => d.Stock != null && d.Stock.Id == entry.Id)
            };
            document = new PrintDocument { DocumentName = "出库单" + entry.Code };
            document.BeginPrint += (s, e) => printingPage = 0;
            document.PrintPage += Document_PrintPage;
            GetLayoutSetting();
            PrintPreview.Document = document;
            if (autoPrint)
                this.Shown += (s, e) => Print();
        }

        /// <summary>
        /// 每页的明细行数
        /// </summary>
        private int RowsPerPage
        {
            get { return Math.Max(CustomConfig.PrintRowsCount, 1); }
        }

        private int GetPages()
        {
            return Math.Max(1, (mDocument.Details.Count + RowsPerPage - 1) / RowsPerPage);
        }

        /// <summary>
        /// 显示预览的当前页
        /// </summary>
        private void Render()
        {
            TextBox3.Text = (PrintPreview.StartPage + 1) + "/" + GetPages();
            PrintPreview.Invalidate();
        }

        private void GetLayoutSetting()
        {
            IsUpdating = true;
            setting = Config.Instance.LoadPrintSettingStock();
            IsUpdating = false;
        }

        /// <summary>
        /// 重新生成预览页
        /// </summary>
        private void RefreshPaper()
        {
            GetLayoutSetting();
            PrintPreview.InvalidatePreview();
        }

        /// <summary>
        /// 改过的缩放比例生效
        /// </summary>
        private void Edit()
        {
            int zoom;
            if (int.TryParse(TextBox1.Text, out zoom) && zoom > 0)
                PrintPreview.Zoom = zoom / 100.0;
        }

        internal void Print()
        {
            int copies;
            document.PrinterSettings.Copies = (short)(int.TryParse(TextBox2.Text, out copies) && copies > 0 ? copies : 1);
            // The preview leaves its own controller on the document, so printing sets the printer's.
            document.PrintController = new StandardPrintController();
            document.Print();
            HasPrinted = true;
        }

        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            var g = e.Graphics;
            var font = new Font(FontFamily.GenericSansSerif, 10f);
            var bold = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold);
            float x = e.MarginBounds.Left, y = e.MarginBounds.Top, line = font.GetHeight(g) + 4;
            g.DrawString((setting.Header ?? "") + "出库单", bold, Brushes.Black, x, y);
            y += bold.GetHeight(g) + 6;
            g.DrawString("单号: " + mDocument.No + "    日期: " + mDocument.CreateTime, font, Brushes.Black, x, y);
            y += line;
            if (setting.CreatedUser == "True")
            {
                g.DrawString("制单: " + mDocument.User + "    供应商: " + mDocument.SupplierName, font, Brushes.Black, x, y);
                y += line;
            }
            foreach (var d in mDocument.Details.Skip(printingPage * RowsPerPage).Take(RowsPerPage))
            {
                g.DrawString((d.Goods == null ? "" : d.Goods.GoodsName) + "  " + d.Count.ToString("0.##") + " " + d.Unit + "  " + d.Amount.ToString("0.00"), font, Brushes.Black, x, y);
                y += line;
            }
            printingPage++;
            g.DrawString("第 " + printingPage + "/" + GetPages() + " 页    合计: " + mDocument.Amount.ToString("0.00") + "  " + (setting.Footer ?? ""), font, Brushes.Black, x, y + line);
            e.HasMorePages = printingPage < GetPages();
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            Print();
        }

        private void BtnText_Click(object sender, EventArgs e)
        {
            ShowSetting(new frmPrintStockText());
        }

        private void BtnFont_Click(object sender, EventArgs e)
        {
            ShowSetting(new frmPrintStockFont());
        }

        private void BtnTable_Click(object sender, EventArgs e)
        {
            ShowSetting(new frmPrintStockTable());
        }

        /// <summary>
        /// 设置画面的每次改动都刷新预览
        /// </summary>
        private void ShowSetting(Form frame)
        {
            var changed = frame.GetType().GetEvent("OnChanged");
            changed.AddEventHandler(frame, new EventHandler(DataChange_Changed));
            frame.ShowDialog(this);
            frame.Dispose();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PnlPreview = new Panel();
            this.PrintPreview = new PrintPreviewControl();
            this.GroupBox1 = new GroupBox();
            this.ComboBox1 = new ComboBox();
            this.Button1 = new Button();
            this.Button2 = new Button();
            this.GroupBox2 = new GroupBox();
            this.Label1 = new Label();
            this.TextBox1 = new TextBox();
            this.Label2 = new Label();
            this.TextBox2 = new TextBox();
            this.Label3 = new Label();
            this.TextBox3 = new TextBox();
            this.Label4 = new Label();
            this.TextBox4 = new TextBox();
            this.GroupBox3 = new GroupBox();
            this.Button3 = new Button();
            this.Button4 = new Button();
            this.Button5 = new Button();
            this.GroupBox4 = new GroupBox();
            this.ComboBox2 = new ComboBox();
            this.GroupBox5 = new GroupBox();
            this.Button6 = new Button();
            this.Button7 = new Button();
            this.Button8 = new Button();
            this.Button9 = new Button();
            var right = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 220, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            // 
            // PnlPreview / PrintPreview
            // 
            this.PnlPreview.Dock = DockStyle.Fill;
            this.PnlPreview.Name = "PnlPreview";
            this.PnlPreview.Controls.Add(this.PrintPreview);
            this.PrintPreview.Dock = DockStyle.Fill;
            this.PrintPreview.Name = "PrintPreview";
            this.PrintPreview.Zoom = 0.65;
            // 
            // GroupBox1: 打印机、打印、关闭
            // 
            this.GroupBox1.Text = "打印";
            this.GroupBox1.Size = new Size(210, 90);
            this.ComboBox1.Name = "ComboBox1";
            this.ComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox1.SetBounds(8, 20, 194, 22);
            this.Button1.Name = "Button1";
            this.Button1.Text = "打印";
            this.Button1.SetBounds(8, 50, 90, 28);
            this.Button1.Click += new EventHandler(this.BtnPrint_Click);
            this.Button2.Name = "Button2";
            this.Button2.Text = "关闭";
            this.Button2.SetBounds(112, 50, 90, 28);
            this.Button2.Click += (s, e) => this.Close();
            this.GroupBox1.Controls.AddRange(new Control[] { this.ComboBox1, this.Button1, this.Button2 });
            // 
            // GroupBox2: 缩放、份数、页码
            // 
            this.GroupBox2.Text = "预览";
            this.GroupBox2.Size = new Size(210, 120);
            this.Label1.Text = "缩放%";
            this.Label1.SetBounds(8, 22, 60, 20);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Text = "65";
            this.TextBox1.SetBounds(80, 20, 120, 22);
            this.TextBox1.KeyPress += new KeyPressEventHandler(this.TxtZoom_KeyPress);
            this.TextBox1.TextChanged += new EventHandler(this.DataChange_Changed);
            this.Label2.Text = "份数";
            this.Label2.SetBounds(8, 50, 60, 20);
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.Text = "1";
            this.TextBox2.SetBounds(80, 48, 120, 22);
            this.TextBox2.KeyPress += new KeyPressEventHandler(this.TxtCopies_KeyPress);
            this.Label3.Text = "页";
            this.Label3.SetBounds(8, 78, 60, 20);
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.ReadOnly = true;
            this.TextBox3.SetBounds(80, 76, 120, 22);
            this.Label4.Visible = false;
            this.TextBox4.Visible = false;
            this.GroupBox2.Controls.AddRange(new Control[] { this.Label1, this.TextBox1, this.Label2, this.TextBox2, this.Label3, this.TextBox3, this.Label4, this.TextBox4 });
            // 
            // GroupBox3: 文字、字段、表格设置
            // 
            this.GroupBox3.Text = "设置";
            this.GroupBox3.Size = new Size(210, 60);
            this.Button3.Name = "Button3";
            this.Button3.Text = "文字";
            this.Button3.SetBounds(8, 20, 60, 28);
            this.Button3.Click += new EventHandler(this.BtnText_Click);
            this.Button4.Name = "Button4";
            this.Button4.Text = "字段";
            this.Button4.SetBounds(74, 20, 60, 28);
            this.Button4.Click += new EventHandler(this.BtnFont_Click);
            this.Button5.Name = "Button5";
            this.Button5.Text = "表格";
            this.Button5.SetBounds(140, 20, 60, 28);
            this.Button5.Click += new EventHandler(this.BtnTable_Click);
            this.GroupBox3.Controls.AddRange(new Control[] { this.Button3, this.Button4, this.Button5 });
            // 
            // GroupBox4: 纸张
            // 
            this.GroupBox4.Text = "纸张";
            this.GroupBox4.Size = new Size(210, 54);
            this.ComboBox2.Name = "ComboBox2";
            this.ComboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox2.SetBounds(8, 20, 194, 22);
            this.GroupBox4.Controls.Add(this.ComboBox2);
            // 
            // GroupBox5: 首页、上一页、下一页、末页
            // 
            this.GroupBox5.Text = "翻页";
            this.GroupBox5.Size = new Size(210, 60);
            this.Button6.Name = "Button6";
            this.Button6.Text = "|<";
            this.Button6.SetBounds(8, 20, 44, 28);
            this.Button6.Click += new EventHandler(this.BtnFirst_Click);
            this.Button7.Name = "Button7";
            this.Button7.Text = "<";
            this.Button7.SetBounds(56, 20, 44, 28);
            this.Button7.Click += new EventHandler(this.BtnPrevious_Click);
            this.Button8.Name = "Button8";
            this.Button8.Text = ">";
            this.Button8.SetBounds(104, 20, 44, 28);
            this.Button8.Click += new EventHandler(this.BtnNext_Click);
            this.Button9.Name = "Button9";
            this.Button9.Text = ">|";
            this.Button9.SetBounds(152, 20, 44, 28);
            this.Button9.Click += new EventHandler(this.BtnLast_Click);
            this.GroupBox5.Controls.AddRange(new Control[] { this.Button6, this.Button7, this.Button8, this.Button9 });
            // 
            // frmPrintStockPreview
            // 
            right.Controls.AddRange(new Control[] { this.GroupBox1, this.GroupBox5, this.GroupBox2, this.GroupBox3, this.GroupBox4 });
            this.ClientSize = new Size(900, 640);
            this.Controls.Add(this.PnlPreview);
            this.Controls.Add(right);
            this.Name = "frmPrintStockPreview";
            this.Text = "出库单打印预览";
            this.Load += (s, e) => CheckView();
        }
    }
}
