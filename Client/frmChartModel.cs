/*
 * Shows a per-model sales table for the current store over a chosen period, and opens a sales
 * detail chart when a row is double-clicked. The constructor wires the month combo and the query
 * button, then InitQuery fills the period list, works out TimeStart and TimeEnd from the selected
 * index and loads the grid. Later picks go through btnQuery_Click, which recomputes the range and
 * calls LoadModels directly. The chosen combo text and index are also written into
 * Module.Main.CurrentMonth and IndexMonth, which other chart forms read.
 */
namespace Client
{
	using Common;
	using DataAgent;
	using Entity;
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using ILog = log4net.ILog;

	public partial class frmChartModel : Form
	{
		private IContainer components;
		private Panel panelTop;
		private Label lblTitle;
		private ImageList imageList;
		private Button btnQuery;
		private DataGridViewSummary dgvModels;
		private Label lblPeriod;
		private DataGridViewTextBoxColumn colModelCode;
		private DataGridViewTextBoxColumn colModelName;
		private DataGridViewTextBoxColumn colVolume;
		private DataGridViewTextBoxColumn colPrice;
		private DataGridViewTextBoxColumn colAmount;
		private DataGridViewTextBoxColumn colProfit;
		private DataGridViewTextBoxColumn colTurnover;
		private ComboBox cboMonth;
		private Label lblMonth;

		/// <summary>
		/// Start of the period InitQuery chose; it is handed to frmChartSales on double-click and
		/// shown in the title.
		/// </summary>
		public DateTime TimeStart { get; set; }

		public DateTime TimeEnd { get; set; }

		public frmChartModel()
		{
			this.InitializeComponent();
			this.cboMonth.SelectionChangeCommitted += new EventHandler(this.cboMonth_SelectionChangeCommitted);
			this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
			this.Text = this.lblTitle.Text = Module.Main.CurrentStore.Name + " - " + this.Text;
			this.dgvModels.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvModels_CellDoubleClick);
			// RefreshQuery runs before FillMonths, so the month combo is still empty at this
			// point; the first full load comes from InitQuery on the next line.
			this.RefreshQuery(this.cboMonth, null);
			this.InitQuery(this.btnQuery, null);
		}

		private void dgvModels_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A negative RowIndex is the header row, so double-clicks on the header are ignored.
			if (e.RowIndex >= 0)
			{
				MyModel tag = this.dgvModels.Rows[e.RowIndex].Tag as MyModel;
				if (tag != null)
				{
					// Only rows tagged with a MyModel open the detail form, which is given this
					// form's TimeStart and TimeEnd and the row's model, and shown modally over this form.
					using (frmChartSales sales = new frmChartSales { 
						TimeStart = this.TimeStart,
						TimeEnd = this.TimeEnd,
						goodsBrowse = { DefaultSelected = new MyGoodsFilter { Code = tag.ModelCode } }
					})
						sales.ShowDialog(this);
				}
			}
		}

		private void LoadModels(DateTime start, DateTime end)
		{
			base.Cursor = Cursors.WaitCursor;
			this.TimeStart = start;
			this.TimeEnd = end;
			this.dgvModels.Rows.Clear();
			// The wave query filter carries only the store ID; the goods ID and child flag are
			// explicitly null.
			ulong? goodsID = null;
			bool? isChild = null;
			MyGoodsFilter filter = new MyGoodsFilter {
				StoreID = Module.Main.CurrentStore.Id
			};
			filter.ID = goodsID;
			filter.IsChild = isChild;
			DataTable table = Module.Main.GetWaveView(start, end, filter);
			// Row columns are read by position: 1 is a nullable child flag, 5 the model code, 4
			// the volume, 2 the price, 3 the turnover, and 0 a figure that is multiplied by the
			// price and subtracted from turnover.
			foreach (DataRow row in table.Rows)
			{
				bool? childFlag;
				if (row[1] == DBNull.Value)
				{
					childFlag = null;
				}
				else
				{
					childFlag = (bool) row[1];
				}
				MyGoodsFilter myGoodsFilter = new MyGoodsFilter();
				myGoodsFilter.IsChild = childFlag;
				myGoodsFilter.Code = row[5] as string;
				// The model code and name shown in the first two columns come from CacheManager,
				// keyed on the row's code and child flag, not from the table.
				MyModel model = this.CacheManager<MyModel>(myGoodsFilter);
				DataGridViewRow gridRow = new DataGridViewRow();
				DataGridViewTextBoxCell codeCell = new DataGridViewTextBoxCell();
				codeCell.Value = model.ModelCode;
				gridRow.Cells.Add(codeCell);
				DataGridViewTextBoxCell nameCell = new DataGridViewTextBoxCell();
				nameCell.Value = model.Name;
				gridRow.Cells.Add(nameCell);
				DataGridViewTextBoxCell volumeCell = new DataGridViewTextBoxCell();
				double volume = Module.ToDouble(row[4]);
				volumeCell.Value = volume.ToString("N0");
				gridRow.Cells.Add(volumeCell);
				DataGridViewTextBoxCell priceCell = new DataGridViewTextBoxCell();
				priceCell.Value = row[2];
				gridRow.Cells.Add(priceCell);
				DataGridViewTextBoxCell amountCell = new DataGridViewTextBoxCell();
				// Amount is volume times price, with CurrentPoint decimals: volume 10 and price 25
				// with CurrentPoint 2 give "250.00".
				amountCell.Value = (volume * Module.ToDouble(row[2])).ToString("F" + Module.Main.CurrentPoint.ToString());
				gridRow.Cells.Add(amountCell);
				DataGridViewTextBoxCell profitCell = new DataGridViewTextBoxCell();
				// Profit is turnover minus column 0 times price: turnover 300, column 0 of 8 and
				// price 25 give 300 - 200 = 100.
				profitCell.Value = (Module.ToDouble(row[3]) - (Module.ToDouble(row[0]) * Module.ToDouble(row[2]))).ToString("F" + Module.Main.CurrentPoint.ToString());
				gridRow.Cells.Add(profitCell);
				DataGridViewTextBoxCell turnoverCell = new DataGridViewTextBoxCell();
				turnoverCell.Value = Module.ToDouble(row[3]).ToString("F" + Module.Main.CurrentPoint.ToString());
				gridRow.Cells.Add(turnoverCell);
				// The tag is what the double-click handler checks to know that the row holds a
				// model.
				gridRow.Tag = model;
				this.dgvModels.Rows.Add(gridRow);
			}
			base.Cursor = Cursors.Default;
		}

		private void btnQuery_Click(object sender, EventArgs e)
		{
			Module.Main.CurrentMonth = this.cboMonth.Text;
			Module.Main.IndexMonth = this.cboMonth.SelectedIndex;
			this.dgvModels.Rows.Clear();
			// The whole header text is replaced, so the turnover column reads as the selected
			// period name followed by the turnover label.
			this.colTurnover.HeaderText = this.colTurnover.HeaderText.Replace(this.colTurnover.HeaderText, Module.Main.CurrentMonth + "营业额");
			// Index meanings follow FillMonths. Index 0 is last month and 1 to 12 are months.
			// Index 13 runs from the first of the current month to now, 14 covers the last seven
			// days and 15 the last thirty days.
			if (Module.Main.IndexMonth == 0)
			{
				this.LoadModels(Module.Main.lastmonth, Module.Main.lastmonth.AddMonths(1));
			}
			else if (Module.Main.IndexMonth == 13)
			{
				// Subtracting Day - 1 days from midnight lands on the first of the month: on day 17 it
				// steps back 16 days.
				this.LoadModels(Module.Main.ServerTime.Date.AddDays(-Module.Main.ServerTime.Day + 1.0), Module.Main.ServerTime);
			}
			else if (Module.Main.IndexMonth == 14)
			{
				this.LoadModels(Module.Main.ServerTime.AddDays(-7.0), Module.Main.ServerTime);
			}
			else if (Module.Main.IndexMonth == 15)
			{
				this.LoadModels(Module.Main.ServerTime.AddDays(-30.0), Module.Main.ServerTime);
			}
			else
			{
				this.LoadModels(this.Month(Module.Main.lastmonth.Year, Module.Main.lastmonth.Month + Module.Main.IndexMonth - 2), this.Month(Module.Main.lastmonth.Year, Module.Main.lastmonth.Month + Module.Main.IndexMonth - 1));
			}
			// LoadModels has set TimeStart and TimeEnd, so the title shows the period just loaded.
			this.Text = "商品波段图" + this.TimeStart.ToString("  -  yyyy-MM-dd") + " ~ " + this.TimeEnd.ToString("yyyy-MM-dd");
		}

		private void InitQuery(object sender, EventArgs e)
		{
			this.FillMonths();
			Module.Main.CurrentMonth = this.cboMonth.Text;
			Module.Main.IndexMonth = this.cboMonth.SelectedIndex;
			this.colTurnover.HeaderText = this.colTurnover.HeaderText.Replace(this.colTurnover.HeaderText, Module.Main.CurrentMonth + "营业额");
			if (Module.Main.IndexMonth == 0)
			{
				this.TimeStart = Module.Main.lastmonth;
				this.TimeEnd = Module.Main.lastmonth.AddMonths(1);
			}
			else if (Module.Main.IndexMonth == 13)
			{
				this.TimeStart = Module.Main.ServerTime.Date.AddDays(-Module.Main.ServerTime.Day + 1.0);
				this.TimeEnd = Module.Main.ServerTime;
			}
			else if (Module.Main.IndexMonth == 14)
			{
				this.TimeStart = Module.Main.ServerTime.AddDays(-7.0);
				this.TimeEnd = Module.Main.ServerTime;
			}
			else if (Module.Main.IndexMonth == 15)
			{
				this.TimeStart = Module.Main.ServerTime.AddDays(-30.0);
				this.TimeEnd = Module.Main.ServerTime;
			}
			else
			{
				// Month is given the month of the combo entry (FillMonths starts a month before
				// lastmonth); the end is the next month, so index 3 covers that month whole.
				this.TimeStart = this.Month(Module.Main.lastmonth.Year, Module.Main.lastmonth.Month + Module.Main.IndexMonth - 2);
				this.TimeEnd = this.Month(Module.Main.lastmonth.Year, Module.Main.lastmonth.Month + Module.Main.IndexMonth - 1);
			}
			this.LoadModels(this.TimeStart, this.TimeEnd);
			this.Text = "商品波段图" + this.TimeStart.ToString("  -  yyyy-MM-dd") + " ~ " + this.TimeEnd.ToString("yyyy-MM-dd");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void FillMonths()
		{
			// Only InitQuery calls this. Indices 13 to 15 (本月, 一周, 一月) must keep their order because
			// the query branches compare against these exact numbers.
			this.cboMonth.Items.AddRange(this.Periods());
			// Index 1, the first calendar month entry, becomes the default period.
			this.cboMonth.SelectedIndex = 1;
		}

		private void RefreshQuery(object sender, EventArgs e)
		{
			// PerformClick runs btnQuery_Click, so committing a new month reloads the grid.
			this.btnQuery.PerformClick();
		}

		private void cboMonth_SelectionChangeCommitted(object sender, EventArgs e)
		{
			this.btnQuery.PerformClick();
		}
	}
}
