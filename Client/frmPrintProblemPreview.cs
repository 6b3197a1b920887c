/*
 * Print preview for a customer's support history. The constructor reads the patient's
 * MyPrintSettingProblem from the given MyService into placement. The PrintPage handler draws a
 * title, the shop name centred over the table area, the patient's name and id, then one block of
 * labelled rows per problem record, taking every font and the table position from those settings.
 * Load runs setupView then setupSettings and, when autoPrint is set, prints once and closes.
 * MosaicString is a standalone helper that hides the middle of a string.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using Entity;
using System.Drawing;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using IO = System.IO;
using System.Collections;
namespace Client
{
	/// <summary>
	/// PrintPreview 的说明。
	/// </summary>
	public class frmPrintProblemPreview : Form
	{

        private MyPrintSettingProblem placement;
        private bool autoPrint = false;
        /// <summary>
        /// Set to true by printDocument_PrintPage once a page has been drawn.
        /// </summary>
        private bool hasPrint = false;
        /// <summary>
        /// The first problem record of the next page; 0 again once the last page is drawn.
        /// </summary>
        private int nextProblem = 0;
        public bool HasPrinted
        {
            get
            {
                return this.hasPrint;
            }
            private set
            {
                this.hasPrint = value;
            }
        }
        public MyService Service;
        private PrintDocument printDocument;
        private IContainer components;
        private PrintPreviewControl printPreviewControl1;
        private GroupBox groupBox1;
        private Button button1;
        private Button button2;
        private ComboBox comboBox1;
        private GroupBox groupBox2;
        private ComboBox comboBox2;
        private GroupBox groupBox3;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label1;
        private Label label2;
        private TextBox textBox3;
        private TextBox textBox4;
        private Label label3;
        private Label label4;
        private GroupBox groupBox4;
        private Button button3;
        private Button button4;
        private Button button5;
        private Panel panel1;
        private Button button6;
        private Panel panel2;
        private ucPrintTagItem printTagItem1;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private Button button7;

        /// <summary>
        /// Initializes a new instance of the <see cref="frmPrintProblemPreview"/> class.
        /// </summary>
        /// <param name="service">Service.</param>
        /// <param name="autoPrint">If set to <c>true</c> auto print.</param>
        public frmPrintProblemPreview(MyService service, bool autoPrint = false)
        {
            //
            // Windows サポート
            // 
            InitializeComponent();

            // Settings are taken from the patient at construction, so service and service.Patient
            // must both be non-null or this line throws NullReferenceException.
            this.placement = service.Patient.PrintSettingProblem;

            this.Service = service;
            this.autoPrint = autoPrint;
        }

        #region "プライベート メソッド"

        /// <summary>
        /// set Item List
        /// </summary>
        /// <param name="alldispFlg">is Display Print Flg</param>
        private List<ucPrintTagItem> PageUc(bool alldispFlg = true)
        {
            return null;
        }

        private ArrayList getPrintData()
        {
            return null;
        }

        #endregion

        #region "イベント"
        /// <summary>
        /// View and settings are prepared before any printing; with autoPrint the dialog prints
        /// once and closes from within Load, so the caller gets no interactive preview.
        /// </summary>
        private void frmPrintProblemPreview_Load(object sender, EventArgs e)
        {
            setupView();
            setupSettings();

            if (this.autoPrint)
            {
                this.printPreviewControl1.Zoom = 0.65;
                // Called with null sender and args, so the print handler must not depend on
                // either.
                buttonPrint_Click(null, null);

                Close();
            }
        }

        private void frmPrintProblemPreview_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // The preview leaves its own controller on the document.
            this.printDocument.PrinterSettings.Copies = 1;
            this.printDocument.PrintController = new StandardPrintController();
            this.printDocument.Print();
        }
        #endregion

        /// <summary>
        /// Handles the PrintPage event.
        /// </summary>
        /// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {

            // Coordinates below are in the page Graphics' default units, hundredths of an inch
            // when printing.
            Graphics g = e.Graphics;

            // The title uses the service-info family and size but no style argument, so it is
            // always regular even when the body style is bold.
            Font font = new Font(this.placement.ReportServiceInfo.FontFamily, this.placement.ReportServiceInfo.FontSize);
            
            var title = "ユーザー対応履歴";
            SizeF titleSize = g.MeasureString(title, font);
            g.DrawString(title, font, Brushes.Black, new PointF(70.0f, 30.0f));
            // The underline is 2 units thick and placed 1 unit under the measured text box: for a
            // title 120 wide and 18 high it runs from (70, 49) to (190, 49).
            using (Pen pen = new Pen(Color.Black, 2.0f))
                g.DrawLine(pen, 70, 30 + titleSize.Height + 1, 70 + titleSize.Width, 30 + titleSize.Height + 1);

            // Top, Left and Width of this table setting anchor everything drawn from here down.
            var table = this.placement.ReportServiceInfoTable;
            int y = table.Top;

            font.Dispose();
            font = new Font(this.placement.ReportHospitalName.FontFamily, this.placement.ReportHospitalName.FontSize, (FontStyle)this.placement.ReportHospitalName.FontStyle);
            
            SizeF s = g.MeasureString(Service.CreaterShopName, font);

            // Horizontal centring uses integer halves: with Left 50, Width 700 and a name 200
            // wide, x = 50 + (350 - 100) = 300.
            g.DrawString(Service.CreaterShopName , font, Brushes.Black, new Point((table.Left + ((table.Width / 2 - (int)s.Width / 2))), y));

            font.Dispose();
            font = new Font(this.placement.ReportServiceInfo.FontFamily, this.placement.ReportServiceInfo.FontSize, (FontStyle)this.placement.ReportServiceInfo.FontStyle);
            
            // name, id
            y = y + 86;
            // After the 86 step the name sits 15 above y and the id 15 below. With Top 100, y is
            // 186, so the name is drawn at 171 and the id at 201, and y then moves to 226 for the
            // record blocks.
            g.DrawString(this.Service.Patient.PatientName, font, Brushes.Black, new Point(table.Left + 5, y - 15));
            g.DrawString(this.Service.PatientId, font, Brushes.Black, new Point(table.Left + 5, y + 15));
            y = y + 40;

            // line is a running vertical offset from y that grows 20 per drawn row; lineX indents
            // labels and col places values 65 units right of the table edge.
            int line = 20, lineX = 5, col = 65;

            // line is never reset between problems, so blocks stack down the page; a
            // phone-contact record uses four rows and pushes the next record 80 units lower. A
            // record that may not fit above the bottom margin (seven rows) starts the next page,
            // unless it is the page's first.
            foreach (ProblemModel item in Service.Problems.GetRange(this.nextProblem, Service.Problems.Count - this.nextProblem))
            {
                if (line > 20 && y + line + 140 > e.MarginBounds.Bottom)
                {
                    e.HasMorePages = true;
                    break;
                }
                this.nextProblem++;
                g.DrawString("[お問い合わせ日・時]", font, Brushes.Black, new Point(table.Left + lineX, y + line));
                g.DrawString(item.ProblemDateStr, font, Brushes.Black, new Point(table.Left + col, y + line));
                line = line + 20;

                g.DrawString("[ご連絡方法]", font, Brushes.Black, new Point(table.Left + lineX, y + line));
                g.DrawString(item.ContactMethodText, font, Brushes.Black, new Point(table.Left + col, y + line));
                line = line + 20;

                // At most one contact row group is drawn; a contact method other than Tel, Email
                // or Addr adds none.
                if (item.ContactMethod.Equals(IssueContactMethods.Tel))
                {
                    g.DrawString("[ご連絡先電話]", font, Brushes.Black, new Point(table.Left + lineX, y + line));
                    g.DrawString(this.MosaicString(item.Tel, 3, 4), font, Brushes.Black, new Point(table.Left + col, y + line));
                    line = line + 20;
                }
                else if (item.ContactMethod.Equals(IssueContactMethods.Email))
                {
                    g.DrawString("[ご連絡先Email]", font, Brushes.Black, new Point(table.Left + lineX, y + line));
                    g.DrawString(item.Email, font, Brushes.Black, new Point(table.Left + col, y + line));
                    line = line + 20;
                }
                else if (item.ContactMethod.Equals(IssueContactMethods.Addr))
                {
                    // The address group is drawn only when Postal has text. It then always takes
                    // four rows, postal code with Addr first and Addr2 to Addr4 below, even if
                    // those parts are empty.
                    if (!string.IsNullOrWhiteSpace(item.Postal))
                    {
                        g.DrawString("[ご連絡先住所]", font, Brushes.Black, new Point(table.Left + lineX, y + line));
                        g.DrawString(item.Postal + " " + item.Addr, font, Brushes.Black, new Point(table.Left + col, y + line));
                        line = line + 20;

                        g.DrawString(item.Addr2, font, Brushes.Black, new Point(table.Left + col, y + line));
                        line = line + 20;

                        g.DrawString(item.Addr3, font, Brushes.Black, new Point(table.Left + col, y + line));
                        line = line + 20;

                        g.DrawString(item.Addr4, font, Brushes.Black, new Point(table.Left + col, y + line));
                        line = line + 20;
                    }
                }

                g.DrawString("[備考]", font, Brushes.Black, new Point(table.Left + lineX, y + line));
                // The remark value starts 25 units further right than other values, at col + 25 =
                // 90.
                g.DrawString(item.Comment, font, Brushes.Black, new Point(table.Left + col + 25, y + line));
                line = line + 20;
            }
            if (!e.HasMorePages)
                this.nextProblem = 0;
            font.Dispose();

            hasPrint = true;
        }

        /// <summary>
        /// Shifts the center.
        /// </summary>
        /// <returns>The center.</returns>
        /// <param name="str">String.</param>
        /// <param name="preCount">Pre count.</param>
        /// <param name="endCount">End count.</param>
        public string MosaicString(string str, int preCount, int endCount)
        {
            // Keeps the first preCount and last endCount characters and writes one asterisk for
            // each character between them: "09012345678" with 3 and 4 gives "090****5678".
            string result = string.Empty;
            result += str.Substring(0, preCount);
            // When preCount + endCount exceeds the length, the loop adds nothing and the kept ends
            // overlap ("abc" with 2 and 2 gives "abbc"); a count longer than the string makes
            // Substring throw ArgumentOutOfRangeException.
            for (int i = 0; i < str.Length - (preCount + endCount); i++)
            {
                result += "*";
            }
            result += str.Substring((str.Length - endCount), endCount);
            return result;
        }

        private void onAction1(object sender, EventArgs e)
        {
        }

        private void onAction2(object sender, EventArgs e)
        {
        }

        private void onAction3(object sender, EventArgs e)
        {
        }

        private void onAction4(object sender, EventArgs e)
        {
        }

        private void onAction5(object sender, EventArgs e)
        {
        }

        private void onAction6(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The preview fills the window left of a column with the print, font and close buttons.
        /// </summary>
        private void setupView()
        {
            this.Text = "ユーザー対応履歴";
            this.ClientSize = new Size(800, 600);
            this.KeyPreview = true;
            foreach (Control c in this.Controls)
            {
                c.Visible = false;
            }
            this.printPreviewControl1.Visible = true;
            this.printPreviewControl1.Location = new Point(0, 0);
            this.printPreviewControl1.Size = new Size(680, 600);
            this.printPreviewControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Button[] buttons = { this.button1, this.button2, this.button7 };
            string[] texts = { "印刷", "フォント", "閉じる" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Visible = true;
                buttons[i].Text = texts[i];
                buttons[i].Location = new Point(690, 10 + i * 35);
                buttons[i].Size = new Size(100, 28);
                buttons[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
            }
            this.button1.Click += new EventHandler(this.buttonPrint_Click);
            this.button2.Click += delegate
            {
                using (var dialog = new frmPrintProblemFont(this.placement))
                {
                    dialog.OnChanged += delegate { this.printPreviewControl1.InvalidatePreview(); };
                    dialog.ShowDialog(this);
                }
            };
            this.button7.Click += delegate { this.Close(); };
        }

        /// <summary>
        /// Slots left unset take the defaults of frmPrintProblemFont, and the document is set up.
        /// </summary>
        private void setupSettings()
        {
            foreach (var font in new[] { this.placement.ReportDoctors, this.placement.ReportItem, this.placement.ReportServiceInfo, this.placement.ReportHospitalName, this.placement.ReportPatientName })
            {
                if (string.IsNullOrEmpty(font.FontFamily))
                {
                    font.FontFamily = this.Font.FontFamily.Name;
                    font.FontSize = font == this.placement.ReportHospitalName ? 22 : font == this.placement.ReportPatientName ? 20 : 12;
                    font.FontStyle = font.FontSize > 12 ? 1 : 0;
                }
            }
            if (this.placement.ReportServiceInfoTable.Width == 0)
            {
                this.placement.ReportServiceInfoTable.Top = 100;
                this.placement.ReportServiceInfoTable.Left = 50;
                this.placement.ReportServiceInfoTable.Width = 700;
            }
            this.printDocument = new PrintDocument { DocumentName = "Support " + this.Service.PatientId, PrintController = new StandardPrintController() };
            this.printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
            this.printPreviewControl1.Document = this.printDocument;
        }

        private void onAction7(object sender, EventArgs e)
        {
        }

        private void onAction8(object sender, EventArgs e)
        {
        }

        private void onAction9(object sender, EventArgs e)
        {
        }

        private void onAction10(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and adds every control inside one SuspendLayout/ResumeLayout(false) pair and
        /// attaches the Load and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.printPreviewControl1 = new PrintPreviewControl();
            this.groupBox1 = new GroupBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.comboBox1 = new ComboBox();
            this.groupBox2 = new GroupBox();
            this.comboBox2 = new ComboBox();
            this.groupBox3 = new GroupBox();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBox3 = new TextBox();
            this.textBox4 = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.groupBox4 = new GroupBox();
            this.button3 = new Button();
            this.button4 = new Button();
            this.button5 = new Button();
            this.panel1 = new Panel();
            this.button6 = new Button();
            this.panel2 = new Panel();
            this.printTagItem1 = new ucPrintTagItem();
            this.groupBox5 = new GroupBox();
            this.groupBox6 = new GroupBox();
            this.button7 = new Button();
            this.SuspendLayout();
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.printTagItem1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.button7);
            this.Name = "frmPrintProblemPreview";
            this.Load += new EventHandler(this.frmPrintProblemPreview_Load);
            this.KeyDown += new KeyEventHandler(this.frmPrintProblemPreview_KeyDown);
            this.ResumeLayout(false);
        }

        private void onAction11(object sender, EventArgs e)
        {
        }

        private void onAction12(object sender, EventArgs e)
        {
        }

        private void onAction13(object sender, EventArgs e)
        {
        }

        private void onAction14(object sender, EventArgs e)
        {
        }
    }
}
