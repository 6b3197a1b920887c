/*
 * Shows a print preview of a stock document and lets the user page through it. The first,
 * previous, next and last buttons move PrintPreview.StartPage within the range from 0 to
 * GetPages() minus 1, and each move calls Render. The zoom and copies boxes accept digits only.
 * Setting controls share DataChange_Changed, which the IsUpdating flag can mute.
 */
using DataAgent;
using Entity;
using System;
using System.Collections;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Client
{
    public partial class frmPrintStockPreview : Form
    {
        /// <summary>
        /// Only the form itself can set this; callers can read it after the form closes.
        /// </summary>
        public bool HasPrinted { get; private set; }

        /// <summary>
        /// While true, DataChange_Changed returns at once, so code that fills controls in bulk does
        /// not trigger a repaint for each control.
        /// </summary>
        bool IsUpdating = false;

        MyPrintStockModel mDocument;

        private System.ComponentModel.IContainer components;
        private Panel PnlPreview;
        private PrintPreviewControl PrintPreview;
        private GroupBox GroupBox1;
        private ComboBox ComboBox1;
        private Button Button1;
        private Button Button2;
        private GroupBox GroupBox2;
        private Label Label1;
        private TextBox TextBox1;
        private TextBox TextBox2;
        private Label Label2;
        private Label Label3;
        private TextBox TextBox3;
        private TextBox TextBox4;
        private Label Label4;
        private GroupBox GroupBox3;
        private Button Button3;
        private Button Button4;
        private Button Button5;
        private GroupBox GroupBox4;
        private ComboBox ComboBox2;
        private GroupBox GroupBox5;
        private Button Button6;
        private Button Button7;
        private Button Button8;
        private Button Button9;

        public frmPrintStockPreview(MyStock entry, bool autoPrint = false)
        {
            InitializeComponent();
            Open(entry, autoPrint);
        }

        public ArrayList GetPapersArray()
        {


            return null;
        }

        /// <summary>
        /// Any key whose character lies outside '0' to '9' is discarded, except Backspace.
        /// </summary>
        private void TxtZoom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digits-only rule as the zoom box.
        /// </summary>
        private void TxtCopies_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        private void BtnFirst_Click(object sender, EventArgs e)
        {
            PrintPreview.StartPage = 0;
            Render();
        }

        /// <summary>
        /// The guard keeps StartPage from going below 0; on the first page the click does nothing.
        /// </summary>
        private void BtnPrevious_Click(object sender, EventArgs e)
        {
            if (PrintPreview.StartPage > 0)
            {
                PrintPreview.StartPage--;
                Render();
            }
        }

        /// <summary>
        /// With 5 pages the last index is 4; at StartPage 4 the test 4 &lt; 4 fails, so the click
        /// does nothing.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (PrintPreview.StartPage < GetPages() - 1)
            {
                PrintPreview.StartPage++;
                Render();
            }
        }

        private void BtnLast_Click(object sender, EventArgs e)
        {
            PrintPreview.StartPage = GetPages() - 1;
            Render();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Process

        /// <summary>
        /// The layout setting is read before rendering, so the render uses the current layout.
        /// </summary>
        private void CheckView()
        {
            GetLayoutSetting();
            Render();
        }

        /// <summary>
        /// Shared by the setting controls; the paper is refreshed before Edit runs.
        /// </summary>
        private void DataChange_Changed(object sender, EventArgs e)
        {
            if (IsUpdating == true)
                return;

            RefreshPaper();
            Edit();
        }
        #endregion
    }
}
