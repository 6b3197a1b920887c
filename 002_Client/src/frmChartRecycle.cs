/*
 * Lists recycling records for a date range and the type chosen in cbRequireType. Loading sets the
 * range from the first of the current month to today at 23:59:59, selects the first type and
 * reports at once. The query button reruns the report after checking the range. CreateGraph passes
 * the range, the selected item's ExpendCategoryId and the grid to
 * FrmChartRecycleBP.ucChartRecycleBP, which fills the grid.
 */
using Common;
using DataAgent;
using Entity;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
	// Token: 0x020002EE RID: 750
	public partial class frmChartRecycle : Form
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

		private ComboBox cbRequireType;

		private Label label2;

		// Token: 0x06002704 RID: 9988 RVA: 0x007046E4 File Offset: 0x007028E4
		public frmChartRecycle()
		{
			this.InitializeComponent();
		}

		// Token: 0x06002705 RID: 9989 RVA: 0x00704745 File Offset: 0x00702945
		private void frmChartRecycle_Load(object sender, EventArgs e)
		{
			this.dpStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			this.dpEndTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
			// Selecting index 0 gives CreateGraph an item to read; with an empty box, this line
			// throws ArgumentOutOfRangeException.
			this.cbRequireType.SelectedIndex = 0;
			this.CreateGraph(this.dpStartTime.Value, this.dpEndTime.Value);
		}

		// Token: 0x06002706 RID: 9990 RVA: 0x00704790 File Offset: 0x00702990
		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		// Token: 0x06002707 RID: 9991 RVA: 0x00704794 File Offset: 0x00702994
		private void CreateGraph(DateTime start, DateTime end)
		{
			// The items in cbRequireType are cast to ExpendCategory, so the box must hold objects
			// of that type or the cast throws InvalidCastException.
			long expendId = ((ExpendCategory)this.cbRequireType.SelectedItem).ExpendCategoryId;
			FrmChartRecycleBP.ucChartRecycleBP(start, end, expendId, this.dataGridView1);
		}

		// Token: 0x06002708 RID: 9992 RVA: 0x007047C8 File Offset: 0x007029C8
		private void btnQuery_Click(object sender, EventArgs e)
		{
			// The test is strict, so a range whose start equals its end is also rejected and no
			// report runs.
			if (this.dpStartTime.Value < this.dpEndTime.Value)
			{
				this.CreateGraph(this.dpStartTime.Value, this.dpEndTime.Value);
				return;
			}
			MessageBoxEx.Show("开始时间不能在结束时间之后！");
		}

		// Token: 0x06002709 RID: 9993 RVA: 0x00704808 File Offset: 0x00702A08
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Token: 0x0600270A RID: 9994 RVA: 0x0070482C File Offset: 0x00702A2C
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
