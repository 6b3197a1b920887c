/*
 * Lists sales for a date range and the payment type chosen in cbPayType. Loading sets the range
 * from the first of the current month to today at 23:59:59, selects the first payment type and
 * reports at once. The query button reruns the report after a start-before-end check. CreateGraph
 * passes the range, the selected PayId and the summary grid to FrmChartPayTypeBP.ucChartPayTypeBP,
 * which fills the grid.
 */
using Common;
using DataAgent;
using Entity;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
	// Token: 0x020002F3 RID: 755
	public partial class frmChartPayType : Form
	{
		private IContainer components;

		private Panel panel1;

		private Label label1;

		private ImageList imageList1;

		private Button btnQuery;

		private DataGridViewSummary dataGridView1;

		private ComboBox cbPayType;

		private Label label2;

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

		private DataGridViewTextBoxColumn Column12;

		private DataGridViewTextBoxColumn Column13;

		// Token: 0x06002748 RID: 10056 RVA: 0x00706B6C File Offset: 0x00704D6C
		public frmChartPayType()
		{
			this.InitializeComponent();
		}

		// Token: 0x06002749 RID: 10057 RVA: 0x00706BCD File Offset: 0x00704DCD
		private void frmChartCapital_Load(object sender, EventArgs e)
		{
			// The start is midnight on the 1st of the current month. On the 1st itself, the range
			// runs from 00:00:00 to 23:59:59 of that one day.
			this.dpStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			this.dpEndTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
			// Index 0 is selected before the first report so that CreateGraph has an item to cast;
			// an empty list makes this line throw ArgumentOutOfRangeException.
			this.cbPayType.SelectedIndex = 0;
			this.CreateGraph(this.dpStartTime.Value, this.dpEndTime.Value);
		}

		// Token: 0x0600274A RID: 10058 RVA: 0x00706C18 File Offset: 0x00704E18
		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		// Token: 0x0600274B RID: 10059 RVA: 0x00706C1C File Offset: 0x00704E1C
		private void CreateGraph(DateTime start, DateTime end)
		{
			// Every item in cbPayType must be a MyPayType, or the direct cast throws
			// InvalidCastException.
			long payId = ((MyPayType)this.cbPayType.SelectedItem).PayId;
			FrmChartPayTypeBP.ucChartPayTypeBP(start, end, payId, this.dataGridView1);
		}

		// Token: 0x0600274C RID: 10060 RVA: 0x00706C50 File Offset: 0x00704E50
		private void btnQuery_Click(object sender, EventArgs e)
		{
			// The check is strict, so a start equal to the end is rejected along with a start that
			// is later than the end.
			if (this.dpStartTime.Value < this.dpEndTime.Value)
			{
				this.CreateGraph(this.dpStartTime.Value, this.dpEndTime.Value);
				return;
			}
			MessageBoxEx.Show("开始时间不能在结束时间之后！");
		}

		// Token: 0x0600274D RID: 10061 RVA: 0x00706C90 File Offset: 0x00704E90
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Token: 0x0600274E RID: 10062 RVA: 0x00706CB4 File Offset: 0x00704EB4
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
