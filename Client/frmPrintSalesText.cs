/*
 * Holds the settings for the text printed on sales and return receipts, and tells its owner about
 * changes through a single event. Loading runs BindingData. Each of the two print buttons saves the
 * settings and raises OnChanged with this form as the sender. An owner must subscribe to OnChanged
 * before the user can click to see the change at once.
 */
using Common;
using Entity;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
	public class frmPrintSalesText : Form
	{
		private MyPrintSettingSales settings;

		private IContainer components;

		private TextBoxEx textBoxEx1;

		private Button button1;

		private RichTextBox richTextBox1;

		private TextBoxEx textBoxEx2;

		private TextBoxEx textBoxEx3;

		private TextBoxEx textBoxEx4;

		private TextBoxEx textBoxEx5;

		private TextBoxEx textBoxEx6;

		private PictureBox pictureBox1;

		private Label label1;

		private Label label2;

		private Label label3;

		private NumericUpDown numericUpDown1;

		private NumericUpDown numericUpDown2;

		private Label label4;

		private Label label5;

		private Label label6;

		private Label label7;

		private TextBoxEx textBoxEx7;

		private Label label8;

		private CheckBox checkBox1;

		private TextBoxEx textBoxEx8;

		private TextBoxEx textBoxEx9;

		private TextBoxEx textBoxEx10;

		private TextBoxEx textBoxEx11;

		private TextBoxEx textBoxEx12;

		private TextBoxEx textBoxEx13;

		private TextBoxEx textBoxEx14;

		private TextBoxEx textBoxEx15;

		private TextBoxEx textBoxEx16;

		private TextBoxEx textBoxEx17;

		public frmPrintSalesText()
		{
			this.InitializeComponent();
		}

		public event EventHandler OnChanged;

		private void frmPrintSalesText_Load(object sender, EventArgs e)
		{
			this.BindingData();
		}

		private void BindingData()
		{
			this.settings = Config.Instance.LoadPrintSettingSales();
			for (int i = 0; i < 16; i++)
				this.TextBoxes()[i].Text = this.settings.Texts[i];
			this.textBoxEx17.Text = this.settings.LogoFile;
			this.richTextBox1.Text = this.settings.Note;
			this.checkBox1.Checked = this.settings.ShowLogo;
			this.numericUpDown1.Value = this.settings.LogoWidth;
			this.numericUpDown2.Value = this.settings.LogoHeight;
			this.pictureBox1.ImageLocation = this.settings.LogoFile;
			this.checkBox1_CheckedChanged(null, null);
		}

		private void btnPrintSale_Click(object sender, EventArgs e)
		{
			this.SaveData();
			// The null test skips raising the event when no handler is attached, since invoking a
			// null delegate would throw NullReferenceException.
			if (this.OnChanged != null)
			{
				// The EventArgs passed are null, so handlers must not read e.
				this.OnChanged(this, null);
			}
		}

		private void btnPrintReturnsale_Click(object sender, EventArgs e)
		{
			this.SaveData();
			// This raises exactly what the sale button raises, so a handler cannot tell which of
			// the two buttons was pressed.
			if (this.OnChanged != null)
			{
				this.OnChanged(this, null);
			}
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			this.numericUpDown1.Enabled = this.numericUpDown2.Enabled = this.textBoxEx17.Enabled = this.checkBox1.Checked;
		}

		/// <summary>
		/// The title, the lines under it and the lines at the foot, in print order.
		/// </summary>
		private TextBoxEx[] TextBoxes()
		{
			return new[] { this.textBoxEx1, this.textBoxEx2, this.textBoxEx3, this.textBoxEx4, this.textBoxEx5, this.textBoxEx6, this.textBoxEx7, this.textBoxEx8,
				this.textBoxEx9, this.textBoxEx10, this.textBoxEx11, this.textBoxEx12, this.textBoxEx13, this.textBoxEx14, this.textBoxEx15, this.textBoxEx16 };
		}

		/// <summary>
		/// Keeps the texts and the logo in the saved settings.
		/// </summary>
		private void SaveData()
		{
			for (int i = 0; i < 16; i++)
				this.settings.Texts[i] = this.TextBoxes()[i].Text;
			this.settings.LogoFile = this.textBoxEx17.Text;
			this.settings.Note = this.richTextBox1.Text;
			this.settings.ShowLogo = this.checkBox1.Checked;
			this.settings.LogoWidth = (int)this.numericUpDown1.Value;
			this.settings.LogoHeight = (int)this.numericUpDown2.Value;
			Config.Instance.SavePrintSettingSales(this.settings);
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose, not from the finalizer, and the
			// base form then frees its handle and child controls.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.textBoxEx1 = new TextBoxEx(); this.textBoxEx2 = new TextBoxEx(); this.textBoxEx3 = new TextBoxEx(); this.textBoxEx4 = new TextBoxEx();
			this.textBoxEx5 = new TextBoxEx(); this.textBoxEx6 = new TextBoxEx(); this.textBoxEx7 = new TextBoxEx(); this.textBoxEx8 = new TextBoxEx();
			this.textBoxEx9 = new TextBoxEx(); this.textBoxEx10 = new TextBoxEx(); this.textBoxEx11 = new TextBoxEx(); this.textBoxEx12 = new TextBoxEx();
			this.textBoxEx13 = new TextBoxEx(); this.textBoxEx14 = new TextBoxEx(); this.textBoxEx15 = new TextBoxEx(); this.textBoxEx16 = new TextBoxEx();
			this.textBoxEx17 = new TextBoxEx();
			this.richTextBox1 = new RichTextBox();
			this.pictureBox1 = new PictureBox();
			this.checkBox1 = new CheckBox();
			this.numericUpDown1 = new NumericUpDown();
			this.numericUpDown2 = new NumericUpDown();
			this.button1 = new Button();
			this.label1 = new Label(); this.label2 = new Label(); this.label3 = new Label(); this.label4 = new Label();
			this.label5 = new Label(); this.label6 = new Label(); this.label7 = new Label(); this.label8 = new Label();
			this.SuspendLayout();
			// Left column: the title and the eight lines under it; right column: the seven lines at the foot.
			var boxes = this.TextBoxes();
			for (int i = 0; i < 16; i++)
			{
				boxes[i].Name = "textBoxEx" + (i + 1);
				boxes[i].Location = new System.Drawing.Point(i < 9 ? 90 : 400, 16 + (i < 9 ? i : i - 9) * 30);
				boxes[i].Size = new System.Drawing.Size(200, 24);
				this.Controls.Add(boxes[i]);
			}
			System.Action<Label, string, int, int> caption = (label, text, left, top) =>
			{
				label.Text = text;
				label.Location = new System.Drawing.Point(left, top + 4);
				label.Size = new System.Drawing.Size(76, 20);
				this.Controls.Add(label);
			};
			caption(this.label1, "标题", 10, 16);
			caption(this.label2, "抬头", 10, 46);
			caption(this.label3, "页脚", 320, 16);
			caption(this.label4, "备注", 320, 232);
			caption(this.label5, "Logo宽", 10, 292);
			caption(this.label6, "Logo高", 10, 322);
			caption(this.label7, "Logo文件", 10, 352);
			caption(this.label8, "", 320, 292);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Location = new System.Drawing.Point(400, 232);
			this.richTextBox1.Size = new System.Drawing.Size(200, 50);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Text = "打印Logo";
			this.checkBox1.Location = new System.Drawing.Point(10, 270);
			this.checkBox1.Size = new System.Drawing.Size(100, 20);
			this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Maximum = 1000;
			this.numericUpDown1.Location = new System.Drawing.Point(90, 292);
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Maximum = 1000;
			this.numericUpDown2.Location = new System.Drawing.Point(90, 322);
			this.textBoxEx17.Name = "textBoxEx17";
			this.textBoxEx17.Location = new System.Drawing.Point(90, 352);
			this.textBoxEx17.Size = new System.Drawing.Size(200, 24);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Location = new System.Drawing.Point(400, 292);
			this.pictureBox1.Size = new System.Drawing.Size(200, 60);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
			this.button1.Name = "button1";
			this.button1.Text = "保存";
			this.button1.Location = new System.Drawing.Point(500, 360);
			this.button1.Size = new System.Drawing.Size(100, 30);
			this.button1.Click += new EventHandler(this.btnPrintSale_Click);
			this.Controls.AddRange(new Control[] { this.richTextBox1, this.checkBox1, this.numericUpDown1, this.numericUpDown2, this.textBoxEx17, this.pictureBox1, this.button1 });
			this.ClientSize = new System.Drawing.Size(620, 400);
			this.Name = "frmPrintSalesText";
			this.Text = "文字设置";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler(this.frmPrintSalesText_Load);
			this.ResumeLayout(false);
		}
	}
}
