/*
 * Lists a staff member's sales for a date range, with the staff member chosen from cbxUser. On
 * load it sets the range from the first of the current month to today at 23:59:59, selects the
 * first user and reports at once. The query button reruns the report once the range passes a
 * start-before-end check. CreateGraph passes the range, the selected UserId and the summary grid
 * to FrmChartUserBP.ucChartUserBP, which fills the grid.
 */
using Common;
using DataAgent;
using Entity;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
	// Token: 0x020002EF RID: 751
	public partial class frmChartUser : Form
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

		private DataGridViewTextBoxColumn Column12;

		private DataGridViewTextBoxColumn Column13;

		private ComboBox cbxUser;

		private Label label2;

		// Token: 0x06002716 RID: 10006 RVA: 0x00705454 File Offset: 0x00703654
		public frmChartUser()
		{
			this.InitializeComponent();
		}

		// Token: 0x06002717 RID: 10007 RVA: 0x007054B5 File Offset: 0x007036B5
		private void frmChartUser_Load(object sender, EventArgs e)
		{
			this.dpStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			// The end is set to 23:59:59 of today so that sales made later today still fall inside
			// the range.
			this.dpEndTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
			// Selecting index 0 before CreateGraph gives the cast there an item to read; if the
			// list is empty, this line throws ArgumentOutOfRangeException.
			this.cbxUser.SelectedIndex = 0;
			this.CreateGraph(this.dpStartTime.Value, this.dpEndTime.Value);
		}

		// Token: 0x06002718 RID: 10008 RVA: 0x00705500 File Offset: 0x00703700
		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		// Token: 0x06002719 RID: 10009 RVA: 0x00705504 File Offset: 0x00703704
		private void CreateGraph(DateTime start, DateTime end)
		{
			// Every item in cbxUser must be a MyUser, because any other type fails the direct cast
			// with InvalidCastException.
			long userId = ((MyUser)this.cbxUser.SelectedItem).UserId;
			FrmChartUserBP.ucChartUserBP(start, end, userId, this.dataGridView1);
		}

		// Token: 0x0600271A RID: 10010 RVA: 0x00705538 File Offset: 0x00703738
		private void btnQuery_Click(object sender, EventArgs e)
		{
			// The check uses strict less-than, so equal start and end values are also refused,
			// even though the message speaks only of the start being after the end.
			if (this.dpStartTime.Value < this.dpEndTime.Value)
			{
				this.CreateGraph(this.dpStartTime.Value, this.dpEndTime.Value);
				return;
			}
			MessageBoxEx.Show("开始时间不能在结束时间之后！");
		}

		// Token: 0x0600271B RID: 10011 RVA: 0x00705578 File Offset: 0x00703778
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Token: 0x0600271C RID: 10012 RVA: 0x0070559C File Offset: 0x0070379C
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
