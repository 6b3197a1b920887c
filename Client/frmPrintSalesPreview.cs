/*
 * Print preview dialog for sales documents. The constructor stores the autoPrint flag and builds
 * the controls, and Load sets the preview zoom. The Space key and printAll both go through
 * buttonPrint_Click. printAll runs four print rounds and then closes the dialog when autoPrint is
 * set.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Entity;
using Common;
using IO = System.IO;

namespace Client
{
	/// <summary>
	/// PrintVaccinationPreview の概要の説明です。
	/// </summary>
	public class frmPrintSalesPreview : Form
	{
        /// <summary>
        /// Read only by printAll, which closes the dialog after its print rounds when this is true.
        /// </summary>
        private bool autoPrint;
        /// <summary>
        /// Backs HasPrinted; only buttonPrint_Click sets it, after each Print call, and nothing
        /// resets it.
        /// </summary>
        private bool hasPrinted;
        /// <summary>
        /// While true, textBoxMargin_TextChanged saves nothing and the printer and paper handlers
        /// skip setupView.
        /// </summary>
        private bool loading;
        /// <summary>
        /// setupView replaces this on every printer or paper change; the preview and
        /// buttonPrint_Click both use the current instance.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument;
        /// <summary>
        /// Holds the sale, its lines, the shop name and the settings that printDocument_PrintPage
        /// reads; setupSettings assigns Setting.
        /// </summary>
        private MyPrintSalesModel model;
        private IContainer components;
        private Panel panel1;
        private PrintPreviewControl printPreviewControl1;
        private GroupBox groupBox1;
        /// <summary>
        /// Installed printer names; its text picks the printer in setupView and in GetPapersArray.
        /// </summary>
        private ComboBox comboBox1;
        /// <summary>
        /// button1 prints and button2 closes.
        /// </summary>
        private Button button1;
        private Button button2;
        private GroupBox groupBox2;
        private Label label1;
        /// <summary>
        /// textBox1 is the top margin and textBox2 the left margin, both in whole numbers.
        /// </summary>
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label2;
        private Label label3;
        /// <summary>
        /// textBox3 is the copy count and textBox4 the zoom in percent.
        /// </summary>
        private TextBox textBox3;
        private TextBox textBox4;
        private Label label4;
        private GroupBox groupBox3;
        /// <summary>
        /// button3, button4 and button5 open the font, table and text settings dialogs.
        /// </summary>
        private Button button3;
        private Button button4;
        private Button button5;
        private GroupBox groupBox4;
        /// <summary>
        /// Paper names; setupView applies the paper size whose PaperName equals this text.
        /// </summary>
        private ComboBox comboBox2;
        private GroupBox groupBox5;
        /// <summary>
        /// button6 to button9 zoom in, zoom out, run printAll and restore the saved settings.
        /// </summary>
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;

		/// <summary>
		/// Print Status
		/// </summary>
		public bool HasPrinted
        {
            get
            {
                return this.hasPrinted;
            }
            // Private setter, so only this form marks the print status.
            private set
            {
                this.hasPrinted = value;
            }
        }
		/// <param name="entry"></param>
        /// <param name="autoPrint"></param>
        public frmPrintSalesPreview(MySales entry, bool autoPrint = false)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            this.autoPrint = autoPrint;

            // Must run first, because the combo and text boxes filled below are created here.
            InitializeComponent();
            // entry must not be null. Null Details become an empty list, so the table prints only
            // its header row.
            this.model = new MyPrintSalesModel { Sales = entry, Details = entry.Details ?? new System.Collections.Generic.List<MySalesDetail>(), ShopName = Module.Main.CurrentStore.Name };
            // Set before the combo boxes are filled, so their SelectedIndexChanged events do not
            // build a document before settings exist; setupSettings clears it.
            this.loading = true;
            foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                this.comboBox1.Items.Add(printer);
            this.comboBox1.Text = new System.Drawing.Printing.PrinterSettings().PrinterName;
            // Lists papers for the printer already named in comboBox1, so this must follow the
            // printer line above.
            this.comboBox2.Items.AddRange(this.GetPapersArray().ToArray());
            this.comboBox2.Text = new System.Drawing.Printing.PrinterSettings().DefaultPageSettings.PaperSize.PaperName;
            // setupSettings runs first so that model.Setting exists before setupView hands the
            // document to the preview, which draws it through printDocument_PrintPage.
            this.setupSettings();
            this.setupView();
        }

        /// <summary>
        /// Get area informations by configs
        /// </summary>
        /// <returns></returns>
        public ArrayList GetPapersArray()
        {
            var papers = new ArrayList();
            // A new PrinterSettings for the printer named in comboBox1 supplies the sizes, and
            // only their names are kept.
            foreach (System.Drawing.Printing.PaperSize size in new System.Drawing.Printing.PrinterSettings { PrinterName = this.comboBox1.Text }.PaperSizes)
                papers.Add(size.PaperName);
            return papers;
        }

        /// <summary>
        /// Zoom 0.65 shows the preview pages at 65 percent of actual size.
        /// </summary>
        private void frmPrintSalesPreview_Load(object sender, EventArgs e)
        {
            this.printPreviewControl1.Zoom = 0.65;
            // Printed at once and closed, when opened to print.
            if (this.autoPrint)
            {
                // Prints before the form is shown; BeginInvoke queues Close so that it runs after
                // Load returns.
                this.buttonPrint_Click(null, null);
                this.BeginInvoke(new Action(this.Close));
            }
        }

        private void frmPrintSalesPreview_KeyDown(object sender, KeyEventArgs e)
        {
            // Space prints through the same handler as the print button, passing null sender and
            // args.
            if (e.KeyCode == Keys.Space)
            {
                this.buttonPrint_Click(null, null);
            }
        }

        /// <summary>
        /// Four identical rounds, each resetting zoom to 0.65 before calling the print handler, run
        /// strictly in sequence; this handler's own arguments are ignored.
        /// </summary>
        private void printAll(object sender, EventArgs e)
        {
            this.printPreviewControl1.Zoom = 0.65;
            this.buttonPrint_Click(null, null);
            this.printPreviewControl1.Zoom = 0.65;
            this.buttonPrint_Click(null, null);
            this.printPreviewControl1.Zoom = 0.65;
            this.buttonPrint_Click(null, null);
            this.printPreviewControl1.Zoom = 0.65;
            this.buttonPrint_Click(null, null);

            // Checked only after the last round, so a dialog opened without autoPrint stays open
            // to show the preview.
            if (this.autoPrint)
            {
                this.Close();
            }
        }

        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Draws the whole receipt on one page, in this order: logo, header texts, sale data,
            // detail table, totals, footer texts and note. y is the running pen position, and each
            // step moves it down.
            var s = this.model.Setting;
            var sales = this.model.Sales;
            var g = e.Graphics;
            // Turns a stored font setting into a Font. An empty family falls back to the form's
            // font, a size of zero or less falls back to 10, and the style is cast from the stored
            // number.
            Func<MyPrintSettingFont, System.Drawing.Font> font = f => new System.Drawing.Font(string.IsNullOrEmpty(f.FontFamily) ? this.Font.FontFamily.Name : f.FontFamily,
                f.FontSize > 0 ? f.FontSize : 10, (System.Drawing.FontStyle)f.FontStyle);
            // A receipt: at most about 80 mm wide.
            float x = s.MarginLeft, y = s.MarginTop, width = Math.Min(e.PageBounds.Width - 2 * s.MarginLeft, 300);
            // Draws one line left-aligned at x or centred within width, then moves y down by the
            // measured height plus 2. Example: with width 300, text 100 wide starts at x + 100;
            // text wider than width starts at x.
            Action<string, MyPrintSettingFont, bool> line = (text, f, center) =>
            {
                using (var ft = font(f))
                {
                    var size = g.MeasureString(text, ft);
                    g.DrawString(text, ft, System.Drawing.Brushes.Black, center ? x + Math.Max(width - size.Width, 0) / 2 : x, y);
                    y += size.Height + 2;
                }
            };
            // Skipped when the logo is off or its file is missing. The logo is centred on width
            // and drawn at the configured size, not at its own size.
            if (s.ShowLogo && IO.File.Exists(s.LogoFile))
                using (var logo = System.Drawing.Image.FromFile(s.LogoFile))
                {
                    g.DrawImage(logo, x + (width - s.LogoWidth) / 2, y, s.LogoWidth, s.LogoHeight);
                    y += s.LogoHeight + 4;
                }
            // Texts[0] is the title; when it is empty, the shop name is used, then 销售单. Indexes 0
            // to 15 of Texts are read, so it needs at least 16 entries.
            line(string.IsNullOrEmpty(s.Texts[0]) ? this.model.ShopName ?? "销售单" : s.Texts[0], s.ReportHospitalName, true);
            // Texts[1] to Texts[8] are centred header lines, and empty ones take no space.
            for (int i = 1; i <= 8; i++)
                if (!string.IsNullOrEmpty(s.Texts[i]))
                    line(s.Texts[i], s.ReportItem, true);
            line("单号: " + sales.Code, s.ReportIssueId, false);
            line("日期: " + sales.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"), s.ReportIssueDate, false);
            // A null User prints an empty name; ucCustomerInfo.MemberText supplies the member
            // part.
            line("收银员: " + (sales.User == null ? "" : sales.User.Name) + "  " + ucCustomerInfo.MemberText(sales.Customer), s.ReportDoctors, false);
            // The lines as a table: frame, row lines and column lines in their widths.
            float[] cols = { 0, width * 0.46f, width * 0.62f, width * 0.80f, width };
            // top is the table's upper edge, used by the column lines and the frame drawn after
            // the rows. With width 300, the columns start at 0, 138, 186 and 240.
            float top = y;
            using (var ft = font(s.ReportItem))
            {
                // Line height plus 6 leaves room for the 3-pixel inset above each cell's text.
                float rowHeight = ft.GetHeight(g) + 6;
                // The header row comes first, then one row per detail. A null Goods gives an empty
                // name; count shows up to two decimals, price and amount exactly two.
                var rows = new List<string[]> { new[] { "商品", "数量", "单价", "金额" } };
                foreach (var d in this.model.Details)
                    rows.Add(new[] { d.Goods == null ? "" : d.Goods.GoodsName, d.Count.ToString("0.##"), d.Price.ToString("F2"), d.Amount.ToString("F2") });
                foreach (var row in rows)
                {
                    for (int c = 0; c < 4; c++)
                        g.DrawString(row[c], ft, System.Drawing.Brushes.Black, x + cols[c] + 3, y + 3);
                    y += rowHeight;
                    // A line goes under every row except the last, whose lower edge is left to the
                    // frame; a ReportGrid width of 0 turns these lines off.
                    if (s.ReportGrid.LineWidth > 0 && row != rows[rows.Count - 1])
                        using (var pen = new System.Drawing.Pen(System.Drawing.Color.Black, s.ReportGrid.LineWidth))
                            g.DrawLine(pen, x, y, x + width, y);
                }
            }
            // The three inner column lines run from top to the table's bottom; a width of 0 turns
            // them off.
            if (s.ReportLines.LineWidth > 0)
                using (var pen = new System.Drawing.Pen(System.Drawing.Color.Black, s.ReportLines.LineWidth))
                    for (int c = 1; c < 4; c++)
                        g.DrawLine(pen, x + cols[c], top, x + cols[c], y);
            // The frame encloses the whole table, header included.
            if (s.ReportFrame.LineWidth > 0)
                using (var pen = new System.Drawing.Pen(System.Drawing.Color.Black, s.ReportFrame.LineWidth))
                    g.DrawRectangle(pen, x, top, width, y - top);
            // Gap between the table and the totals.
            y += 6;
            line("合计: " + sales.GoodsAmount.ToString("F2") + "  优惠: " + sales.Discount.ToString("F2"), s.ReportItem, false);
            line("应收: " + sales.Amount.ToString("F2") + "  实收: " + sales.Paid.ToString("F2") + "  找零: " + sales.Change.ToString("F2"), s.ReportItem, false);
            line("支付方式: " + (sales.PayType == null ? "" : sales.PayType.Name), s.ReportItem, false);
            // Texts[9] to Texts[15] are centred footer lines.
            for (int i = 9; i <= 15; i++)
                if (!string.IsNullOrEmpty(s.Texts[i]))
                    line(s.Texts[i], s.ReportItem, true);
            if (!string.IsNullOrEmpty(s.Note))
                line(s.Note, s.ReportItem, false);
            // One page only; nothing that runs past the page is carried onto a second.
            e.HasMorePages = false;
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            int copies;
            // The copy count comes from textBox3, and unparsable, zero or negative text prints 1.
            // Example: "3" gives 3 copies and "abc" gives 1.
            this.printDocument.PrinterSettings.Copies = (short)(int.TryParse(this.textBox3.Text, out copies) && copies > 0 ? copies : 1);
            // StandardPrintController prints without the progress dialog that the default
            // controller shows.
            this.printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
            // Uses the current printDocument, so the printer and paper applied by setupView take
            // effect.
            this.printDocument.Print();
            // Set only after Print returns; an exception from Print leaves it unchanged.
            this.HasPrinted = true;
        }

        /// <summary>
        /// Skipped while loading, so filling the boxes in the constructor builds no document early.
        /// </summary>
        private void comboBoxPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Another printer.
            if (!this.loading)
                this.setupView();
        }

        /// <summary>
        /// Rebuilding applies the paper named in comboBox2; a name the printer lacks leaves its
        /// default paper.
        /// </summary>
        private void comboBoxPaper_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Another paper.
            if (!this.loading)
                this.setupView();
        }

        private void buttonFont_Click(object sender, EventArgs e)
        {
            // Each settings dialog is modal and disposed on close. Its OnChanged reloads the
            // settings and redraws the preview through settingForm_Changed.
            using (var form = new frmPrintSalesFont())
            {
                form.OnChanged += this.settingForm_Changed;
                form.ShowDialog(this);
            }
        }

        private void buttonTable_Click(object sender, EventArgs e)
        {
            using (var form = new frmPrintSalesTable())
            {
                form.OnChanged += this.settingForm_Changed;
                form.ShowDialog(this);
            }
        }

        private void buttonText_Click(object sender, EventArgs e)
        {
            using (var form = new frmPrintSalesText())
            {
                form.OnChanged += this.settingForm_Changed;
                form.ShowDialog(this);
            }
        }

        private void setupView()
        {
            // A new PrintDocument each time, so each instance gets the PrintPage handler once and
            // earlier printer and paper choices are dropped.
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDocument.DocumentName = "销售单" + this.model.Sales.Code;
            // An empty printer box keeps the system default printer.
            if (this.comboBox1.Text.Length > 0)
                this.printDocument.PrinterSettings.PrinterName = this.comboBox1.Text;
            // With no match the printer's default paper stays; with several matches the last one
            // wins.
            foreach (System.Drawing.Printing.PaperSize size in this.printDocument.PrinterSettings.PaperSizes)
                if (size.PaperName == this.comboBox2.Text)
                    this.printDocument.DefaultPageSettings.PaperSize = size;
            this.printDocument.PrintPage += this.printDocument_PrintPage;
            this.printPreviewControl1.Document = this.printDocument;
            // Makes the preview render the pages again.
            this.printPreviewControl1.InvalidatePreview();
        }

        private void setupSettings()
        {
            this.loading = true;
            // Reloads from Config, replacing any unsaved change in model.Setting.
            this.model.Setting = Config.Instance.LoadPrintSettingSales();
            // Writing the margin boxes raises textBoxMargin_TextChanged, which returns at once
            // because loading is true.
            this.textBox1.Text = this.model.Setting.MarginTop.ToString();
            this.textBox2.Text = this.model.Setting.MarginLeft.ToString();
            // Clearing it here also ends the constructor's loading phase.
            this.loading = false;
        }

        private void textBoxMargin_TextChanged(object sender, EventArgs e)
        {
            // The margins, saved with the settings.
            int top, left;
            // Nothing is saved while loading or until both boxes hold whole numbers; partly typed
            // text such as "-" is ignored.
            if (this.loading || !int.TryParse(this.textBox1.Text, out top) || !int.TryParse(this.textBox2.Text, out left))
                return;
            this.model.Setting.MarginTop = top;
            this.model.Setting.MarginLeft = left;
            // Each valid edit saves the settings at once.
            Config.Instance.SavePrintSettingSales(this.model.Setting);
            this.printPreviewControl1.InvalidatePreview();
        }

        private void buttonZoomIn_Click(object sender, EventArgs e)
        {
            // Steps of 0.1, capped at 3, which is 300 percent.
            this.printPreviewControl1.Zoom = Math.Min(this.printPreviewControl1.Zoom + 0.1, 3);
        }

        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            // Steps of 0.1, never below 0.1.
            this.printPreviewControl1.Zoom = Math.Max(this.printPreviewControl1.Zoom - 0.1, 0.1);
        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose (disposing true), never
        /// from the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and adds all controls in one layout batch and attaches only the Load and KeyDown
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new Panel();
            this.printPreviewControl1 = new PrintPreviewControl();
            this.groupBox1 = new GroupBox();
            this.comboBox1 = new ComboBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.textBox3 = new TextBox();
            this.textBox4 = new TextBox();
            this.label4 = new Label();
            this.groupBox3 = new GroupBox();
            this.button3 = new Button();
            this.button4 = new Button();
            this.button5 = new Button();
            this.groupBox4 = new GroupBox();
            this.comboBox2 = new ComboBox();
            this.groupBox5 = new GroupBox();
            this.button6 = new Button();
            this.button7 = new Button();
            this.button8 = new Button();
            this.button9 = new Button();
            this.SuspendLayout();
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button9);
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Width = 230;
            this.printPreviewControl1.Dock = DockStyle.Fill;
            this.printPreviewControl1.Name = "printPreviewControl1";
            // The side panel: printer, paper, margins, copies and zoom, settings, view.
            System.Action<GroupBox, string, int, Control[]> group = (box, text, height, parts) =>
            {
                box.Text = text;
                box.Dock = DockStyle.Top;
                box.Height = height;
                box.Controls.AddRange(parts);
                this.panel1.Controls.Add(box);
                box.BringToFront();
            };
            System.Func<Control, string, string, int, int, int, Control> at = (c, name, text, left, top, width) =>
            {
                c.Name = name;
                if (text != null)
                    c.Text = text;
                c.Location = new System.Drawing.Point(left, top);
                c.Width = width;
                return c;
            };
            group(this.groupBox1, "打印机", 90, new[] { at(this.comboBox1, "comboBox1", null, 8, 20, 210), at(this.button1, "button1", "打印", 8, 50, 100), at(this.button2, "button2", "关闭", 118, 50, 100) });
            group(this.groupBox4, "纸张", 52, new[] { at(this.comboBox2, "comboBox2", null, 8, 20, 210) });
            group(this.groupBox2, "边距 / 份数 / 缩放", 84, new[] { at(this.label1, "label1", "上", 8, 24, 30), at(this.textBox1, "textBox1", null, 40, 20, 60), at(this.label2, "label2", "左", 116, 24, 30), at(this.textBox2, "textBox2", null, 148, 20, 60),
                at(this.label3, "label3", "份数", 8, 54, 30), at(this.textBox3, "textBox3", "1", 40, 50, 60), at(this.label4, "label4", "缩放", 116, 54, 30), at(this.textBox4, "textBox4", "65", 148, 50, 60) });
            group(this.groupBox3, "设置", 56, new[] { at(this.button3, "button3", "字体", 8, 20, 66), at(this.button4, "button4", "表格", 78, 20, 66), at(this.button5, "button5", "文字", 148, 20, 66) });
            group(this.groupBox5, "预览", 90, new[] { at(this.button6, "button6", "放大", 8, 20, 100), at(this.button7, "button7", "缩小", 118, 20, 100), at(this.button8, "button8", "打印4份", 8, 50, 100), at(this.button9, "button9", "还原设置", 118, 50, 100) });
            this.printPreviewControl1.BringToFront();
            this.button1.Click += new EventHandler(this.buttonPrint_Click);
            this.button2.Click += new EventHandler(this.buttonClose_Click);
            this.button3.Click += new EventHandler(this.buttonFont_Click);
            this.button4.Click += new EventHandler(this.buttonTable_Click);
            this.button5.Click += new EventHandler(this.buttonText_Click);
            this.button6.Click += new EventHandler(this.buttonZoomIn_Click);
            this.button7.Click += new EventHandler(this.buttonZoomOut_Click);
            this.button8.Click += new EventHandler(this.printAll);
            this.button9.Click += new EventHandler(this.buttonRestore_Click);
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBoxPrinter_SelectedIndexChanged);
            this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBoxPaper_SelectedIndexChanged);
            this.textBox1.TextChanged += new EventHandler(this.textBoxMargin_TextChanged);
            this.textBox2.TextChanged += new EventHandler(this.textBoxMargin_TextChanged);
            this.textBox4.TextChanged += new EventHandler(this.textBoxZoom_TextChanged);
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.KeyPreview = true;
            this.Text = "打印预览";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmPrintSalesPreview";
            this.Load += new EventHandler(this.frmPrintSalesPreview_Load);
            this.KeyDown += new KeyEventHandler(this.frmPrintSalesPreview_KeyDown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Example: 80 gives a zoom of 0.8; zero, negative or non-numeric text leaves the zoom as
        /// it is.
        /// </summary>
        private void textBoxZoom_TextChanged(object sender, EventArgs e)
        {
            // The zoom in percent.
            int zoom;
            if (int.TryParse(this.textBox4.Text, out zoom) && zoom > 0)
                this.printPreviewControl1.Zoom = zoom / 100.0;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void onAction11(object sender, EventArgs e)
        {
        }

        private void onAction12(object sender, EventArgs e)
        {
        }

        private void buttonRestore_Click(object sender, EventArgs e)
        {
            // Back to the settings saved.
            this.setupSettings();
            // Redraws with the reloaded settings; rewriting the margin boxes saved nothing,
            // because loading was set.
            this.printPreviewControl1.InvalidatePreview();
        }

        private void settingForm_Changed(object sender, EventArgs e)
        {
            // A settings form changed the settings: show them.
            this.setupSettings();
            // Settings are reloaded from Config, so only what the dialog has saved appears.
            this.printPreviewControl1.InvalidatePreview();
        }
    }
}
