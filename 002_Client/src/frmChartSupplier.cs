/*
 * Lists supplier goods sales for a date range and the store chosen in cbxSuppliers. Loading sets
 * the range from the first of the current month to today at 23:59:59 and reports. The query button
 * reruns the report after a start-before-end check. CreateGraph records the range and the store in
 * public properties, fetches the summary through ExportReceipt.GetSupplierGoodsSalesSummaryTop10,
 * and has FrmChartSupplierBP.ucChartSupplierBP fill the grid with the result.
 */
using Client_DAO;
using Common;
using DataAgent;
using Entity;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
	// Token: 0x020002F0 RID: 752
	public partial class frmChartSupplier : Form
	{
		private IContainer components;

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

		// Token: 0x17000C05 RID: 3077
		// (get) Token: 0x0600271F RID: 10015 RVA: 0x00705880 File Offset: 0x00703A80
		// (set) Token: 0x06002720 RID: 10016 RVA: 0x00705883 File Offset: 0x00703A83
		public DateTime TimeStart { get; set; }

		// Token: 0x17000C06 RID: 3078
		// (get) Token: 0x06002721 RID: 10017 RVA: 0x0070588B File Offset: 0x00703A8B
		// (set) Token: 0x06002722 RID: 10018 RVA: 0x0070588E File Offset: 0x00703A8E
		public DateTime TimeEnd { get; set; }

		// Token: 0x17000C07 RID: 3079
		// (get) Token: 0x06002723 RID: 10019 RVA: 0x00705896 File Offset: 0x00703A96
		// (set) Token: 0x06002724 RID: 10020 RVA: 0x00705899 File Offset: 0x00703A99
		public MyStore Store { get; set; }

		// Token: 0x06002725 RID: 10021 RVA: 0x007058A4 File Offset: 0x00703AA4
		public frmChartSupplier()
		{
			this.InitializeComponent();
		}

		// Token: 0x06002726 RID: 10022 RVA: 0x00705914 File Offset: 0x00703B14
		private void frmChartSupplier_Load(object sender, EventArgs e)
		{
			this.dpStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			this.dpEndTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
			// No item is selected here, so this first report runs only if cbxSuppliers already
			// holds a MyStore selection; otherwise CreateGraph returns quietly.
			this.CreateGraph(this.dpStartTime.Value, this.dpEndTime.Value);
		}

		// Token: 0x06002727 RID: 10023 RVA: 0x00705963 File Offset: 0x00703B63
		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		// Token: 0x06002729 RID: 10025 RVA: 0x00705A08 File Offset: 0x00703C08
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
			// Only the store's StoreId filters the summary, and the returned data goes straight to
			// the grid-filling call.
			FrmChartSupplierBP.ucChartSupplierBP(exportReceipt.GetSupplierGoodsSalesSummaryTop10(start, end, store.StoreId), this.dataGridView1);
		}

		// Token: 0x0600272A RID: 10026 RVA: 0x00705AF4 File Offset: 0x00703CF4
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

		// Token: 0x0600272B RID: 10027 RVA: 0x00705B34 File Offset: 0x00703D34
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Token: 0x0600272C RID: 10028 RVA: 0x00705B58 File Offset: 0x00703D58
		private void InitializeComponent()
		{
		}

		private void dpStartTime_ValueChanged(object sender, EventArgs e)
		{
		}

		private void dpEndTime_ValueChanged(object sender, EventArgs e)
		{
		}
	}
}
