/*
 * Declares a print test form with four picture boxes, a text box, a numeric up-down, four labels
 * and a print button. It prints a test page with the text, the barcode of the number and the
 * number through System.Drawing.Printing; the barcode (Code 39) is drawn here.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Client
{
    public partial class frmPrintTest : Form
    {
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private Button bPrint;
        private TextBox textBox1;
        private PictureBox pictureBox4;
        private NumericUpDown numericUpDown1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;

        public frmPrintTest()
        {
            InitializeComponent();
            InitializePrint();
            this.bPrint.Click += new EventHandler(this.bPrint_Click);
            this.numericUpDown1.ValueChanged += new EventHandler(this.bView_Click);
            this.bView_Click(this, EventArgs.Empty);
        }

        private void bPrint_Click(object sender, EventArgs e)
        {
            this.printDocument.DocumentName = "打印测试 " + this.textBox1.Text;
            this.printDocument.Print();
        }

        /// <summary>
        /// Shows the barcode of the number.
        /// </summary>
        private void bView_Click(object sender, EventArgs e)
        {
            Image old = this.pictureBox1.Image;
            this.pictureBox1.Image = Barcode(this.numericUpDown1.Value.ToString("0"), this.pictureBox1.Width, this.pictureBox1.Height);
            if (old != null)
            {
                old.Dispose();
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
        /// The test page: the text, the barcode of the number, and the number under it.
        /// </summary>
        private void InitializePrint()
        {
            this.printDocument.PrintController = new StandardPrintController();
            this.printDocument.PrintPage += delegate (object sender, PrintPageEventArgs e)
            {
                string number = this.numericUpDown1.Value.ToString("0");
                int x = e.MarginBounds.Left;
                int y = e.MarginBounds.Top;
                using (Font font = new Font("WenQuanYi Micro Hei", 14))
                using (Image barcode = Barcode(number, 320, 80))
                {
                    e.Graphics.DrawString(this.textBox1.Text, font, Brushes.Black, x, y);
                    // Under Mono text lands about 1.39 times further from the page corner than
                    // pictures, so the barcode leaves room below the text either way.
                    e.Graphics.DrawImage(barcode, x, y + 80, 320, 80);
                    e.Graphics.DrawString(number, font, Brushes.Black, x, y + 165);
                }
                e.HasMorePages = false;
            };
        }

        /// <summary>
        /// Code 39 patterns of the digits and of the start/stop sign '*': nine elements, bar and
        /// space in turn, 1 for a wide one.
        /// </summary>
        private static readonly string[] Code39 = { "000110100", "100100001", "001100001", "101100000", "000110001",
            "100110000", "001110000", "000100101", "100100100", "001100100", "010010100" };

        private static Bitmap Barcode(string digits, int width, int height)
        {
            string code = "*" + digits + "*";
            int module = Math.Max(1, width / (code.Length * 16));
            Bitmap image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                int x = 0;
                foreach (char c in code)
                {
                    string pattern = Code39[c == '*' ? 10 : c - '0'];
                    for (int i = 0; i < pattern.Length; i++)
                    {
                        int w = (pattern[i] == '1' ? 3 : 1) * module;
                        if (i % 2 == 0)
                        {
                            g.FillRectangle(Brushes.Black, x, 0, w, height);
                        }
                        x += w;
                    }
                    x += module;
                }
            }
            return image;
        }
    }
}
