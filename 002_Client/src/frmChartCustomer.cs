/*
 * Lists customer sales for a date range and the customer category chosen in cbxCategory. Loading
 * sets the range from the first day of the current month to today at 23:59:59 and runs the report
 * at once. The query button reruns the report after checking the range. CreateGraph reads the
 * selected category id and passes the range, the id and the summary grid to
 * FrmChartCustomerBP.ucChartCustomerBP, which fills the grid.
 */
using Common;
using DataAgent;
using Entity;
using LogicCore;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
	// Token: 0x020002E5 RID: 741
	public partial class frmChartCustomer : Form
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

		private DataGridViewTextBoxColumn Column5;

		private DataGridViewTextBoxColumn Column6;

		private DataGridViewTextBoxColumn Column7;

		private DataGridViewTextBoxColumn Column8;

		private DataGridViewTextBoxColumn Column9;

		private DataGridViewTextBoxColumn Column10;

		private DataGridViewTextBoxColumn Column11;

		private ComboBox cbxCategory;

		private Label label2;

		// Token: 0x060026A3 RID: 9891 RVA: 0x00701C08 File Offset: 0x006FFE08
		public frmChartCustomer()
		{
			this.InitializeComponent();
		}

		// Token: 0x060026A4 RID: 9892 RVA: 0x00701C69 File Offset: 0x006FFE69
		private void frmChartCustomer_Load(object sender, EventArgs e)
		{
			// On the 14th of a month, the range runs from the 1st at 00:00:00 to the 14th at
			// 23:59:59, so the whole current day is included.
			this.dpStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			this.dpEndTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
			this.CreateGraph(this.dpStartTime.Value, this.dpEndTime.Value);
		}

		// Token: 0x060026A5 RID: 9893 RVA: 0x00701CA0 File Offset: 0x006FFEA0
		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		// Token: 0x060026A6 RID: 9894 RVA: 0x00701CA4 File Offset: 0x006FFEA4
		private void CreateGraph(DateTime start, DateTime end)
		{
			// The direct cast needs a selected CustomerCategory. With no selection the cast gives
			// null and reading its id throws; an item of another type throws InvalidCastException.
			long customerCategoryId = ((CustomerCategory)this.cbxCategory.SelectedItem).CustomerCategoryId;
			FrmChartCustomerBP.ucChartCustomerBP(start, end, customerCategoryId, this.dataGridView1);
		}

		// Token: 0x060026A7 RID: 9895 RVA: 0x00701CD4 File Offset: 0x006FFED4
		private void btnQuery_Click(object sender, EventArgs e)
		{
			// The comparison is strict, so a range whose start equals its end is refused with the
			// start-after-end message and no query runs.
			if (this.dpStartTime.Value < this.dpEndTime.Value)
			{
				this.CreateGraph(this.dpStartTime.Value, this.dpEndTime.Value);
				return;
			}
			MessageBoxEx.Show("开始时间不能在结束时间之后！");
		}

		// Token: 0x060026A8 RID: 9896 RVA: 0x00701D14 File Offset: 0x006FFF14
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Token: 0x060026A9 RID: 9897 RVA: 0x00701D38 File Offset: 0x006FFF38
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
