/*
 * Builds the same maximized preview window as frmPrintServicePreview_new, with the same controls
 * in the same places, but around MyPrintServiceModel_QC and MyPrintSettingService_QC.
 * RefreshPreview and ReloadPreview both hand printModel to ppcPreview.Document, which is the
 * document the preview control displays. AttachEventHandlers joins the eight buttons, both combo
 * boxes' KeyDown and the form's Load and Resize to their handlers, and needs InitializeComponent
 * to have created the controls first.
 */
namespace Client
{
    using Common;
    using DataAgent;
    using Entity;
    using log4net;
    using Newtonsoft.Json;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    /// <summary>
    /// Keeps one service's QC ticket in printModel, which is both the ticket data and the
    /// PrintDocument that the preview shows and btnPaginatePrint_Click prints. setting carries the
    /// stub margins, HPOS and roll choices, loaded under SettingKey and edited live from the side
    /// controls. PrintDocument_PrintPage walks printLines with the printLine cursor across as many
    /// pages as the margins need.
    /// </summary>
    public class frmPrintServicePreview_QC_new : Form
    {
        /// <summary>
        /// Read only in the Load handler; when true, the form prints once and then closes itself.
        /// </summary>
        private bool autoPrint;
        /// <summary>
        /// RefreshPreview assigns this to PrintPreviewControl.Document, whose type is
        /// PrintDocument, so MyPrintServiceModel_QC must derive from PrintDocument.
        /// </summary>
        private MyPrintServiceModel_QC printModel;
        /// <summary>
        /// Dispose releases this container only when it is non-null, so disposal works whether or
        /// not one was created.
        /// </summary>
        private IContainer components;
        private Panel pnlMain;
        private PrintPreviewControl ppcPreview;
        private GroupBox grpPrintType;
        /// <summary>
        /// The DropDownList style allows only "No" (index 0) or "Yes" (index 1), with -1 before any
        /// pick.
        /// </summary>
        private ComboBox cboPrintHPOS;
        private Button btnPaginatePrint;
        private Button btnPrintingSettings;
        private GroupBox grpStub;
        private Label label21;
        /// <summary>
        /// The four margin boxes start as right-aligned "0.00" and accept any typed text, so they
        /// reach the code as strings that may not be numbers.
        /// </summary>
        private TextBox txtBottomRightMargin;
        private TextBox txtTopRightMargin;
        private Label label1;
        private Label label2;
        private TextBox txtBottomLeftMargin;
        private TextBox txtTopLeftMargin;
        private Label label6;
        private GroupBox grpSaveAndCancel;
        /// <summary>
        /// Labelled CLOSE; with ControlBox off, the title bar offers no close box of its own.
        /// </summary>
        private Button btnClosePrintFlow;
        private Button btnSaveAllSettings;
        private Button btnResetDefault;
        private GroupBox grpRoll;
        /// <summary>
        /// A DropDownList with "Roll 1" at index 0 and "Roll 2" at index 1.
        /// </summary>
        private ComboBox cboRollNumber;
        private GroupBox grpTestMode;
        private Button btnPrintDiagnostics;
        private Button btnSaveAllSettingsTestMode;
        private Button btnResetDefaultTestMode;

        /// <summary>
        /// Callers can read this after the form closes; only this class can set it.
        /// </summary>
        public bool HasPrinted { get; private set; }

        /// <summary>
        /// Config key of the in-use settings. The two test-mode buttons write to this key with
        /// "TestMode" appended, and the constructor never loads that entry.
        /// </summary>
        private const string SettingKey = "PrintSettingService_QC";
        private MyPrintSettingService_QC setting;
        /// <summary>
        /// Lines of the ticket for the current run. Null means the next PrintPage must rebuild them
        /// from printModel; BeginPrint, RefreshPreview and the last page all set it back to null.
        /// </summary>
        private List<string> printLines;
        /// <summary>
        /// Index of the next entry of printLines to draw; DrawSection advances it, which is how a
        /// second page resumes where the first stopped.
        /// </summary>
        private int printLine;
        /// <summary>
        /// Set while LoadSettings runs, so the TextChanged raised by its own writes into the margin
        /// boxes is ignored instead of being parsed back into setting and refreshing the preview
        /// mid-load.
        /// </summary>
        private bool loading;

        /// <summary>
        /// autoPrint is optional and is false when a caller passes only the service.
        /// </summary>
        public frmPrintServicePreview_QC_new(MyService service, bool autoPrint = false)
        {
            this.InitializeComponent();
            this.AttachEventHandlers();
            this.autoPrint = autoPrint;
            // A service without a customer gets an empty MyCustomer, so the customer fields below
            // read its defaults instead of dereferencing null.
            var customer = service.Customer ?? new MyCustomer();
            // Each problem becomes a DictionaryEntry of its problem's name, or its remark when
            // none is linked, with Amount as the value; each part likewise pairs the goods name or
            // remark with Count. A service without a target time gets an empty TargetTime.
            this.printModel = new MyPrintServiceModel_QC
            {
                DocumentName = "Service QC " + service.No,
                PrintController = new StandardPrintController(),
                Id = service.Id,
                Store = service.Store,
                No = service.No,
                CreateTime = service.CreateTime.ToString("yyyy-MM-dd HH:mm"),
                CustomerName = customer.Name,
                CustomerPhone = customer.Phone,
                QC_CarNo = customer.QC_CarNo,
                QC_Brand = service.RGoodsModel != null ? service.RGoodsModel.Name : "",
                QC_VIN = service.SN,
                TargetTime = service.TargetTime.HasValue ? service.TargetTime.Value.ToString("yyyy-MM-dd") : "",
                Remark = service.Remark,
                Problem = service.DetailsProblem.ConvertAll(p => new DictionaryEntry(p.Problem != null ? p.Problem.Name : p.Remark, p.Amount)),
                Parts = service.DetailsParts.ConvertAll(p => new DictionaryEntry(p.Goods != null ? p.Goods.GoodsName : p.Remark, p.Count)),
                DetailsProblem = service.DetailsProblem,
                DetailsParts = service.DetailsParts,
                Amount = service.Amount,
                FreeAmount = service.FreeAmount,
                User = service.Worker != null ? service.Worker.Name : ""
            };
            // Every run, preview or real print, starts from the first line because BeginPrint
            // discards lines left over from an earlier run that stopped partway.
            this.printModel.BeginPrint += (s, e) => this.printLines = null;
            this.printModel.PrintPage += new PrintPageEventHandler(this.PrintDocument_PrintPage);
            // setting must exist before LoadSettings on the next line copies it into the controls;
            // the second argument is a factory for a default MyPrintSettingService_QC.
            this.setting = Config.Load(SettingKey, () => new MyPrintSettingService_QC());
            this.LoadSettings();
            // These change handlers are attached only after LoadSettings, so filling the controls
            // from stored values during construction neither writes back into setting nor renders
            // the preview before Load.
            this.txtTopLeftMargin.TextChanged += new EventHandler(this.txtMargin_TextChanged);
            this.txtTopRightMargin.TextChanged += new EventHandler(this.txtMargin_TextChanged);
            this.txtBottomLeftMargin.TextChanged += new EventHandler(this.txtMargin_TextChanged);
            this.txtBottomRightMargin.TextChanged += new EventHandler(this.txtMargin_TextChanged);
            this.cboPrintHPOS.SelectedIndexChanged += new EventHandler(this.cboPrintHPOS_SelectedIndexChanged);
            this.cboRollNumber.SelectedIndexChanged += new EventHandler(this.cboRollNumber_SelectedIndexChanged);
        }

        /// <summary>
        /// Lists the PaperName of each paper size reported by the printer named in printModel's
        /// PrinterSettings, in reported order; empty when none are reported.
        /// </summary>
        public ArrayList GetPapersArray()
        {
            var papers = new ArrayList();
            foreach (PaperSize paper in this.printModel.PrinterSettings.PaperSizes)
            {
                papers.Add(paper.PaperName);
            }
            return papers;
        }

        /// <summary>
        /// Places the right-hand column before the first preview is rendered. With autoPrint, Print
        /// runs before Close, so HasPrinted is already true when the caller regains control, and
        /// Close is skipped if Print throws.
        /// </summary>
        private void frmPrintServicePreview_QC_new_Load(object sender, EventArgs e)
        {
            this.frmPrintServicePreview_QC_new_Resize(sender, e);
            this.RefreshPreview(sender, e);
            if (this.autoPrint)
            {
                this.btnPaginatePrint_Click(sender, e);
                this.Close();
            }
        }

        /// <summary>
        /// Shared by both combo boxes, so per-box behaviour must be told apart through sender.
        /// </summary>
        private void cbo_KeyDown(object sender, KeyEventArgs e)
        {
            // Page Down / Page Up page through the preview.
            if (e.KeyCode == Keys.PageDown)
            {
                this.ppcPreview.StartPage++;
            }
            else if (e.KeyCode == Keys.PageUp && this.ppcPreview.StartPage > 0)
            {
                this.ppcPreview.StartPage--;
            }
        }

        /// <summary>
        /// pnlMain and ppcPreview stretch with the form through their four-sided anchors; the group
        /// boxes keep the default top-left anchor, so this keeps them in a column at the right edge
        /// and the preview beside them.
        /// </summary>
        private void frmPrintServicePreview_QC_new_Resize(object sender, EventArgs e)
        {
            // Worked example: with a pnlMain client width of 1200, every group gets left 1200 -
            // 152 - 4 = 1044, and the preview at Left 8 gets width 1044 - 8 - 4 = 1032, leaving a
            // 4-pixel gap on both sides of the column.
            int left = this.pnlMain.ClientSize.Width - this.grpStub.Width - 4;
            foreach (Control group in new Control[] { this.grpStub, this.grpPrintType, this.grpRoll, this.grpSaveAndCancel, this.grpTestMode })
            {
                group.Left = left;
            }
            this.ppcPreview.Width = left - this.ppcPreview.Left - 4;
        }

        /// <summary>
        /// A line is drawn only if it fits wholly before location.Y + height. Example: if GetHeight
        /// returns 16, lineHeight is 18; with height 100, lines go at offsets 0, 18, 36, 54 and 72,
        /// the next would end at 108, so five are drawn and the rectangle is 90 high. A Height of 0
        /// means nothing fit.
        /// </summary>
        private Rectangle DrawSection(MyPrintSettingService_QC setting, Graphics graphics, Point location, int width, int height)
        {
            // Draws the ticket's lines from printLine on, as many as fit in the section.
            using (var font = new Font(this.Font.FontFamily, 10f))
            {
                float y = location.Y;
                float lineHeight = font.GetHeight(graphics) + 2;
                while (this.printLine < this.printLines.Count && y + lineHeight <= location.Y + height)
                {
                    graphics.DrawString(this.printLines[this.printLine], font, Brushes.Black, location.X, y);
                    this.printLine++;
                    y += lineHeight;
                }
                return new Rectangle(location.X, location.Y, width, (int)(y - location.Y));
            }
        }

        /// <summary>
        /// The ticket as printed lines.
        /// </summary>
        private List<string> TicketLines()
        {
            // Lines come in a fixed order, one entry per list item, and the store line is empty
            // when Store is null. Problem values print with two decimals (35 becomes 35.00), part
            // counts with 0.## (2 prints as x2, 1.5 as x1.5).
            var m = this.printModel;
            var lines = new List<string>();
            lines.Add(m.Store != null ? m.Store.Name : "");
            lines.Add("服务单号: " + m.No + "    日期: " + m.CreateTime);
            lines.Add("客户: " + m.CustomerName + "    电话: " + m.CustomerPhone);
            lines.Add("车牌: " + m.QC_CarNo + "    品牌: " + m.QC_Brand + "    VIN: " + m.QC_VIN);
            lines.Add("预计完成: " + m.TargetTime);
            lines.Add("故障:");
            foreach (DictionaryEntry item in m.Problem)
            {
                lines.Add("  " + item.Key + "  " + string.Format("{0:0.00}", item.Value));
            }
            lines.Add("配件:");
            foreach (DictionaryEntry item in m.Parts)
            {
                lines.Add("  " + item.Key + "  x" + string.Format("{0:0.##}", item.Value));
            }
            lines.Add("金额: " + new string(this.GetAmountChars((double)m.Amount)) + "    优惠: " + new string(this.GetAmountChars((double)m.FreeAmount)));
            lines.Add("备注: " + m.Remark);
            lines.Add("工程师: " + m.User);
            lines.Add("客户签名: ____________________");
            return lines;
        }

        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // A null list marks the first page of a run, so the lines are built once per run and
            // the cursor restarts at zero.
            if (this.printLines == null)
            {
                this.printLines = this.TicketLines();
                this.printLine = 0;
            }
            // The stub margins (inches) are added to the page's margins.
            int top = e.MarginBounds.Top + (int)(Math.Max(this.setting.TopLeftMargin, this.setting.TopRightMargin) * 100);
            int bottom = e.MarginBounds.Bottom - (int)(Math.Max(this.setting.BottomLeftMargin, this.setting.BottomRightMargin) * 100);
            var drawn = this.DrawSection(this.setting, e.Graphics, new Point(e.MarginBounds.Left, top), e.MarginBounds.Width, bottom - top);
            // Margins that leave no room for a line end the document; it would never end otherwise.
            e.HasMorePages = drawn.Height > 0 && this.printLine < this.printLines.Count;
            if (!e.HasMorePages)
            {
                this.printLines = null;
            }
        }

        /// <summary>
        /// Uses the current culture's decimal separator and exactly two decimals, e.g. 120.5
        /// becomes 120.50; TicketLines turns the array straight back into a string.
        /// </summary>
        private char[] GetAmountChars(double amount)
        {
            return amount.ToString("0.00").ToCharArray();
        }

        private void txtMargin_TextChanged(object sender, EventArgs e)
        {
            // A stub margin box changed.
            if (this.loading)
            {
                return;
            }
            // Every box is reparsed on any single change; a box holding text that does not parse,
            // such as an empty box mid-edit, keeps its last good value in setting while the box
            // shows the raw text.
            this.setting.TopLeftMargin = ParseMargin(this.txtTopLeftMargin.Text, this.setting.TopLeftMargin);
            this.setting.TopRightMargin = ParseMargin(this.txtTopRightMargin.Text, this.setting.TopRightMargin);
            this.setting.BottomLeftMargin = ParseMargin(this.txtBottomLeftMargin.Text, this.setting.BottomLeftMargin);
            this.setting.BottomRightMargin = ParseMargin(this.txtBottomRightMargin.Text, this.setting.BottomRightMargin);
            this.RefreshPreview(sender, e);
        }

        /// <summary>
        /// SelectedIndex -1 also yields false. The preview is not refreshed because no drawn line
        /// reads HPOS.
        /// </summary>
        private void cboPrintHPOS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The HPOS choice changed.
            this.setting.HPOS = this.cboPrintHPOS.SelectedIndex == 1;
        }

        /// <summary>
        /// The margin and combo edits live only in setting until this button or
        /// btnResetDefault_Click writes them under SettingKey.
        /// </summary>
        private void btnSaveAllSettings_Click(object sender, EventArgs e)
        {
            Config.Save(SettingKey, this.setting);
        }

        private void btnClosePrintFlow_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPaginatePrint_Click(object sender, EventArgs e)
        {
            // The preview leaves its own controller on the document.
            this.printModel.PrinterSettings.Copies = 1;
            this.printModel.PrintController = new StandardPrintController();
            // Print raises BeginPrint, so the lines are rebuilt and paginated with the current
            // margins.
            this.printModel.Print();
            this.HasPrinted = true;
        }

        /// <summary>
        /// The (object, EventArgs) signature fits EventHandler, so this can be hooked to any
        /// control's change event; every call points the preview at whatever printModel currently
        /// holds.
        /// </summary>
        private void RefreshPreview(object sender, EventArgs e)
        {
            this.printLines = null;
            this.ppcPreview.Document = this.printModel;
            // InvalidatePreview makes the control render the pages again, which runs BeginPrint
            // and PrintPage once more.
            this.ppcPreview.InvalidatePreview();
        }

        /// <summary>
        /// Parses with the current culture; text that fails, such as "abc" or an empty box, returns
        /// old, so a bad entry leaves the margin unchanged.
        /// </summary>
        private static decimal ParseMargin(string text, decimal old)
        {
            decimal value;
            return decimal.TryParse(text, out value) ? value : old;
        }

        /// <summary>
        /// Each += adds another delegate, so this must run exactly once and only after
        /// InitializeComponent; on null fields the first line throws NullReferenceException, and a
        /// second call would double every handler.
        /// </summary>
        private void AttachEventHandlers()
        {
            this.btnSaveAllSettings.Click += new EventHandler(this.btnSaveAllSettings_Click);
            this.btnClosePrintFlow.Click += new EventHandler(this.btnClosePrintFlow_Click);
            this.btnPaginatePrint.Click += new EventHandler(this.btnPaginatePrint_Click);
            this.btnPrintDiagnostics.Click += new EventHandler(this.btnPrintDiagnostics_Click);
            this.btnResetDefaultTestMode.Click += new EventHandler(this.btnResetDefaultTestMode_Click);
            this.btnSaveAllSettingsTestMode.Click += new EventHandler(this.btnSaveAllSettingsTestMode_Click);
            this.btnPrintingSettings.Click += new EventHandler(this.btnPrintingSettings_Click);
            this.btnResetDefault.Click += new EventHandler(this.btnResetDefault_Click);
            this.cboPrintHPOS.KeyDown += new KeyEventHandler(this.cbo_KeyDown);
            this.cboRollNumber.KeyDown += new KeyEventHandler(this.cbo_KeyDown);
            base.Load += new EventHandler(this.frmPrintServicePreview_QC_new_Load);
            base.Resize += new EventHandler(this.frmPrintServicePreview_QC_new_Resize);
        }

        /// <summary>
        /// Layout stays suspended while every Location and Size is set, and ResumeLayout(false)
        /// ends that without an immediate pass; only grpStub gets an explicit PerformLayout. The
        /// form starts maximized, centred and double-buffered.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new Panel();
            this.ppcPreview = new PrintPreviewControl();
            this.grpPrintType = new GroupBox();
            this.cboPrintHPOS = new ComboBox();
            this.btnPaginatePrint = new Button();
            this.btnPrintingSettings = new Button();
            this.grpStub = new GroupBox();
            this.label21 = new Label();
            this.txtBottomRightMargin = new TextBox();
            this.txtTopRightMargin = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtBottomLeftMargin = new TextBox();
            this.txtTopLeftMargin = new TextBox();
            this.label6 = new Label();
            this.grpSaveAndCancel = new GroupBox();
            this.btnClosePrintFlow = new Button();
            this.btnSaveAllSettings = new Button();
            this.btnResetDefault = new Button();
            this.grpRoll = new GroupBox();
            this.cboRollNumber = new ComboBox();
            this.grpTestMode = new GroupBox();
            this.btnPrintDiagnostics = new Button();
            this.btnSaveAllSettingsTestMode = new Button();
            this.btnResetDefaultTestMode = new Button();
            this.pnlMain.SuspendLayout();
            this.grpPrintType.SuspendLayout();
            this.grpStub.SuspendLayout();
            this.grpSaveAndCancel.SuspendLayout();
            this.grpRoll.SuspendLayout();
            this.grpTestMode.SuspendLayout();
            base.SuspendLayout();
            this.pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlMain.BorderStyle = BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.ppcPreview);
            this.pnlMain.Controls.Add(this.grpPrintType);
            this.pnlMain.Controls.Add(this.grpStub);
            this.pnlMain.Controls.Add(this.grpSaveAndCancel);
            this.pnlMain.Controls.Add(this.grpRoll);
            this.pnlMain.Controls.Add(this.grpTestMode);
            this.pnlMain.Location = new Point(-3, -1);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(649, 420);
            this.pnlMain.TabIndex = 0;
            this.ppcPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ppcPreview.AutoZoom = false;
            // Zoom is set to its Windows default: Mono starts it at 0, and a zero-size page cannot be previewed.
            this.ppcPreview.Zoom = 0.3;
            this.ppcPreview.Location = new Point(8, 8);
            this.ppcPreview.Name = "ppcPreview";
            this.ppcPreview.Size = new Size(575, 408);
            this.ppcPreview.TabIndex = 5;
            this.grpPrintType.Controls.Add(this.cboPrintHPOS);
            this.grpPrintType.Controls.Add(this.btnPaginatePrint);
            this.grpPrintType.Controls.Add(this.btnPrintingSettings);
            this.grpPrintType.Location = new Point(587, 122);
            this.grpPrintType.Name = "grpPrintType";
            this.grpPrintType.Size = new Size(152, 144);
            this.grpPrintType.TabIndex = 6;
            this.grpPrintType.TabStop = false;
            this.grpPrintType.Text = "&PRINT SETTINGS";
            this.cboPrintHPOS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPrintHPOS.FormattingEnabled = true;
            this.cboPrintHPOS.Items.AddRange(new object[] { "No", "Yes" });
            this.cboPrintHPOS.Location = new Point(59, 23);
            this.cboPrintHPOS.Name = "cboPrintHPOS";
            this.cboPrintHPOS.Size = new Size(59, 21);
            this.cboPrintHPOS.TabIndex = 256;
            this.btnPaginatePrint.Location = new Point(2, 98);
            this.btnPaginatePrint.Name = "btnPaginatePrint";
            this.btnPaginatePrint.Size = new Size(66, 29);
            this.btnPaginatePrint.TabIndex = 263;
            this.btnPaginatePrint.Text = "PAGINATE PRINT";
            this.btnPaginatePrint.UseVisualStyleBackColor = true;
            this.btnPrintingSettings.Location = new Point(70, 98);
            this.btnPrintingSettings.Name = "btnPrintingSettings";
            this.btnPrintingSettings.Size = new Size(66, 29);
            this.btnPrintingSettings.TabIndex = 271;
            this.btnPrintingSettings.Text = "PAPER SETTINGS";
            this.btnPrintingSettings.UseVisualStyleBackColor = true;
            this.grpStub.Controls.Add(this.label21);
            this.grpStub.Controls.Add(this.txtBottomRightMargin);
            this.grpStub.Controls.Add(this.txtTopRightMargin);
            this.grpStub.Controls.Add(this.label1);
            this.grpStub.Controls.Add(this.label2);
            this.grpStub.Controls.Add(this.txtBottomLeftMargin);
            this.grpStub.Controls.Add(this.txtTopLeftMargin);
            this.grpStub.Controls.Add(this.label6);
            this.grpStub.Location = new Point(587, 4);
            this.grpStub.Name = "grpStub";
            this.grpStub.Size = new Size(152, 116);
            this.grpStub.TabIndex = 492;
            this.grpStub.TabStop = false;
            this.grpStub.Text = "STUB";
            this.label21.AutoSize = true;
            this.label21.Location = new Point(128, 91);
            this.label21.Name = "label21";
            this.label21.Size = new Size(15, 13);
            this.label21.TabIndex = 600;
            this.label21.Text = "in";
            this.txtBottomRightMargin.Location = new Point(72, 88);
            this.txtBottomRightMargin.Name = "txtBottomRightMargin";
            this.txtBottomRightMargin.Size = new Size(54, 23);
            this.txtBottomRightMargin.TabIndex = 272;
            this.txtBottomRightMargin.Text = "0.00";
            this.txtBottomRightMargin.TextAlign = HorizontalAlignment.Right;
            this.txtTopRightMargin.Location = new Point(72, 48);
            this.txtTopRightMargin.Name = "txtTopRightMargin";
            this.txtTopRightMargin.Size = new Size(54, 23);
            this.txtTopRightMargin.TabIndex = 269;
            this.txtTopRightMargin.Text = "0.00";
            this.txtTopRightMargin.TextAlign = HorizontalAlignment.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 74);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 13);
            this.label1.TabIndex = 593;
            this.label1.Text = "BOTTOM ";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 34);
            this.label2.Name = "label2";
            this.label2.Size = new Size(25, 13);
            this.label2.TabIndex = 590;
            this.label2.Text = "TOP ";
            this.txtBottomLeftMargin.Location = new Point(12, 88);
            this.txtBottomLeftMargin.Name = "txtBottomLeftMargin";
            this.txtBottomLeftMargin.Size = new Size(54, 23);
            this.txtBottomLeftMargin.TabIndex = 271;
            this.txtBottomLeftMargin.Text = "0.00";
            this.txtBottomLeftMargin.TextAlign = HorizontalAlignment.Right;
            this.txtTopLeftMargin.Location = new Point(12, 48);
            this.txtTopLeftMargin.Name = "txtTopLeftMargin";
            this.txtTopLeftMargin.Size = new Size(54, 23);
            this.txtTopLeftMargin.TabIndex = 268;
            this.txtTopLeftMargin.Text = "0.00";
            this.txtTopLeftMargin.TextAlign = HorizontalAlignment.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(10, 20);
            this.label6.Name = "label6";
            this.label6.Size = new Size(64, 13);
            this.label6.TabIndex = 2829;
            this.label6.Text = "MARGINS";
            this.grpSaveAndCancel.Controls.Add(this.btnClosePrintFlow);
            this.grpSaveAndCancel.Controls.Add(this.btnSaveAllSettings);
            this.grpSaveAndCancel.Controls.Add(this.btnResetDefault);
            this.grpSaveAndCancel.Location = new Point(587, 276);
            this.grpSaveAndCancel.Name = "grpSaveAndCancel";
            this.grpSaveAndCancel.Size = new Size(152, 82);
            this.grpSaveAndCancel.TabIndex = 3;
            this.grpSaveAndCancel.TabStop = false;
            this.grpSaveAndCancel.Text = "&SAVE AND CANCEL";
            this.btnClosePrintFlow.Location = new Point(2, 16);
            this.btnClosePrintFlow.Name = "btnClosePrintFlow";
            this.btnClosePrintFlow.Size = new Size(66, 29);
            this.btnClosePrintFlow.TabIndex = 273;
            this.btnClosePrintFlow.Text = "CLOSE";
            this.btnClosePrintFlow.UseVisualStyleBackColor = true;
            this.btnSaveAllSettings.Location = new Point(70, 16);
            this.btnSaveAllSettings.Name = "btnSaveAllSettings";
            this.btnSaveAllSettings.Size = new Size(79, 29);
            this.btnSaveAllSettings.TabIndex = 267;
            this.btnSaveAllSettings.Text = "SAVE ALL SETTINGS";
            this.btnSaveAllSettings.UseVisualStyleBackColor = true;
            this.btnResetDefault.Location = new Point(2, 47);
            this.btnResetDefault.Name = "btnResetDefault";
            this.btnResetDefault.Size = new Size(66, 29);
            this.btnResetDefault.TabIndex = 239;
            this.btnResetDefault.Text = "RESET DEFAULT";
            this.btnResetDefault.UseVisualStyleBackColor = true;
            this.grpRoll.Controls.Add(this.cboRollNumber);
            this.grpRoll.Location = new Point(587, 222);
            this.grpRoll.Name = "grpRoll";
            this.grpRoll.Size = new Size(152, 47);
            this.grpRoll.TabIndex = 4;
            this.grpRoll.TabStop = false;
            this.grpRoll.Text = "ROLL";
            this.cboRollNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRollNumber.FormattingEnabled = true;
            this.cboRollNumber.Items.AddRange(new object[] { "Roll 1", "Roll 2" });
            this.cboRollNumber.Location = new Point(21, 17);
            this.cboRollNumber.Name = "cboRollNumber";
            this.cboRollNumber.Size = new Size(41, 21);
            this.cboRollNumber.TabIndex = 274;
            this.grpTestMode.Controls.Add(this.btnPrintDiagnostics);
            this.grpTestMode.Controls.Add(this.btnSaveAllSettingsTestMode);
            this.grpTestMode.Controls.Add(this.btnResetDefaultTestMode);
            this.grpTestMode.Location = new Point(589, 364);
            this.grpTestMode.Name = "grpTestMode";
            this.grpTestMode.Size = new Size(152, 80);
            this.grpTestMode.TabIndex = 5;
            this.grpTestMode.TabStop = false;
            this.grpTestMode.Text = "TEST MODE";
            this.btnPrintDiagnostics.Location = new Point(83, 16);
            this.btnPrintDiagnostics.Name = "btnPrintDiagnostics";
            this.btnPrintDiagnostics.Size = new Size(59, 40);
            this.btnPrintDiagnostics.TabIndex = 265;
            this.btnPrintDiagnostics.Text = "PRINT DIAGNOSTICS";
            this.btnPrintDiagnostics.UseVisualStyleBackColor = true;
            this.btnSaveAllSettingsTestMode.Location = new Point(2, 16);
            this.btnSaveAllSettingsTestMode.Name = "btnSaveAllSettingsTestMode";
            this.btnSaveAllSettingsTestMode.Size = new Size(79, 29);
            this.btnSaveAllSettingsTestMode.TabIndex = 268;
            this.btnSaveAllSettingsTestMode.Text = "SAVE ALL SETTINGS";
            this.btnSaveAllSettingsTestMode.UseVisualStyleBackColor = true;
            this.btnResetDefaultTestMode.Location = new Point(2, 47);
            this.btnResetDefaultTestMode.Name = "btnResetDefaultTestMode";
            this.btnResetDefaultTestMode.Size = new Size(66, 29);
            this.btnResetDefaultTestMode.TabIndex = 526;
            this.btnResetDefaultTestMode.Text = "RESET DEFAULT";
            this.btnResetDefaultTestMode.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF (6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(643, 416);
            base.ControlBox = false;
            base.Controls.Add(this.pnlMain);
            this.DoubleBuffered = true;
            base.Name = "frmPrintServicePreview_QC_new";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Print Service";
            base.WindowState = FormWindowState.Maximized;
            this.pnlMain.ResumeLayout(false);
            this.grpPrintType.ResumeLayout(false);
            this.grpStub.ResumeLayout(false);
            this.grpStub.PerformLayout();
            this.grpSaveAndCancel.ResumeLayout(false);
            this.grpRoll.ResumeLayout(false);
            this.grpTestMode.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Index 0 stores roll 1 and index 1 stores roll 2; with nothing selected (-1) the stored
        /// value is 0, which LoadSettings would show as Roll 1 because only 2 selects index 1.
        /// </summary>
        private void cboRollNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The roll changed.
            this.setting.RollNumber = this.cboRollNumber.SelectedIndex + 1;
        }

        private void OnSettingChanged4(object sender, EventArgs e)
        {
        }

        private void OnSettingChanged5(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// components is disposed only on an explicit Dispose (disposing true), never from the
        /// finalizer path; base.Dispose always runs to free the handle and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Margins are shown with two decimals, HPOS true picks index 1, and only RollNumber 2
        /// picks index 1. Called from the constructor before the change handlers exist and from
        /// btnResetDefault_Click after they do, which is where the loading flag matters.
        /// </summary>
        private void LoadSettings()
        {
            this.loading = true;
            this.txtTopLeftMargin.Text = this.setting.TopLeftMargin.ToString("0.00");
            this.txtTopRightMargin.Text = this.setting.TopRightMargin.ToString("0.00");
            this.txtBottomLeftMargin.Text = this.setting.BottomLeftMargin.ToString("0.00");
            this.txtBottomRightMargin.Text = this.setting.BottomRightMargin.ToString("0.00");
            this.cboPrintHPOS.SelectedIndex = this.setting.HPOS ? 1 : 0;
            this.cboRollNumber.SelectedIndex = this.setting.RollNumber == 2 ? 1 : 0;
            this.loading = false;
        }

        /// <summary>
        /// Makes the same assignment as RefreshPreview, so either one can serve as the handler that
        /// points the preview at printModel again.
        /// </summary>
        private void ReloadPreview(object sender, EventArgs e)
        {
            this.ppcPreview.Document = this.printModel;
        }

        /// <summary>
        /// The dialog edits printModel's page setup in place; the preview is rendered again only
        /// when the user confirms with OK.
        /// </summary>
        private void btnPrintingSettings_Click(object sender, EventArgs e)
        {
            using (var dialog = new PageSetupDialog { Document = this.printModel })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.RefreshPreview(sender, e);
                }
            }
        }

        /// <summary>
        /// Writes a default settings object to the test-mode entry only; the in-use setting, the
        /// controls and the preview stay as they were, unlike btnResetDefault_Click.
        /// </summary>
        private void btnResetDefaultTestMode_Click(object sender, EventArgs e)
        {
            Config.Save(SettingKey + "TestMode", new MyPrintSettingService_QC());
        }

        /// <summary>
        /// A fresh PrintDocument prints to the system default printer with default page settings,
        /// not to the printer chosen for printModel. The text wraps inside MarginBounds, and
        /// HasMorePages is never set, so exactly one page is printed.
        /// </summary>
        private void btnPrintDiagnostics_Click(object sender, EventArgs e)
        {
            // Prints one page with the printer and the settings in use.
            using (var document = new PrintDocument { DocumentName = "Print Diagnostics QC " + this.printModel.No, PrintController = new StandardPrintController() })
            {
                document.PrintPage += (s, p) =>
                {
                    using (var font = new Font(this.Font.FontFamily, 10f))
                    {
                        p.Graphics.DrawString("PRINT DIAGNOSTICS\n" + document.PrinterSettings.PrinterName + "\n" + JsonConvert.SerializeObject(this.setting), font, Brushes.Black, p.MarginBounds);
                    }
                };
                document.Print();
            }
        }

        /// <summary>
        /// Copies the in-use setting to the test-mode entry, leaving the main entry unchanged.
        /// </summary>
        private void btnSaveAllSettingsTestMode_Click(object sender, EventArgs e)
        {
            Config.Save(SettingKey + "TestMode", this.setting);
        }

        /// <summary>
        /// Order matters: the defaults are saved, then shown through LoadSettings, whose loading
        /// flag keeps the margin handlers from writing the box text back, and only then is the
        /// preview rendered with them.
        /// </summary>
        private void btnResetDefault_Click(object sender, EventArgs e)
        {
            this.setting = new MyPrintSettingService_QC();
            Config.Save(SettingKey, this.setting);
            this.LoadSettings();
            this.RefreshPreview(sender, e);
        }
    }
}
