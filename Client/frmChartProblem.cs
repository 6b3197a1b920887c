/*
 * Lists problem statistics for the current store, grouped by the kind chosen in the type combo,
 * for the year up to server time. Every query path ends in LoadProblems with that fixed one-year
 * range: the constructor, the query button and a committed combo change. The combo text picks the
 * problem type. Double-clicking a problem row opens a stock bill form for the last three months.
 */
namespace Client
{
	using Common;
	using DataAgent;
	using Entity;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Linq;
	using System.Windows.Forms;
	using ILog = log4net.ILog;

	public partial class frmChartProblem : Form
	{
		private IContainer components;
		private Panel panelTop;
		private Label lblTitle;
		private ImageList imageList;
		private Button btnQuery;
		private DataGridViewSummary dgvProblems;
		private Label lblType;
		private ComboBox cboType;
		private DataGridViewTextBoxColumn colName;
		private DataGridViewTextBoxColumn colEventNumber;
		private DataGridViewTextBoxColumn colSalesVolume;
		private DataGridViewTextBoxColumn colSalesNetvalue;

		public frmChartProblem()
		{
			this.InitializeComponent();
			// The combo index is set before the loads below, so the first query already has a type
			// text to map.
			this.InitType();
			this.cboType.SelectionChangeCommitted += new EventHandler(this.cboType_SelectionChangeCommitted);
			this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
			this.Text = this.lblTitle.Text = Module.Main.CurrentStore.Name + " - " + this.Text;
			this.dgvProblems.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvProblems_CellDoubleClick);
			this.RefreshQuery(this.cboType, null);
			this.btnQuery_Click(this.btnQuery, null);
		}

		private void dgvProblems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				// Only the tag's type is checked; the stock bill form gets the same three-month
				// range whichever problem row was clicked, and it opens modeless.
				if (this.dgvProblems.Rows[e.RowIndex].Tag is MyProblem)
				{
					new frmStockBill { TimeStart = Module.Main.ServerTime.AddMonths(-3), TimeEnd = Module.Main.ServerTime }.Show();
				}
			}
		}

		private void LoadProblems(DateTime start, DateTime end)
		{
			this.Cursor = Cursors.WaitCursor;
			Func<MyProblem, bool> predicate = null;
			this.dgvProblems.Rows.Clear();
			MyProblemFilter filter = new MyProblemFilter {
				StoreID = Module.Main.CurrentStore.Id,
				Start = start,
				End = end
			};
			string typeText = this.cboType.Text;
			// Combo text maps to the filter type: 商品 gives Good, 厂商 gives Brand, 商品类型 gives Type,
			// and any other text gives Stock. Null text leaves the filter type at its default.
			if (typeText != null)
			{
				if (typeText != "商品")
				{
					if (typeText != "厂商")
					{
						if (typeText != "商品类型")
						{
							filter.Type = ProblemType.Stock;
						}
						else
						{
							filter.Type = ProblemType.Type;
						}
					}
					else
					{
						filter.Type = ProblemType.Brand;
					}
				}
				else
				{
					filter.Type = ProblemType.Good;
				}
			}
			IList<MyProblem> finds = Module.Main.GetProblems(filter);
			foreach (MyProblem problem in finds)
			{
				if (predicate == null)
				{
					// The predicate is built once, on the first problem, and reused for the rest;
					// it captures start and end.
					predicate = item => (item.Start >= start) && (item.End <= end);
				}
				// A problem is listed only if at least one of its Lines lies wholly inside the
				// period, starting no earlier than start and ending no later than end.
				if (problem.Lines.Where(predicate).ToArray().Length != 0)
				{
					DataGridViewRow row = new DataGridViewRow();
					DataGridViewTextBoxCell nameCell = new DataGridViewTextBoxCell();
					nameCell.Value = problem.Name;
					row.Cells.Add(nameCell);
					DataGridViewTextBoxCell eventNumberCell = new DataGridViewTextBoxCell();
					eventNumberCell.Value = problem.EventNumber;
					row.Cells.Add(eventNumberCell);
					DataGridViewTextBoxCell salesVolumeCell = new DataGridViewTextBoxCell();
					salesVolumeCell.Value = problem.SalesVolume;
					row.Cells.Add(salesVolumeCell);
					DataGridViewTextBoxCell salesNetvalueCell = new DataGridViewTextBoxCell();
					salesNetvalueCell.Value = problem.SalesNetvalue;
					row.Cells.Add(salesNetvalueCell);
					row.Tag = problem;
					this.dgvProblems.Rows.Add(row);
				}
			}
			this.Cursor = Cursors.Default;
		}

		private void RefreshQuery(object sender, EventArgs e)
		{
			this.btnQuery_Click(this.btnQuery, null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitType()
		{
			this.cboType.SelectedIndex = 0;
		}

		private void btnQuery_Click(object sender, EventArgs e)
		{
			// The range always ends at server time and starts one year earlier.
			this.LoadProblems(Module.Main.ServerTime.AddYears(-1), Module.Main.ServerTime);
		}

		private void cboType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			this.btnQuery_Click(this.btnQuery, null);
		}
	}
}
