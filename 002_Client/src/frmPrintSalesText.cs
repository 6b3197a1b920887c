/*
 * Holds the settings for the text printed on sales and return receipts, and tells its owner about
 * changes through a single event. Loading runs BindingData. Each of the two print buttons raises
 * OnChanged with this form as the sender. An owner must subscribe to OnChanged before the user can
 * click, because a click with no subscriber has no effect outside the form.
 */
using Common;
using Entity;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
	// Token: 0x02000210 RID: 528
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

		// Token: 0x0600154D RID: 5453 RVA: 0x00391ACC File Offset: 0x0038FCCC
		public frmPrintSalesText()
		{
			this.InitializeComponent();
		}

		// Token: 0x14000009 RID: 9
		// (add) Token: 0x0600154E RID: 5454 RVA: 0x00391B44 File Offset: 0x0038FD44
		// (remove) Token: 0x0600154F RID: 5455 RVA: 0x00391B7C File Offset: 0x0038FD7C
		public event EventHandler OnChanged;

		// Token: 0x06001550 RID: 5456 RVA: 0x00391BB3 File Offset: 0x0038FDB3
		private void frmPrintSalesText_Load(object sender, EventArgs e)
		{
			this.BindingData();
		}

		// Token: 0x06001551 RID: 5457 RVA: 0x00391BBC File Offset: 0x0038FDBC
		private void BindingData()
		{
		}

		// Token: 0x06001552 RID: 5458 RVA: 0x00391BBE File Offset: 0x0038FDBE
		private void btnPrintSale_Click(object sender, EventArgs e)
		{
			// The null test skips raising the event when no handler is attached, since invoking a
			// null delegate would throw NullReferenceException.
			if (this.OnChanged != null)
			{
				// The EventArgs passed are null, so handlers must not read e.
				this.OnChanged(this, null);
			}
		}

		// Token: 0x06001553 RID: 5459 RVA: 0x00391BD6 File Offset: 0x0038FDD6
		private void btnPrintReturnsale_Click(object sender, EventArgs e)
		{
			// This raises exactly what the sale button raises, so a handler cannot tell which of
			// the two buttons was pressed.
			if (this.OnChanged != null)
			{
				this.OnChanged(this, null);
			}
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
		}

		// Token: 0x06001554 RID: 5460 RVA: 0x00391BEE File Offset: 0x0038FDEE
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

		// Token: 0x06001555 RID: 5461 RVA: 0x00391C10 File Offset: 0x0038FE10
		private void InitializeComponent()
		{
		}
	}
}
