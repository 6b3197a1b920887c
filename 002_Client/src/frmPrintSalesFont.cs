/*
 * Dialog for the fonts of the sales printout. Its reset action writes a default family, size and
 * style into five report text slots of a MyPrintSettingSales and then raises OnChanged. Loading
 * calls createFonts, and the close button only closes the form.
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
	public class frmPrintSalesFont : Form
	{

		/// <summary>
		/// 改变时的事件
		/// </summary>
		public event EventHandler OnChanged;
		/// <summary>
		/// Target of the reset; each of its report slots holds a family name, a size and an int
		/// style.
		/// </summary>
		private MyPrintSettingSales setting;
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label1;
        private Button button1;
        private Button button2;
        private Label label2;
        private Button button3;
        private Button button4;
        private Label label3;
        private Button button5;
        private Label label4;
        private Button button6;
        private Label label5;

        public frmPrintSalesFont()
		{
			InitializeComponent();

            
        }

        private void frmPrintSalesFont_Load(object a, EventArgs b)
        {
            createFonts();
        }

        private void createFonts()
        {
        }

        private void buttonClose_Click(object a, EventArgs b)
        {
            this.Close();
        }

        /// <summary>
        /// All slots take this form's own font family. Only the hospital name is larger and bold
        /// (22, style 1), while doctors, issue id, issue date and item text reset to 12 regular
        /// (style 0).
        /// </summary>
        private void buttonDefault_Click(object a, EventArgs b)
        {
            this.setting.ReportDoctors.FontFamily = this.Font.FontFamily.Name;
            this.setting.ReportDoctors.FontSize = 12;
            this.setting.ReportDoctors.FontStyle = 0;
            this.setting.ReportIssueId.FontFamily = this.Font.FontFamily.Name;
            this.setting.ReportIssueId.FontSize = 12;
            this.setting.ReportIssueId.FontStyle = 0;
            this.setting.ReportHospitalName.FontFamily = this.Font.FontFamily.Name;
            this.setting.ReportHospitalName.FontSize = 22;
            this.setting.ReportHospitalName.FontStyle = 1;
            this.setting.ReportIssueDate.FontFamily = this.Font.FontFamily.Name;
            this.setting.ReportIssueDate.FontSize = 12;
            this.setting.ReportIssueDate.FontStyle = 0;
            this.setting.ReportItem.FontFamily = this.Font.FontFamily.Name;
            this.setting.ReportItem.FontSize = 12;
            this.setting.ReportItem.FontStyle = 0;
            // Raised once after all five slots are written, and skipped when no handler is
            // attached.
            if (this.OnChanged != null)
            {
                this.OnChanged(this, new EventArgs());
            }
        }

        private void button1_Click(object a, EventArgs b)
        {
        }

        private void button2_Click(object a, EventArgs b)
        {
        }

        private void button3_Click(object a, EventArgs b)
        {
        }

        private void button4_Click(object a, EventArgs b)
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
        /// Creates and adds the controls in one layout batch and attaches only the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label1 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.label2 = new Label();
            this.button3 = new Button();
            this.button4 = new Button();
            this.label3 = new Label();
            this.button5 = new Button();
            this.label4 = new Label();
            this.button6 = new Button();
            this.label5 = new Label();
            this.SuspendLayout();
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.label5);
            this.Name = "frmPrintSalesFont";
            this.Load += new EventHandler(this.frmPrintSalesFont_Load);
            this.ResumeLayout(false);
        }
	}
}
