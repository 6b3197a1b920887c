/*
 * Dialog for the table line widths of the sales printout. Three NumericUpDown controls feed the
 * frame, grid and inner line widths of a MyPrintSettingSales. applyValues copies them in with line
 * style fixed at 1 and raises OnChanged, and resetValues puts all three spinners back to 1.
 */
using Common;
using Entity;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
	/// <summary>
	/// 打印标签设置界面
	/// </summary>
	public class frmPrintSalesTable : Form
    {
        /// <summary>
        /// 改变时的事件
        /// </summary>
        public event EventHandler OnChanged;
        private MyPrintSettingSales placement;
        private IContainer components;
        private Label label1;
        private NumericUpDown numericUpDown1;
        private NumericUpDown numericUpDown2;
        private Label label2;
        private Label label3;
        private NumericUpDown numericUpDown3;
        private Label label4;

        public frmPrintSalesTable()
		{
			InitializeComponent();
        }

		private void frmPrintSalesTable_Load(object sender, EventArgs e)
		{
            // Calls the width handler directly with null sender and args, so that handler must not
            // rely on them.
            ReportLineWidth_ValueChanged(null, null);
		}

        /// <summary>
        /// Only the spinners are set here; their change events then apply and save the widths and
        /// raise OnChanged.
        /// </summary>
        private void resetValues()
        {
            this.numericUpDown1.Value = 1;
            this.numericUpDown2.Value = 1;
            this.numericUpDown3.Value = 1;
        }

        private void applyValues()
        {
            this.placement.ReportFrame.LineStyle = 1;
            // The int cast truncates the decimal spinner value toward zero, so 2.7 would store 2.
            this.placement.ReportFrame.LineWidth = (int)this.numericUpDown1.Value;
            this.placement.ReportGrid.LineStyle = 1;
            this.placement.ReportGrid.LineWidth = (int)this.numericUpDown2.Value;
            this.placement.ReportLines.LineStyle = 1;
            this.placement.ReportLines.LineWidth = (int)this.numericUpDown3.Value;
            Config.Instance.SavePrintSettingSales(this.placement);
            if (this.OnChanged != null)
            {
                this.OnChanged(this, new EventArgs());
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

        private void InitializeComponent()
        {
            this.components = new Container();
            this.label1 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.numericUpDown2 = new NumericUpDown();
            this.label2 = new Label();
            this.label3 = new Label();
            this.numericUpDown3 = new NumericUpDown();
            this.label4 = new Label();
            this.SuspendLayout();
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.numericUpDown2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDown3);
            this.Controls.Add(this.label4);
            // Frame, row and column line widths (0 draws none); label4 puts them back to 1.
            System.Action<Label, string, NumericUpDown, string, int> row = (label, text, spinner, name, top) =>
            {
                label.Text = text;
                label.Location = new System.Drawing.Point(16, top + 4);
                label.Size = new System.Drawing.Size(90, 22);
                spinner.Name = name;
                spinner.Location = new System.Drawing.Point(110, top);
                spinner.Size = new System.Drawing.Size(80, 24);
                spinner.Maximum = 10;
            };
            row(this.label1, "外框线宽", this.numericUpDown1, "numericUpDown1", 16);
            row(this.label2, "行线宽", this.numericUpDown2, "numericUpDown2", 48);
            row(this.label3, "列线宽", this.numericUpDown3, "numericUpDown3", 80);
            this.label4.Name = "label4";
            this.label4.Text = "恢复默认";
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(16, 116);
            this.label4.Size = new System.Drawing.Size(90, 22);
            this.label4.Click += (s, e) => this.resetValues();
            this.ClientSize = new System.Drawing.Size(220, 150);
            this.Text = "表格设置";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmPrintSalesTable";
            this.Load += new EventHandler(this.frmPrintSalesTable_Load);
            this.ResumeLayout(false);
        }

        private void ReportLineWidth_ValueChanged(object sender, EventArgs e)
        {
            if (this.placement != null)
            {
                this.applyValues();
                return;
            }
            // At load: the saved widths into the spinners, which apply each change from then on.
            this.placement = Config.Instance.LoadPrintSettingSales();
            this.numericUpDown1.Value = this.placement.ReportFrame.LineWidth;
            this.numericUpDown2.Value = this.placement.ReportGrid.LineWidth;
            this.numericUpDown3.Value = this.placement.ReportLines.LineWidth;
            this.numericUpDown1.ValueChanged += new EventHandler(this.ReportLineWidth_ValueChanged);
            this.numericUpDown2.ValueChanged += new EventHandler(this.numericUpDown2_ValueChanged);
            this.numericUpDown3.ValueChanged += new EventHandler(this.numericUpDown3_ValueChanged);
        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            this.applyValues();
        }

        private void numericUpDown3_ValueChanged(object sender, EventArgs e)
        {
            this.applyValues();
        }
    }
}
