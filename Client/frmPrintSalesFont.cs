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

        private void frmPrintSalesFont_Load(object sender, EventArgs e)
        {
            this.setting = Config.Instance.LoadPrintSettingSales();
            createFonts();
        }

        private void createFonts()
        {
            // Each button shows its slot's font.
            Func<MyPrintSettingFont, string> show = f => f.FontFamily + ", " + f.FontSize + (f.FontStyle == 1 ? ", 粗体" : "");
            this.button1.Text = show(this.setting.ReportHospitalName);
            this.button2.Text = show(this.setting.ReportIssueId);
            this.button3.Text = show(this.setting.ReportIssueDate);
            this.button4.Text = show(this.setting.ReportDoctors);
            this.label5.Text = "明细: " + show(this.setting.ReportItem);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// All slots take this form's own font family. Only the hospital name is larger and bold
        /// (22, style 1), while doctors, issue id, issue date and item text reset to 12 regular
        /// (style 0).
        /// </summary>
        private void buttonDefault_Click(object sender, EventArgs e)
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
            Config.Instance.SavePrintSettingSales(this.setting);
            this.createFonts();
            // Raised once after all five slots are written, and skipped when no handler is
            // attached.
            if (this.OnChanged != null)
            {
                this.OnChanged(this, new EventArgs());
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.pickFont(this.setting.ReportHospitalName);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.pickFont(this.setting.ReportIssueId);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.pickFont(this.setting.ReportIssueDate);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.pickFont(this.setting.ReportDoctors);
        }

        /// <summary>
        /// A font chosen for one slot is saved at once and raises OnChanged.
        /// </summary>
        private void pickFont(MyPrintSettingFont slot)
        {
            using (var dialog = new FontDialog { Font = new Font(slot.FontFamily ?? this.Font.FontFamily.Name, slot.FontSize > 0 ? slot.FontSize : 10, (FontStyle)slot.FontStyle) })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                slot.FontFamily = dialog.Font.FontFamily.Name;
                slot.FontSize = (int)dialog.Font.Size;
                slot.FontStyle = (int)dialog.Font.Style;
            }
            Config.Instance.SavePrintSettingSales(this.setting);
            this.createFonts();
            if (this.OnChanged != null)
            {
                this.OnChanged(this, new EventArgs());
            }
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
            // One row a slot: its name and the button that shows and changes its font.
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Padding = new Padding(8);
            int i = 0;
            foreach (var pair in new[] { Tuple.Create(this.label1, this.button1, "标题", (EventHandler)this.button1_Click), Tuple.Create(this.label2, this.button2, "单号", (EventHandler)this.button2_Click),
                Tuple.Create(this.label3, this.button3, "日期", (EventHandler)this.button3_Click), Tuple.Create(this.label4, this.button4, "人员", (EventHandler)this.button4_Click) })
            {
                i++;
                pair.Item1.Name = "label" + i;
                pair.Item1.Text = pair.Item3;
                pair.Item1.Size = new Size(60, 30);
                pair.Item1.TextAlign = ContentAlignment.MiddleLeft;
                pair.Item2.Name = "button" + i;
                pair.Item2.Size = new Size(220, 30);
                pair.Item2.Click += pair.Item4;
                this.flowLayoutPanel1.Controls.Add(pair.Item1);
                this.flowLayoutPanel1.Controls.Add(pair.Item2);
                this.flowLayoutPanel1.SetFlowBreak(pair.Item2, true);
            }
            this.label5.Name = "label5";
            this.label5.Size = new Size(290, 30);
            this.flowLayoutPanel1.Controls.Add(this.label5);
            this.flowLayoutPanel1.SetFlowBreak(this.label5, true);
            this.button5.Name = "button5";
            this.button5.Text = "默认";
            this.button5.Size = new Size(100, 30);
            this.button5.Click += new EventHandler(this.buttonDefault_Click);
            this.button6.Name = "button6";
            this.button6.Text = "关闭";
            this.button6.Size = new Size(100, 30);
            this.button6.Click += new EventHandler(this.buttonClose_Click);
            this.flowLayoutPanel1.Controls.Add(this.button5);
            this.flowLayoutPanel1.Controls.Add(this.button6);
            this.ClientSize = new Size(320, 250);
            this.Text = "字体设置";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmPrintSalesFont";
            this.Load += new EventHandler(this.frmPrintSalesFont_Load);
            this.ResumeLayout(false);
        }
	}
}
