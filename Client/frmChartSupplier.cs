/*
 * Lists supplier goods sales for a date range and the store chosen in cbxSuppliers. Loading sets
 * the range from the first of the current month to today at 23:59:59 and reports. The query button
 * reruns the report after a start-before-end check. CreateGraph records the range and the store in
 * public properties, fetches the summary through ExportReceipt.GetSupplierGoodsSalesSummaryTop10,
 * and has FrmChartSupplierBP.ucChartSupplierBP fill the grid with the result.
 */
using Common;
using DataAgent;
using Entity;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
	public partial class frmChartSupplier : Form
	{
		private IContainer components;

		private DateTimePicker dpStartTime;

		private DateTimePicker dpEndTime;

		private Panel panel1;

		private Label label1;

		private ImageList imageList1;

		private Button btnQuery;

		private DataGridViewSummary dataGridView1;

		private DataGridViewTextBoxColumn Column1;

		private DataGridViewTextBoxColumn Column2;

		private DataGridViewTextBoxColumn Column3;

		private DataGridViewTextBoxColumn Column4;

		private ComboBox cbxSuppliers;

		private Label label2;

		public DateTime TimeStart { get; set; }

		public DateTime TimeEnd { get; set; }

		public MyStore Store { get; set; }

		public frmChartSupplier()
		{
			this.InitializeComponent();
		}

		private void frmChartSupplier_Load(object sender, EventArgs e)
		{
			this.dpStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			this.dpEndTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
			// No item is selected here, so this first report runs only if cbxSuppliers already
			// holds a MyStore selection; otherwise CreateGraph returns quietly.
			this.CreateGraph(this.dpStartTime.Value, this.dpEndTime.Value);
		}

		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void CreateGraph(DateTime start, DateTime end)
		{
			// The as operator gives null both when nothing is selected and when the item is not a
			// MyStore, and in either case the grid is left as it was.
			MyStore store = this.cbxSuppliers.SelectedItem as MyStore;
			if (store == null)
			{
				return;
			}
			// TimeStart, TimeEnd and Store are set only after a store is found. They therefore
			// describe the last report actually run, and they keep their earlier values when the
			// method returns early.
			this.TimeStart = start;
			this.TimeEnd = end;
			this.Store = store;
			ExportReceipt exportReceipt = new ExportReceipt();
			// Only the store's Id filters the summary, and the returned data goes straight to
			// the grid-filling call.
			FrmChartSupplierBP.ucChartSupplierBP(exportReceipt.GetSupplierGoodsSalesSummaryTop10(start, end, store.Id), this.dataGridView1);
		}

		private void btnQuery_Click(object sender, EventArgs e)
		{
			// The check uses strict less-than, so equal start and end values are refused with the
			// start-after-end message.
			if (this.dpStartTime.Value < this.dpEndTime.Value)
			{
				this.CreateGraph(this.dpStartTime.Value, this.dpEndTime.Value);
				return;
			}
			MessageBoxEx.Show("开始时间不能在结束时间之后！");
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
			this.panel1 = new Panel();
			this.label1 = new Label();
			this.dpStartTime = new DateTimePicker();
			this.dpEndTime = new DateTimePicker();
			this.label2 = new Label();
			this.cbxSuppliers = new ComboBox();
			this.btnQuery = new Button();
			this.imageList1 = new ImageList(this.components);
			this.dataGridView1 = new DataGridViewSummary();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewTextBoxColumn();
			this.Column4 = new DataGridViewTextBoxColumn();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.dataGridView1).BeginInit();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 12);
			this.label1.Name = "label1";
			this.label1.Text = "时间:";
			this.dpStartTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.dpStartTime.Format = DateTimePickerFormat.Custom;
			this.dpStartTime.Location = new System.Drawing.Point(50, 8);
			this.dpStartTime.Name = "dpStartTime";
			this.dpStartTime.Size = new System.Drawing.Size(160, 21);
			this.dpStartTime.ValueChanged += new EventHandler(this.dpStartTime_ValueChanged);
			this.dpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			this.dpEndTime.Format = DateTimePickerFormat.Custom;
			this.dpEndTime.Location = new System.Drawing.Point(220, 8);
			this.dpEndTime.Name = "dpEndTime";
			this.dpEndTime.Size = new System.Drawing.Size(160, 21);
			this.dpEndTime.ValueChanged += new EventHandler(this.dpEndTime_ValueChanged);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(392, 12);
			this.label2.Name = "label2";
			this.label2.Text = "门店:";
			this.cbxSuppliers.DisplayMember = "Name";
			this.cbxSuppliers.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxSuppliers.Items.AddRange(ChartLists.Stores());
			if (this.cbxSuppliers.Items.Count > 0)
				this.cbxSuppliers.SelectedIndex = 0;
			this.cbxSuppliers.Location = new System.Drawing.Point(460, 8);
			this.cbxSuppliers.Name = "cbxSuppliers";
			this.cbxSuppliers.Size = new System.Drawing.Size(140, 20);
			this.btnQuery.Location = new System.Drawing.Point(612, 6);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new System.Drawing.Size(75, 25);
			this.btnQuery.Text = "查询";
			this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
			this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.dpStartTime);
			this.panel1.Controls.Add(this.dpEndTime);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.cbxSuppliers);
			this.panel1.Controls.Add(this.btnQuery);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(800, 38);
			this.Column1.HeaderText = "商品编号";
			this.Column1.Name = "Column1";
			this.Column2.HeaderText = "商品名称";
			this.Column2.Name = "Column2";
			this.Column3.HeaderText = "数量";
			this.Column3.Name = "Column3";
			this.Column4.HeaderText = "金额";
			this.Column4.Name = "Column4";
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4 });
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.panel1);
			this.Name = "frmChartSupplier";
			this.Text = "商品销售前十";
			this.Load += new EventHandler(this.frmChartSupplier_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)this.dataGridView1).EndInit();
			this.ResumeLayout(false);
		}

		private void dpStartTime_ValueChanged(object sender, EventArgs e)
		{
		}

		private void dpEndTime_ValueChanged(object sender, EventArgs e)
		{
		}
	}
}
