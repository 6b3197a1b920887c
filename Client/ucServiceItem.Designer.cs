namespace Client
{
	using Common;
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	partial class ucServiceItem
	{
		public ucServiceItem()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the service order held in Tag.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (bgColor != Color.Empty)
				this.panel1.BackColor = bgColor;
			if (this.Tag == null)
				return;
			this.lbNo.Text = this.Tag.No;
			this.lbCustomer.Text = this.Tag.Customer != null ? this.Tag.Customer.Name : "";
			this.lbModel.Text = this.Tag.RGoodsModel != null ? this.Tag.RGoodsModel.Name : "";
			this.lbModelRemark.Text = this.Tag.ModelRemark;
			this.roundLabel1.Text = this.Tag.Status.HasValue ? this.Tag.Status.Value.ToString() : "";
		}

		private void Item_Click(object sender, EventArgs e)
		{
			if (this.ControlClick != null)
				this.ControlClick(this, e);
		}

		private void InitializeComponent()
		{
			this.panel1 = new RoundPanel();
			this.RoundLabel2 = new RoundLabel();
			this.roundLabel1 = new RoundLabel();
			this.lbNo = new Label();
			this.lbCustomer = new Label();
			this.lbModel = new Label();
			this.lbModelRemark = new Label();
			this.label5 = new Label();
			this.label8 = new Label();
			this.label9 = new Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.panel1.BackColor = Color.FromArgb(1, 136, 251);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Name = "panel1";
			this.RoundLabel2.Location = new Point(8, 8);
			this.RoundLabel2.Name = "RoundLabel2";
			this.RoundLabel2.Size = new Size(60, 20);
			this.RoundLabel2.Text = "单号";
			this.lbNo.Location = new Point(72, 8);
			this.lbNo.Name = "lbNo";
			this.lbNo.Size = new Size(140, 20);
			this.label5.Location = new Point(8, 32);
			this.label5.Name = "label5";
			this.label5.Size = new Size(60, 20);
			this.label5.Text = "客户";
			this.lbCustomer.Location = new Point(72, 32);
			this.lbCustomer.Name = "lbCustomer";
			this.lbCustomer.Size = new Size(140, 20);
			this.label8.Location = new Point(8, 56);
			this.label8.Name = "label8";
			this.label8.Size = new Size(60, 20);
			this.label8.Text = "型号";
			this.lbModel.Location = new Point(72, 56);
			this.lbModel.Name = "lbModel";
			this.lbModel.Size = new Size(140, 20);
			this.label9.Location = new Point(8, 80);
			this.label9.Name = "label9";
			this.label9.Size = new Size(60, 20);
			this.label9.Text = "备注";
			this.lbModelRemark.Location = new Point(72, 80);
			this.lbModelRemark.Name = "lbModelRemark";
			this.lbModelRemark.Size = new Size(140, 20);
			this.roundLabel1.Location = new Point(8, 104);
			this.roundLabel1.Name = "roundLabel1";
			this.roundLabel1.Size = new Size(204, 20);
			this.panel1.Controls.AddRange(new Control[] { this.RoundLabel2, this.lbNo, this.label5, this.lbCustomer, this.label8,
				this.lbModel, this.label9, this.lbModelRemark, this.roundLabel1 });
			this.panel1.Click += new EventHandler(this.Item_Click);
			foreach (Control c in this.panel1.Controls)
				c.Click += new EventHandler(this.Item_Click);
			this.Controls.Add(this.panel1);
			this.Name = "ucServiceItem";
			this.Size = new Size(220, 132);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
