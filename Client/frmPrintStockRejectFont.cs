/*
 * Six buttons set a font size of 8, 10, 12, 14, 16 or 18, and each one writes its number as text
 * into lblFontSize, so the label shows the most recent pick; each pick is saved in the stock reject
 * print setting and raises OnChanged. On Load the label shows the stored size, or "14" through the
 * 14 handler when none is stored.
 */
namespace Client
{
    using Entity;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class frmPrintStockRejectFont : Form
    {
        private MyPrintSettingStockReject printSetting;
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label1;
        private Button btnSize14;
        private Button btnSize18;
        private Label label2;
        private Button btnSize16;
        private Button btnSize12;
        private Label label3;
        private Button btnSize10;
        /// <summary>
        /// Holds the chosen size as text such as "14", so code that needs the number must parse it
        /// back. Int32.ToString on these small whole numbers yields plain digits with no
        /// separators.
        /// </summary>
        private Label lblFontSize;
        private Button btnSize8;
        private Label label4;

        public frmPrintStockRejectFont()
        {
            this.InitializeComponent();
            this.AttachEventHandlers();
        }

        private void frmPrintStockRejectFont_Load(object sender, EventArgs e)
        {
            // With no stored size, reuses the 14 click handler and passes Load's own sender and
            // args, so the starting value goes through the same path as a click.
            this.printSetting = Config.Instance.LoadPrintSettingStockReject();
            if (string.IsNullOrEmpty(this.printSetting.FontSize))
                this.btnSize14_Click(sender, e);
            else
                this.lblFontSize.Text = this.printSetting.FontSize;
            this.lblFontSize.TextChanged += new EventHandler(this.lblFontSize_TextChanged);
        }

        /// <summary>
        /// Hooks Load and the six size buttons. The button fields must already exist, and because
        /// each += adds a delegate, a second call would run every handler twice.
        /// </summary>
        private void AttachEventHandlers()
        {
            base.Load += new EventHandler(this.frmPrintStockRejectFont_Load);
            this.btnSize10.Click += new EventHandler(this.btnSize10_Click);
            this.btnSize8.Click += new EventHandler(this.btnSize8_Click);
            this.btnSize16.Click += new EventHandler(this.btnSize16_Click);
            this.btnSize12.Click += new EventHandler(this.btnSize12_Click);
            this.btnSize18.Click += new EventHandler(this.btnSize18_Click);
            this.btnSize14.Click += new EventHandler(this.btnSize14_Click);
        }

        private void lblFontSize_TextChanged(object sender, EventArgs e)
        {
            this.printSetting.FontSize = this.lblFontSize.Text;
            Config.Instance.SavePrintSettingStockReject(this.printSetting);
            if (this.OnChanged != null)
                this.OnChanged(this, null);
        }

        private void btnSize18_Click(object sender, EventArgs e)
        {
            this.lblFontSize.Text = 18.ToString();
        }

        private void btnSize16_Click(object sender, EventArgs e)
        {
            this.lblFontSize.Text = 16.ToString();
        }

        private void btnSize14_Click(object sender, EventArgs e)
        {
            this.lblFontSize.Text = 14.ToString();
        }

        private void btnSize12_Click(object sender, EventArgs e)
        {
            this.lblFontSize.Text = 12.ToString();
        }

        private void btnSize10_Click(object sender, EventArgs e)
        {
            this.lblFontSize.Text = 10.ToString();
        }

        private void btnSize8_Click(object sender, EventArgs e)
        {
            this.lblFontSize.Text = 8.ToString();
        }

        /// <summary>
        /// components is released only when disposing is true and the container exists;
        /// base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.flowLayoutPanel1 = new FlowLayoutPanel { Name = "flowLayoutPanel1", Location = new System.Drawing.Point(12, 40), Size = new System.Drawing.Size(300, 40) };
            this.label1 = new Label { Name = "label1", Text = "字号", Location = new System.Drawing.Point(12, 15), AutoSize = true };
            this.lblFontSize = new Label { Name = "lblFontSize", Location = new System.Drawing.Point(60, 15), AutoSize = true };
            this.btnSize8 = new Button { Name = "btnSize8", Text = "8", Width = 40 };
            this.btnSize10 = new Button { Name = "btnSize10", Text = "10", Width = 40 };
            this.btnSize12 = new Button { Name = "btnSize12", Text = "12", Width = 40 };
            this.btnSize14 = new Button { Name = "btnSize14", Text = "14", Width = 40 };
            this.btnSize16 = new Button { Name = "btnSize16", Text = "16", Width = 40 };
            this.btnSize18 = new Button { Name = "btnSize18", Text = "18", Width = 40 };
            this.flowLayoutPanel1.Controls.AddRange(new Control[] { this.btnSize8, this.btnSize10, this.btnSize12, this.btnSize14, this.btnSize16, this.btnSize18 });
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFontSize);
            this.Controls.Add(this.flowLayoutPanel1);
            this.ClientSize = new System.Drawing.Size(324, 90);
            this.Name = "frmPrintStockRejectFont";
            this.Text = "退料单打印字号";
        }

        /// <summary>
        /// An event with the standard EventHandler signature; it stays null until something
        /// subscribes, so raising it needs a null check.
        /// </summary>
        public event EventHandler OnChanged;
    }
}
