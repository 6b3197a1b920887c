/*
 * A small notice window with a draggable header and a text area whose text is set through
 * FormText. Pressing the mouse on the header label starts a system move of the whole window.
 * MouseIn and MouseOut show or collapse a 28-pixel strip above the text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Client
{
	public class frmNoBorderForm : Form
	{
		public const int WM_SYSCOMMAND = 274;

		public const int SC_MOVE = 61456;

		public const int HTCAPTION = 2;

		private IContainer components = null;

		private Panel panel1;

		private Panel panel3;

		private Panel panel6;

		private Label lblText;

		private Label pnl7;

		private Panel panel2;

		[DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
		public static extern bool ReleaseCapture();

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

		public frmNoBorderForm()
		{
			this.InitializeComponent();
			this.pnl7.MouseDown += new MouseEventHandler(this.pnl7_MouseDown);
			this.pnl7.MouseMove += new MouseEventHandler(this.pnl7_MouseMove);
			this.pnl7.MouseUp += (s, e) => this.dragFrom = null;
			this.lblText.MouseEnter += new EventHandler(this.Control_MouseChanged);
			this.lblText.MouseLeave += new EventHandler(this.Control_MouseChanged);
			// The designer gives the strip a height of 28, so the constructor collapses it and the
			// strip starts hidden.
			this.panel6.Height = 0;
		}

		private void pnl7_MouseDown(object sender, MouseEventArgs e)
		{
			// Capture is released first so that the system move loop can take over the mouse.
			try
			{
				ReleaseCapture();
				SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
			}
			catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
			{
				// No user32 (Mono on Linux): the header drags the window itself.
				this.dragFrom = e.Location;
			}
		}

		private Point? dragFrom;

		private void pnl7_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.dragFrom != null && e.Button == MouseButtons.Left)
				this.Location = new Point(this.Left + e.X - this.dragFrom.Value.X, this.Top + e.Y - this.dragFrom.Value.Y);
		}

        /// <summary>
        /// The shown text lives in lblText, separate from the form's own Text.
        /// </summary>
        public string FormText
        {
            get => this.lblText.Text;
            set => this.lblText.Text = value;
        }

		private void Control_MouseChanged(object sender, EventArgs e)
		{
			Control control = sender as Control;
			if (control != null && control.MouseIsOver())
			{
				this.MouseIn();
			}
			else
			{
				this.MouseOut();
			}
		}

		public void MouseIn()
		{
			this.panel6.Height = 28;
		}

		public void MouseOut()
		{
			this.panel6.Height = 0;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.pnl7 = new Label();
			this.panel2 = new Panel();
			this.panel6 = new Panel();
			this.lblText = new Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			this.panel1.BackColor = Color.FromArgb(64, 0, 192);
			this.panel1.BackgroundImage = new Bitmap(1, 1);
			this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
			this.panel1.Controls.Add(this.pnl7);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(2, 2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(188, 44);
			this.panel1.TabIndex = 1;
			this.pnl7.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.pnl7.Dock = DockStyle.Fill;
			this.pnl7.Location = new Point(0, 0);
			this.pnl7.Name = "pnl7";
			this.pnl7.Size = new Size(188, 44);
			this.pnl7.TabIndex = 0;
			this.panel2.Controls.Add(this.panel6);
			this.panel2.Controls.Add(this.lblText);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(2, 46);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(188, 98);
			this.panel2.TabIndex = 2;
			this.panel6.BackColor = Color.FromArgb(2, 0, 122);
			this.panel6.Dock = DockStyle.Top;
			this.panel6.Location = new Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new Size(188, 28);
			this.panel6.TabIndex = 1;
			this.lblText.Dock = DockStyle.Fill;
			this.lblText.Font = new Font("宋体", 15f, FontStyle.Bold, GraphicsUnit.Pixel, 134);
			this.lblText.ForeColor = Color.FromArgb(0, 0, 64);
			this.lblText.Location = new Point(0, 0);
			this.lblText.Name = "lblText";
			this.lblText.Size = new Size(188, 98);
			this.lblText.TabIndex = 0;
			this.AutoScaleBaseSize = new Size(6, 14);
			this.BackColor = Color.White;
			this.ClientSize = new Size(192, 146);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Font = new Font("宋体", 15f, FontStyle.Bold, GraphicsUnit.Pixel, 134);
			this.ForeColor = Color.Blue;
			this.MaximizeBox = false;
			this.Name = "frmNoBorder";
			this.Padding = new Padding(2);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Title Text";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void frmNoBorderForm_Load(object sender, EventArgs e)
		{
		}

		private void frmNoBorderForm_Shown(object sender, EventArgs e)
		{
		}

	}
}
