/*
 * Six buttons set a font size of 8, 10, 12, 14, 16 or 18, and each one writes its number as text
 * into lblFontSize, so the label shows the most recent pick. On Load the form calls the 14 handler
 * directly, so the label reads "14" before any click. That start-up value appears only if
 * AttachEventHandlers has hooked Load before the form is shown. The form also declares an
 * OnChanged event and a MyPrintSettingStockReject field.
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmPrintStockRejectFont()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void frmPrintStockRejectFont_Load(object sender, EventArgs e)
        {
            // Reuses the 14 click handler and passes Load's own sender and args, so the starting
            // value goes through the same path as a click.
            this.btnSize14_Click(sender, e);
        }

        /// <summary>
        /// Hooks Load and the six size buttons. The button fields must already exist, and because
        /// each += adds a delegate, a second call would run every handler twice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSize18_Click(object sender, EventArgs e)
        {
            this.lblFontSize.Text = 18.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSize16_Click(object sender, EventArgs e)
        {
            this.lblFontSize.Text = 16.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSize14_Click(object sender, EventArgs e)
        {
            this.lblFontSize.Text = 14.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSize12_Click(object sender, EventArgs e)
        {
            this.lblFontSize.Text = 12.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSize10_Click(object sender, EventArgs e)
        {
            this.lblFontSize.Text = 10.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSize8_Click(object sender, EventArgs e)
        {
            this.lblFontSize.Text = 8.ToString();
        }

        /// <summary>
        /// components is released only when disposing is true and the container exists;
        /// base.Dispose always runs.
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
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// An event with the standard EventHandler signature; it stays null until something
        /// subscribes, so raising it needs a null check.
        /// </summary>
        public event EventHandler OnChanged;
    }
}
