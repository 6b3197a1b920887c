/*
 * Print preview dialog for sales documents. The constructor stores the autoPrint flag and builds
 * the controls, and Load sets the preview zoom. The Space key and printAll both go through
 * buttonPrint_Click. printAll runs four print rounds and then closes the dialog when autoPrint is
 * set.
 */
using System;
using System.ComponentModel;
using System.Collections;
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
        private bool hasPrinted;
        private MyPrintSalesModel model;
        private IContainer components;
        private Panel panel1;
        private PrintPreviewControl printPreviewControl1;
        private GroupBox groupBox1;
        private ComboBox comboBox1;
        private Button button1;
        private Button button2;
        private GroupBox groupBox2;
        private Label label1;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label2;
        private Label label3;
        private TextBox textBox3;
        private TextBox textBox4;
        private Label label4;
        private GroupBox groupBox3;
        private Button button3;
        private Button button4;
        private Button button5;
        private GroupBox groupBox4;
        private ComboBox comboBox2;
        private GroupBox groupBox5;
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
                return true;
            }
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

            InitializeComponent();
        }

        /// <summary>
        /// Get area informations by configs
        /// </summary>
        /// <returns></returns>
        public ArrayList GetPapersArray()
        {
            return null;
        }

        /// <summary>
        /// Zoom 0.65 shows the preview pages at 65 percent of actual size.
        /// </summary>
        private void frmPrintSalesPreview_Load(object a, EventArgs b)
        {
            this.printPreviewControl1.Zoom = 0.65;
        }

        private void frmPrintSalesPreview_KeyDown(object a, KeyEventArgs b)
        {
            // Space prints through the same handler as the print button, passing null sender and
            // args.
            if (b.KeyCode == Keys.Space)
            {
                this.buttonPrint_Click(null, null);
            }
        }

        /// <summary>
        /// Four identical rounds, each resetting zoom to 0.65 before calling the print handler, run
        /// strictly in sequence; this handler's own arguments are ignored.
        /// </summary>
        private void printAll(object a, EventArgs b)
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

        private void printDocument_PrintPage(object a, System.Drawing.Printing.PrintPageEventArgs b)
        {
        }

        private void buttonPrint_Click(object a, EventArgs b)
        {
        }

        private void onAction1(object a, EventArgs b)
        {
        }

        private void onAction2(object a, EventArgs b)
        {
        }

        private void onAction3(object a, EventArgs b)
        {
        }

        private void onAction4(object a, EventArgs b)
        {
        }

        private void onAction5(object a, EventArgs b)
        {
        }

        private void setupView()
        {
        }

        private void setupSettings()
        {
        }

        private void onAction6(object a, EventArgs b)
        {
        }

        private void onAction7(object a, EventArgs b)
        {
        }

        private void onAction8(object a, EventArgs b)
        {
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
            this.Name = "frmPrintSalesPreview";
            this.Load += new EventHandler(this.frmPrintSalesPreview_Load);
            this.KeyDown += new KeyEventHandler(this.frmPrintSalesPreview_KeyDown);
            this.ResumeLayout(false);
        }

        private void onAction9(object a, EventArgs b)
        {
        }

        private void onAction10(object a, EventArgs b)
        {
        }

        private void onAction11(object a, EventArgs b)
        {
        }

        private void onAction12(object a, EventArgs b)
        {
        }

        private void onAction13(object a, EventArgs b)
        {
        }

        private void onAction14(object a, EventArgs b)
        {
        }
    }
}
