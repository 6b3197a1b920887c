/*
 * Lists expenses for a date range and the expense category chosen in cbExpendType. Loading sets
 * the range from the first of the current month to today at 23:59:59, selects the first category
 * and reports at once. The query button reruns the report after checking the range. CreateGraph
 * passes the range, the selected ExpendCategoryId and the grid to
 * FrmChartExpendBP.ucChartExpendBP, which fills the grid.
 */
using Common;
using DataAgent;
using Entity;
using System;
using System.ComponentModel;

using System.Windows.Forms;

namespace Client
{
	// Token: 0x020002EC RID: 748
	public partial class frmChartExpend : Form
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

		private ComboBox cbExpendType;

		private Label label2;

		// Token: 0x060026F9 RID: 9977 RVA: 0x0070440C File Offset: 0x0070260C
		public frmChartExpend()
		{
			this.InitializeComponent();
		}

		// Token: 0x060026FA RID: 9978 RVA: 0x0070446D File Offset: 0x0070266D
		private void frmChartExpend_Load(object sender, EventArgs e)
		{
			this.dpStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			this.dpEndTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
			// The first category is selected before CreateGraph reads it; an empty box makes this
			// line throw ArgumentOutOfRangeException.
			this.cbExpendType.SelectedIndex = 0;
			this.CreateGraph(this.dpStartTime.Value, this.dpEndTime.Value);
		}

		// Token: 0x060026FB RID: 9979 RVA: 0x007044B8 File Offset: 0x007026B8
		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		// Token: 0x060026FC RID: 9980 RVA: 0x007044BC File Offset: 0x007026BC
		private void CreateGraph(DateTime start, DateTime end)
		{
			// Items in cbExpendType must be ExpendCategory objects, or the direct cast throws
			// InvalidCastException.
			long expendCategoryId = ((ExpendCategory)this.cbExpendType.SelectedItem).ExpendCategoryId;
			FrmChartExpendBP.ucChartExpendBP(start, end, expendCategoryId, this.dataGridView1);
		}

		// Token: 0x060026FD RID: 9981 RVA: 0x007044F0 File Offset: 0x007026F0
		private void btnQuery_Click(object sender, EventArgs e)
		{
			// Equal start and end values fail this strict test and get the same message as a
			// reversed range.
			if (this.dpStartTime.Value < this.dpEndTime.Value)
			{
				this.CreateGraph(this.dpStartTime.Value, this.dpEndTime.Value);
				return;
			}
			MessageBoxEx.Show("开始时间不能在结束时间之后！");
		}

		// Token: 0x060026FE RID: 9982 RVA: 0x00704530 File Offset: 0x00702730
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Token: 0x060026FF RID: 9983 RVA: 0x00704554 File Offset: 0x00702754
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
