/*
 * Dialog for the fonts of the support-history printout. Its reset action writes a default family,
 * size and style into five report text slots of a MyPrintSettingProblem, then raises OnChanged so
 * a listener can react to the new values. Loading the form calls createFonts, and the close button
 * only closes the form.
 */
using Common;
using Entity;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Client
{
	/// <summary>
	/// 打印标签设置界面
	/// </summary>
	public class frmPrintProblemFont : Form
	{

		/// <summary>
		/// 改变时的事件
		/// </summary>
		public event EventHandler OnChanged;

        /// <summary>
        /// Target of the reset; each of its report slots holds a family name, a size and a style
        /// stored as an int.
        /// </summary>
        private MyPrintSettingProblem setting;
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button button1;
        private Label label1;
        private Button button2;

		public frmPrintProblemFont()
		{
			InitializeComponent();
            
        }

        /// <summary>
        /// Opens the dialog on the settings it edits.
        /// </summary>
        public frmPrintProblemFont(MyPrintSettingProblem setting) : this()
        {
            this.setting = setting;
        }

        private void frmPrintProblemFont_Load(object a, EventArgs b)
        {
            createFonts();
        }

        /// <summary>
        /// 填充字体项
        /// </summary>
        private void createFonts()
        {
            this.flowLayoutPanel1.Controls.Clear();
            if (this.setting == null)
            {
                return;
            }
            var slots = new[] { "ReportHospitalName", "ReportPatientName", "ReportServiceInfo", "ReportItem", "ReportDoctors" };
            foreach (string slot in slots)
            {
                var font = (MyPrintSettingFont)typeof(MyPrintSettingProblem).GetProperty(slot).GetValue(this.setting, null);
                this.flowLayoutPanel1.Controls.Add(new Label { AutoSize = true, Name = "lbl" + slot, Text = slot + ": " + font.FontFamily + " " + font.FontSize + " " + (FontStyle)font.FontStyle });
            }
        }

        private void buttonClose_Click(object a, EventArgs b)
        {
            this.Close();
        }

        /// <summary>
        /// Every slot takes the family of this form's own Font. The two heading slots get larger
        /// bold text (hospital name 22, patient name 20, style 1) and the rest get 12 regular
        /// (style 0), using the int values of System.Drawing.FontStyle that the preview casts back.
        /// </summary>
        private void buttonDefault_Click(object a, EventArgs b)
        {
            this.setting.ReportDoctors.FontFamily = this.Font.FontFamily.Name;
            this.setting.ReportDoctors.FontSize = 12;
            this.setting.ReportDoctors.FontStyle = 0;
            this.setting.ReportHospitalName.FontFamily = this.Font.FontFamily.Name;
            this.setting.ReportHospitalName.FontSize = 22;
            this.setting.ReportHospitalName.FontStyle = 1;
            this.setting.ReportItem.FontFamily = this.Font.FontFamily.Name;
            this.setting.ReportItem.FontSize = 12;
            this.setting.ReportItem.FontStyle = 0;
            this.setting.ReportPatientName.FontFamily = this.Font.FontFamily.Name;
            this.setting.ReportPatientName.FontSize = 20;
            this.setting.ReportPatientName.FontStyle = 1;
            this.setting.ReportServiceInfo.FontFamily = this.Font.FontFamily.Name;
            this.setting.ReportServiceInfo.FontSize = 12;
            this.setting.ReportServiceInfo.FontStyle = 0;
            // Raised once, after all five slots are written, so a subscriber never sees a partial
            // reset; the null check skips the call when nobody has subscribed.
            if (this.OnChanged != null)
            {
                this.OnChanged(this, new EventArgs());
            }
            createFonts();
        }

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
            this.components = new Container();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.button1 = new Button();
            this.label1 = new Label();
            this.button2 = new Button();
            this.SuspendLayout();
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new Point(12, 32);
            this.flowLayoutPanel1.Size = new Size(360, 130);
            this.button1.Name = "button1";
            this.button1.Location = new Point(216, 170);
            this.button1.Size = new Size(75, 25);
            this.button1.Text = "默认";
            this.button1.Click += new EventHandler(this.buttonDefault_Click);
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 10);
            this.label1.Text = "字体";
            this.button2.Name = "button2";
            this.button2.Location = new Point(297, 170);
            this.button2.Size = new Size(75, 25);
            this.button2.Text = "关闭";
            this.button2.Click += new EventHandler(this.buttonClose_Click);
            this.ClientSize = new Size(384, 205);
            this.Text = "打印字体";
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Name = "frmPrintProblemFont";
            this.Load += new EventHandler(this.frmPrintProblemFont_Load);
            this.ResumeLayout(false);
        }
	}
}
