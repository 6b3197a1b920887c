/*
 * Declares a print test form with four picture boxes, a text box, a numeric up-down, four labels
 * and a print button. It uses System.Drawing.Printing for printing and BarcodeLib for barcodes.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using BarcodeLib;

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
        }

        private void bPrint_Click(object sender, EventArgs e)
        {
        }

        private void bView_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializePrint()
        {
        }
    }
}
