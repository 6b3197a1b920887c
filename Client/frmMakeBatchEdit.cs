/*
 * Sets one sales note on every product whose id is handed to the constructor. Save loads each
 * product, replaces its SalesMemo with the text box value, writes it back, and then closes the
 * dialog with DialogResult.OK.
 */
using Common;
using Entity;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
	public class frmMakeBatchEdit : Form
	{
		private static ILog logger = LogManager.GetLogger(typeof(frmMakeBatchEdit));

		private List<ulong> productIds;

		private IContainer components;

		private Button btnSave;

		private TextBox txtSalesMemo;

		private Label label1;

		private ImageList imageList1;

		private Label label2;

		public frmMakeBatchEdit(List<ulong> productIds)
		{
			this.InitializeComponent();
			// The caller's list is stored as given and is read only when Save is pressed.
			this.productIds = productIds;
		}

		private void frmMakeBatchEdit_Load(object sender, EventArgs e)
		{
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Only zero-length text is refused, so spaces alone pass. An empty id list still
			// reports success and returns OK.
			if (this.txtSalesMemo.Text.Length > 0)
			{
				foreach (ulong productId in this.productIds)
				{
					// Products are saved one at a time, so an exception partway through leaves the
					// earlier ones updated and the dialog open.
					Product product = GlobalObject.ProductController.GetProduct(productId);
					product.SalesMemo = this.txtSalesMemo.Text;
					GlobalObject.ProductController.Update(product);
				}
				MessageBoxEx.Show("保存成功！");
				base.DialogResult = DialogResult.OK;
				base.Close();
				return;
			}
			MessageBoxEx.Show("销售文本不能为空！");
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
			this.components = new Container();
			this.label1 = new Label();
			this.txtSalesMemo = new TextBox();
			this.label2 = new Label();
			this.btnSave = new Button();
			this.imageList1 = new ImageList(this.components);
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 20);
			this.label1.Name = "label1";
			this.label1.Text = "销售文本";
			this.txtSalesMemo.Location = new System.Drawing.Point(96, 16);
			this.txtSalesMemo.Multiline = true;
			this.txtSalesMemo.Name = "txtSalesMemo";
			this.txtSalesMemo.Size = new System.Drawing.Size(360, 96);
			this.txtSalesMemo.TabIndex = 0;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(96, 120);
			this.label2.Name = "label2";
			this.label2.Text = "将设置到所有选中的商品";
			this.btnSave.Location = new System.Drawing.Point(381, 120);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 26);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "保存";
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			base.ClientSize = new System.Drawing.Size(480, 160);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.txtSalesMemo);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.btnSave);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Name = "frmMakeBatchEdit";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "批量设置销售文本";
			base.Load += new EventHandler(this.frmMakeBatchEdit_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
