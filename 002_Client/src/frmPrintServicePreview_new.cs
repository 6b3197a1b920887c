/*
 * Builds a maximized print-preview window. A PrintPreviewControl fills the left of pnlMain, and a
 * column of group boxes to its right holds four stub margin boxes, a No/Yes HPOS choice with
 * paginate and paper-settings buttons, a roll picker, close/save/reset buttons and a test-mode
 * group. InitializeComponent creates and places every control. AttachEventHandlers then hooks the
 * buttons, both combo boxes' KeyDown and the form's Load and Resize to the handlers below, so it
 * depends on the controls already existing. Callers build the form from a MyService plus an
 * optional autoPrint flag, and can read HasPrinted and call GetPapersArray.
 */
namespace Client
{
    using BarcodeLib;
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

    public class frmPrintServicePreview_new : Form
    {
        private bool autoPrint;
        private MyPrintServiceModel printModel;
        /// <summary>
        /// Dispose releases this container only when it is non-null, so the form can be disposed
        /// whether or not a container was ever created.
        /// </summary>
        private IContainer components;
        private Panel pnlMain;
        private PrintPreviewControl ppcPreview;
        private GroupBox grpPrintType;
        /// <summary>
        /// The DropDownList style limits the choice to the two items "No" and "Yes", so
        /// SelectedIndex is 0, 1, or -1 while nothing is chosen.
        /// </summary>
        private ComboBox cboPrintHPOS;
        private Button btnPaginatePrint;
        private Button btnPrintingSettings;
        private GroupBox grpStub;
        private Label label21;
        /// <summary>
        /// The four stub margin boxes start as the right-aligned text "0.00" and accept free
        /// typing, so blanks or letters reach the code as strings just like numbers do.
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
        /// Labelled CLOSE; InitializeComponent turns ControlBox off, so the title bar shows no
        /// close, minimize or maximize box.
        /// </summary>
        private Button btnClosePrintFlow;
        private Button btnSaveAllSettings;
        private Button btnResetDefault;
        private GroupBox grpRoll;
        /// <summary>
        /// Also a DropDownList, with "Roll 1" at index 0 and "Roll 2" at index 1.
        /// </summary>
        private ComboBox cboRollNumber;
        private GroupBox grpTestMode;
        private Button btnPrintDiagnostics;
        private Button btnSaveAllSettingsTestMode;
        private Button btnResetDefaultTestMode;

        /// <summary>
        /// Readable by whoever opened the form; only this class can set it.
        /// </summary>
        public bool HasPrinted { get; private set; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmPrintServicePreview_new(MyService service, bool autoPrint = false)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ArrayList GetPapersArray()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void frmPrintServicePreview_new_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both combo boxes share this handler (see AttachEventHandlers), so any behaviour that
        /// differs per box has to come from the sender argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbo_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Runs on every size change. pnlMain and ppcPreview are anchored on all four sides and
        /// stretch on their own, while the group boxes keep the default top-left anchor and stay at
        /// their fixed offsets.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void frmPrintServicePreview_new_Resize(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Rectangle DrawSection(MyPrintSettingService setting, Graphics graphics, Point location, int width, int height)
        {
            return Rectangle.Empty;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private char[] GetAmountChars(double amount)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnResetDefault_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnClosePrintFlow_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPaginatePrint_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnResetDefaultTestMode_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPrintingSettings_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshPreview(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each += adds one more delegate, so this must run once per form and only after
        /// InitializeComponent has filled the fields; before that, the first line dereferences a
        /// null button and throws NullReferenceException. A second call would make every click run
        /// its handler twice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AttachEventHandlers()
        {
            this.btnPaginatePrint.Click += new EventHandler(this.btnPaginatePrint_Click);
            this.btnSaveAllSettingsTestMode.Click += new EventHandler(this.btnSaveAllSettingsTestMode_Click);
            this.btnPrintingSettings.Click += new EventHandler(this.btnPrintingSettings_Click);
            this.btnSaveAllSettings.Click += new EventHandler(this.btnSaveAllSettings_Click);
            this.btnPrintDiagnostics.Click += new EventHandler(this.btnPrintDiagnostics_Click);
            this.btnClosePrintFlow.Click += new EventHandler(this.btnClosePrintFlow_Click);
            this.btnResetDefaultTestMode.Click += new EventHandler(this.btnResetDefaultTestMode_Click);
            this.btnResetDefault.Click += new EventHandler(this.btnResetDefault_Click);
            this.cboPrintHPOS.KeyDown += new KeyEventHandler(this.cbo_KeyDown);
            this.cboRollNumber.KeyDown += new KeyEventHandler(this.cbo_KeyDown);
            base.Load += new EventHandler(this.frmPrintServicePreview_new_Load);
            base.Resize += new EventHandler(this.frmPrintServicePreview_new_Resize);
        }

        /// <summary>
        /// Layout is suspended on the panel, each group box and the form while the many Location
        /// and Size values are set, so they do not each trigger a relayout. ResumeLayout(false)
        /// lifts the suspension without forcing a pass, and only grpStub gets an explicit
        /// PerformLayout. The form opens maximized and double-buffered, which reduces flicker when
        /// the preview repaints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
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
            this.pnlMain.Size = new Size(0x289, 0x1a4);
            this.pnlMain.TabIndex = 0;
            this.ppcPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ppcPreview.AutoZoom = false;
            this.ppcPreview.Location = new Point(8, 8);
            this.ppcPreview.Name = "ppcPreview";
            this.ppcPreview.Size = new Size(0x23f, 0x198);
            this.ppcPreview.TabIndex = 5;
            this.grpPrintType.Controls.Add(this.cboPrintHPOS);
            this.grpPrintType.Controls.Add(this.btnPaginatePrint);
            this.grpPrintType.Controls.Add(this.btnPrintingSettings);
            this.grpPrintType.Location = new Point(0x24b, 0x7a);
            this.grpPrintType.Name = "grpPrintType";
            this.grpPrintType.Size = new Size(0x2a, 0x90);
            this.grpPrintType.TabIndex = 6;
            this.grpPrintType.TabStop = false;
            this.grpPrintType.Text = "&PRINT SETTINGS";
            this.cboPrintHPOS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPrintHPOS.FormattingEnabled = true;
            this.cboPrintHPOS.Items.AddRange(new object[] { "No", "Yes" });
            this.cboPrintHPOS.Location = new Point(0x3b, 0x17);
            this.cboPrintHPOS.Name = "cboPrintHPOS";
            this.cboPrintHPOS.Size = new Size(0x3b, 0x15);
            this.cboPrintHPOS.TabIndex = 0x100;
            this.btnPaginatePrint.Location = new Point(2, 0x62);
            this.btnPaginatePrint.Name = "btnPaginatePrint";
            this.btnPaginatePrint.Size = new Size(0x42, 0x1d);
            this.btnPaginatePrint.TabIndex = 0x107;
            this.btnPaginatePrint.Text = "PAGINATE PRINT";
            this.btnPaginatePrint.UseVisualStyleBackColor = true;
            this.btnPrintingSettings.Location = new Point(0x3b, 0x62);
            this.btnPrintingSettings.Name = "btnPrintingSettings";
            this.btnPrintingSettings.Size = new Size(0x42, 0x1d);
            this.btnPrintingSettings.TabIndex = 0x10f;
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
            this.grpStub.Location = new Point(0x24b, 4);
            this.grpStub.Name = "grpStub";
            this.grpStub.Size = new Size(0x2a, 0x6c);
            this.grpStub.TabIndex = 0x1ec;
            this.grpStub.TabStop = false;
            this.grpStub.Text = "STUB";
            this.label21.AutoSize = true;
            this.label21.Location = new Point(0x39, 0x5f);
            this.label21.Name = "label21";
            this.label21.Size = new Size(15, 13);
            this.label21.TabIndex = 0x258;
            this.label21.Text = "in";
            this.txtBottomRightMargin.Location = new Point(12, 0x5c);
            this.txtBottomRightMargin.Name = "txtBottomRightMargin";
            this.txtBottomRightMargin.Size = new Size(0x36, 0x17);
            this.txtBottomRightMargin.TabIndex = 0x110;
            this.txtBottomRightMargin.Text = "0.00";
            this.txtBottomRightMargin.TextAlign = HorizontalAlignment.Right;
            this.txtTopRightMargin.Location = new Point(12, 0x38);
            this.txtTopRightMargin.Name = "txtTopRightMargin";
            this.txtTopRightMargin.Size = new Size(0x36, 0x17);
            this.txtTopRightMargin.TabIndex = 0x10d;
            this.txtTopRightMargin.Text = "0.00";
            this.txtTopRightMargin.TextAlign = HorizontalAlignment.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 90);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x26, 13);
            this.label1.TabIndex = 0x251;
            this.label1.Text = "BOTTOM ";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 0x25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x19, 13);
            this.label2.TabIndex = 0x24e;
            this.label2.Text = "TOP ";
            this.txtBottomLeftMargin.Location = new Point(12, 0x4d);
            this.txtBottomLeftMargin.Name = "txtBottomLeftMargin";
            this.txtBottomLeftMargin.Size = new Size(0x36, 0x17);
            this.txtBottomLeftMargin.TabIndex = 0x10f;
            this.txtBottomLeftMargin.Text = "0.00";
            this.txtBottomLeftMargin.TextAlign = HorizontalAlignment.Right;
            this.txtTopLeftMargin.Location = new Point(12, 0x2f);
            this.txtTopLeftMargin.Name = "txtTopLeftMargin";
            this.txtTopLeftMargin.Size = new Size(0x36, 0x17);
            this.txtTopLeftMargin.TabIndex = 0x10c;
            this.txtTopLeftMargin.Text = "0.00";
            this.txtTopLeftMargin.TextAlign = HorizontalAlignment.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(10, 20);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x40, 13);
            this.label6.TabIndex = 590;
            this.label6.Text = "MARGINS";
            this.grpSaveAndCancel.Controls.Add(this.btnClosePrintFlow);
            this.grpSaveAndCancel.Controls.Add(this.btnSaveAllSettings);
            this.grpSaveAndCancel.Controls.Add(this.btnResetDefault);
            this.grpSaveAndCancel.Location = new Point(0x24b, 0x114);
            this.grpSaveAndCancel.Name = "grpSaveAndCancel";
            this.grpSaveAndCancel.Size = new Size(0x2a, 0x52);
            this.grpSaveAndCancel.TabIndex = 3;
            this.grpSaveAndCancel.TabStop = false;
            this.grpSaveAndCancel.Text = "&SAVE AND CANCEL";
            this.btnClosePrintFlow.Location = new Point(2, 0x10);
            this.btnClosePrintFlow.Name = "btnClosePrintFlow";
            this.btnClosePrintFlow.Size = new Size(0x42, 0x1d);
            this.btnClosePrintFlow.TabIndex = 0x111;
            this.btnClosePrintFlow.Text = "CLOSE";
            this.btnClosePrintFlow.UseVisualStyleBackColor = true;
            this.btnSaveAllSettings.Location = new Point(0x29, 0x10);
            this.btnSaveAllSettings.Name = "btnSaveAllSettings";
            this.btnSaveAllSettings.Size = new Size(0x4f, 0x1d);
            this.btnSaveAllSettings.TabIndex = 0x10b;
            this.btnSaveAllSettings.Text = "SAVE ALL SETTINGS";
            this.btnSaveAllSettings.UseVisualStyleBackColor = true;
            this.btnResetDefault.Location = new Point(2, 0x2f);
            this.btnResetDefault.Name = "btnResetDefault";
            this.btnResetDefault.Size = new Size(0x42, 0x1d);
            this.btnResetDefault.TabIndex = 270;
            this.btnResetDefault.Text = "RESET DEFAULT";
            this.btnResetDefault.UseVisualStyleBackColor = true;
            this.grpRoll.Controls.Add(this.cboRollNumber);
            this.grpRoll.Location = new Point(0x24b, 0xde);
            this.grpRoll.Name = "grpRoll";
            this.grpRoll.Size = new Size(0x2a, 0x2f);
            this.grpRoll.TabIndex = 4;
            this.grpRoll.TabStop = false;
            this.grpRoll.Text = "ROLL";
            this.cboRollNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRollNumber.FormattingEnabled = true;
            this.cboRollNumber.Items.AddRange(new object[] { "Roll 1", "Roll 2" });
            this.cboRollNumber.Location = new Point(0x15, 0x11);
            this.cboRollNumber.Name = "cboRollNumber";
            this.cboRollNumber.Size = new Size(0x29, 0x15);
            this.cboRollNumber.TabIndex = 0x112;
            this.grpTestMode.Controls.Add(this.btnPrintDiagnostics);
            this.grpTestMode.Controls.Add(this.btnSaveAllSettingsTestMode);
            this.grpTestMode.Controls.Add(this.btnResetDefaultTestMode);
            this.grpTestMode.Location = new Point(0x24d, 0x16c);
            this.grpTestMode.Name = "grpTestMode";
            this.grpTestMode.Size = new Size(0x2a, 60);
            this.grpTestMode.TabIndex = 5;
            this.grpTestMode.TabStop = false;
            this.grpTestMode.Text = "TEST MODE";
            this.btnPrintDiagnostics.Location = new Point(0x2a, 0x10);
            this.btnPrintDiagnostics.Name = "btnPrintDiagnostics";
            this.btnPrintDiagnostics.Size = new Size(0x3b, 40);
            this.btnPrintDiagnostics.TabIndex = 0x109;
            this.btnPrintDiagnostics.Text = "PRINT DIAGNOSTICS";
            this.btnPrintDiagnostics.UseVisualStyleBackColor = true;
            this.btnSaveAllSettingsTestMode.Location = new Point(2, -22);
            this.btnSaveAllSettingsTestMode.Name = "btnSaveAllSettingsTestMode";
            this.btnSaveAllSettingsTestMode.Size = new Size(0x4f, 0x1d);
            this.btnSaveAllSettingsTestMode.TabIndex = 0x10c;
            this.btnSaveAllSettingsTestMode.Text = "SAVE ALL SETTINGS";
            this.btnSaveAllSettingsTestMode.UseVisualStyleBackColor = true;
            this.btnResetDefaultTestMode.Location = new Point(2, 0x2f);
            this.btnResetDefaultTestMode.Name = "btnResetDefault";
            this.btnResetDefaultTestMode.Size = new Size(0x42, 0x1d);
            this.btnResetDefaultTestMode.TabIndex = 0x20e;
            this.btnResetDefaultTestMode.Text = "RESET DEFAULT";
            this.btnResetDefaultTestMode.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF (6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x283, 0x1a0);
            base.ControlBox = false;
            base.Controls.Add(this.pnlMain);
            this.DoubleBuffered = true;
            base.Name = "frmPrintServicePreview_new";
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
        /// disposing is true on an explicit Dispose call and false from the finalizer, when other
        /// managed objects may already be gone, so components is touched only in the first case.
        /// base.Dispose always runs so the window handle and child controls are released.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadSettings()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSettingChanged1(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSettingChanged2(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSettingChanged3(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSettingChanged4(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSettingChanged5(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSettingChanged6(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSaveAllSettingsTestMode_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnPrintDiagnostics_Click(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSaveAllSettings_Click(object sender, EventArgs e)
        {
        }
    }
}
