namespace Client
{
	using Entity;
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	partial class frmPrintServiceLineWidth
	{
		/// <summary>
		/// Edits the line widths of the given setting; every change is written to it at once and
		/// raises OnChanged.
		/// </summary>
		public frmPrintServiceLineWidth(MyPrintSettingService entity)
		{
			InitializeComponent();
			this.Entity = entity;
			this.nudPrintDetailsLineWidth.Value = entity.PrintDetailsLineWidth;
			this.nudPrintRemarks.Value = entity.PrintRemarks;
			this.nudSignature.Value = entity.Signature;
			this.nudPrintDetailsLineWidth.ValueChanged += new EventHandler(this.Value_Changed);
			this.nudPrintRemarks.ValueChanged += new EventHandler(this.Value_Changed);
			this.nudSignature.ValueChanged += new EventHandler(this.Value_Changed);
		}

		private void Value_Changed(object sender, EventArgs e)
		{
			this.Entity.PrintDetailsLineWidth = (int)this.nudPrintDetailsLineWidth.Value;
			this.Entity.PrintRemarks = (int)this.nudPrintRemarks.Value;
			this.Entity.Signature = (int)this.nudSignature.Value;
			if (this.OnChanged != null)
				this.OnChanged(this, EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label3 = new Label();
			this.nudPrintDetailsLineWidth = new NumericUpDown();
			this.label4 = new Label();
			this.nudPrintRemarks = new NumericUpDown();
			this.label1 = new Label();
			this.nudSignature = new NumericUpDown();
			this.label7 = new Label();
			this.SuspendLayout();
			this.label3.AutoSize = true;
			this.label3.Location = new Point(12, 15);
			this.label3.Text = "明细行宽";
			this.nudPrintDetailsLineWidth.Location = new Point(100, 12);
			this.nudPrintDetailsLineWidth.Name = "nudPrintDetailsLineWidth";
			this.nudPrintDetailsLineWidth.Minimum = 5;
			this.nudPrintDetailsLineWidth.Maximum = 200;
			this.label4.AutoSize = true;
			this.label4.Location = new Point(12, 45);
			this.label4.Text = "备注行宽";
			this.nudPrintRemarks.Location = new Point(100, 42);
			this.nudPrintRemarks.Name = "nudPrintRemarks";
			this.nudPrintRemarks.Minimum = 5;
			this.nudPrintRemarks.Maximum = 200;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 75);
			this.label1.Text = "签名行宽";
			this.nudSignature.Location = new Point(100, 72);
			this.nudSignature.Name = "nudSignature";
			this.nudSignature.Minimum = 5;
			this.nudSignature.Maximum = 200;
			this.label7.AutoSize = true;
			this.label7.Location = new Point(12, 105);
			this.label7.Text = "单位：字符";
			this.ClientSize = new Size(240, 130);
			this.Controls.AddRange(new Control[] { this.label3, this.nudPrintDetailsLineWidth, this.label4, this.nudPrintRemarks,
				this.label1, this.nudSignature, this.label7 });
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "frmPrintServiceLineWidth";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "行宽";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
