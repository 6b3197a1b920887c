/*
 * Shows individual retail sale lines for the current store, filtered by the goods tree and a
 * period combo. The query button maps the combo index to a date range. LoadSales asks
 * GetGoodsFilter for the tree-based filter, a goods id and an all-goods flag, fetches the retail
 * table and keeps rows inside the range that match that goods id. Changing the tree selection
 * either resets the period combo or reloads with TimeStart and TimeEnd. Double-clicking a row
 * opens another instance of this form preset to that row's model code. Month-based ranges read
 * Module.Main.IndexMonth, which frmChartModel writes.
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

	public partial class frmChartSales : Form
	{
		private IContainer components;
		private Panel panelTop;
		private SplitContainer splitContainer;
		private Button btnQuery;
		private ComboBox cboMonth;
		private Label lblTitle;
		private ImageList imageList;
		internal ucGoodsBrowse goodsBrowse;
		private DataGridViewSummary dgvSales;
		private Label lblMonth;
		private DataGridViewTextBoxColumn colModelCode;
		private DataGridViewTextBoxColumn colModelName;
		private DataGridViewTextBoxColumn colVolume;
		private DataGridViewTextBoxColumn colPrice;
		private DataGridViewTextBoxColumn colDiscount;
		private DataGridViewTextBoxColumn colAmount;
		private DataGridViewTextBoxColumn colProfit;
		private DataGridViewTextBoxColumn colCost;
		private DataGridViewTextBoxColumn colSellTime;

		/// <summary>
		/// Period used when a tree change reloads the grid; callers set it together with TimeEnd
		/// before showing the form.
		/// </summary>
		public DateTime TimeStart { get; set; }

		public DateTime TimeEnd { get; set; }

		public MyStore Store { get; set; }

		public frmChartSales()
		{
			this.InitializeComponent();
			// A repaint of the label sets the combo to index 13 while no period is chosen. Setting
			// SelectedIndex in code does not raise SelectionChangeCommitted, so this alone does not
			// reload the grid.
			this.lblMonth.Paint += new PaintEventHandler(this.lblMonth_Paint);
			this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
			this.cboMonth.SelectionChangeCommitted += new EventHandler(this.cboMonth_SelectionChangeCommitted);
			this.Text = this.lblTitle.Text = Module.Main.CurrentStore.Name + " - " + this.Text;
			this.goodsBrowse.SelectNodeChanged += new EventHandler<TreeViewEventArgs>(this.goodsBrowse_SelectNodeChanged);
			this.dgvSales.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvSales_CellDoubleClick);
			// The first query runs on Load, after a caller's initializer has set the period and the
			// goods; a preset period is loaded as it is.
			this.Load += delegate { if (this.TimeStart == default(DateTime)) this.cboMonth_SelectionChangeCommitted(this.cboMonth, null); else this.LoadSales(this.TimeStart, this.TimeEnd, 0UL, false); };
		}

		private void btnQuery_Click(object sender, EventArgs e)
		{
			// Index 0 loads nothing here. Index 13 runs from the first of the current month to
			// now, 14 covers the last seven days and 15 the last thirty days.
			if (this.cboMonth.SelectedIndex != 0)
			{
				if (this.cboMonth.SelectedIndex == 13)
				{
					this.LoadSales(Module.Main.ServerTime.Date.AddDays(-Module.Main.ServerTime.Day + 1.0), Module.Main.ServerTime, Convert.ToUInt64(this.TimeStart.ToString("yyyyMMdd")), false);
				}
				else if (this.cboMonth.SelectedIndex == 14)
				{
					this.LoadSales(Module.Main.ServerTime.AddDays(-7.0), Module.Main.ServerTime, Convert.ToUInt64(this.TimeStart.ToString("yyyyMMdd")), false);
				}
				else if (this.cboMonth.SelectedIndex == 15)
				{
					this.LoadSales(Module.Main.ServerTime.AddDays(-30.0), Module.Main.ServerTime, Convert.ToUInt64(this.TimeStart.ToString("yyyyMMdd")), false);
				}
				else
				{
					// Other indices are the months of the period list, as in the model chart.
					this.LoadSales(this.Month(Module.Main.lastmonth.Year, Module.Main.lastmonth.Month + this.cboMonth.SelectedIndex - 2), this.Month(Module.Main.lastmonth.Year, Module.Main.lastmonth.Month + this.cboMonth.SelectedIndex - 1), Convert.ToUInt64(this.TimeStart.ToString("yyyyMMdd")), false);
				}
			}
		}

		private MyGoodsFilter GetGoodsFilter(out ulong goodsId, out bool allGoods)
		{
			MyGoodsFilter selectedFilter = this.goodsBrowse.SelectedFilter;
			goodsId = 0L;
			allGoods = true;
			int tries = 0;
			// Up to three attempts select the tree node at index 1, with DoEvents letting the tree
			// process each selection. If nothing is selected after that, goods id 0 and all goods
			// are returned.
			while ((tries < 3) && (this.goodsBrowse.treeView1.SelectedNode == null))
			{
				this.goodsBrowse.SelectNodeByIndex(1);
				Application.DoEvents();
				tries++;
			}
			if (this.goodsBrowse.treeView1.SelectedNode != null)
			{
				// Every entry in the selected list writes its name into the field that matches
				// SelectIndex, so with several entries the last one wins. SelectIndex 2 sets the
				// brand, 3 the type, 7 the site, 8 the year and 11 the salesman.
				for (int i = 0; i < this.goodsBrowse.SelectedFilterLists.Length; i++)
				{
					if (this.goodsBrowse.SelectIndex == 2)
					{
						selectedFilter.Brand = this.goodsBrowse.SelectedFilterLists[i].Name;
					}
					if (this.goodsBrowse.SelectIndex == 3)
					{
						selectedFilter.Type = this.goodsBrowse.SelectedFilterLists[i].Name;
					}
					if (this.goodsBrowse.SelectIndex == 7)
					{
						selectedFilter.SiteName = this.goodsBrowse.SelectedFilterLists[i].Name;
					}
					if (this.goodsBrowse.SelectIndex == 8)
					{
						selectedFilter.Year = this.goodsBrowse.SelectedFilterLists[i].Name;
					}
					if (this.goodsBrowse.SelectIndex == 11)
					{
						selectedFilter.SalesMan = this.goodsBrowse.SelectedFilterLists[i].Name;
					}
					// Only SelectIndex 0 and 12 carry a goods id. For 12 the loop stops at the
					// first entry and clears allGoods, so LoadSales matches that single goods id.
					if ((this.goodsBrowse.SelectIndex == 0) || (this.goodsBrowse.SelectIndex == 12))
					{
						goodsId = this.goodsBrowse.SelectedFilterLists[i].Id;
					}
					else
					{
						goodsId = 0L;
					}
					if (this.goodsBrowse.SelectIndex == 12)
					{
						allGoods = false;
						break;
					}
				}
			}
			return selectedFilter;
		}

		private void dgvSales_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				MyModel tag = this.dgvSales.Rows[e.RowIndex].Tag as MyModel;
				MyGoodsFilter myGoodsFilter = new MyGoodsFilter();
				// The new form's goods browser is preset to this row's model code, and the form
				// keeps the same period.
				myGoodsFilter.Code = tag.ModelCode;
				using (frmChartSales sales = new frmChartSales { 
					TimeStart = this.TimeStart,
					TimeEnd = this.TimeEnd,
					goodsBrowse = { DefaultSelected = myGoodsFilter }
				})
					sales.ShowDialog(this);
			}
		}

		private void LoadSales(DateTime start, DateTime end, ulong goodsId, bool lastYear)
		{
			ulong filterGoodsId;
			bool allGoods;
			this.Cursor = Cursors.WaitCursor;
			this.TimeStart = start;
			this.TimeEnd = end;
			this.dgvSales.Rows.Clear();
			MyGoodsFilter filter = this.GetGoodsFilter(out filterGoodsId, out allGoods);
			// When the filter has a child flag, the goods id comes from the browser's filter ID
			// rather than from GetGoodsFilter.
			if (filter.IsChild.HasValue)
			{
				filterGoodsId = this.goodsBrowse.SelectedFilter.ID.Value;
			}
			DataTable table = null;
			// lastYear chooses the previous-year retail query; every call here passes false.
			table = lastYear ? Module.Main.GetRetailLastYear(start, end, filter) : Module.Main.GetRetail(start, end, filter);
			foreach (DataRow row in table.Rows)
			{
				// A row is kept when it is last-year data or its date in column 2 lies in [start,
				// end). It must also have no GoodsID, or all goods must be allowed, or its GoodsID
				// must equal the chosen id.
				if ((lastYear || ((start <= Convert.ToDateTime(row[2])) && (Convert.ToDateTime(row[2]) < end))) && ((row["GoodsID"] == DBNull.Value) || (allGoods || (Convert.ToUInt64(row["GoodsID"]) == filterGoodsId))))
				{
					// The model code and name come from CacheManager, keyed on the row's child
					// flag and model code.
					MyModel model = this.CacheManager<MyModel>(new MyGoodsFilter { IsChild = Convert.ToBoolean(row["IsChild"]), Code = row["ModelCode"].ToString() });
					DataGridViewRow gridRow = new DataGridViewRow();
					DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
					cell.Value = model.ModelCode;
					gridRow.Cells.Add(cell);
					DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
					cell2.Value = model.Name;
					gridRow.Cells.Add(cell2);
					DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
					cell3.Value = Module.ToDouble(row["SalesVolume"]).ToString("F" + Module.Main.CurrentPoint.ToString());
					gridRow.Cells.Add(cell3);
					DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
					cell4.Value = row["SalesPrice"].ToString();
					gridRow.Cells.Add(cell4);
					DataGridViewTextBoxCell cell5 = new DataGridViewTextBoxCell();
					cell5.Value = Module.ToDouble(row["SalesDiscound"]).ToString("N2");
					gridRow.Cells.Add(cell5);
					DataGridViewTextBoxCell cell6 = new DataGridViewTextBoxCell();
					cell6.Value = Module.ToDouble(row["SalesMoney"]).ToString("N2");
					gridRow.Cells.Add(cell6);
					DataGridViewTextBoxCell cell7 = new DataGridViewTextBoxCell();
					double money = Module.ToDouble(row["SalesMoney"]);
					double discount = Module.ToDouble(row["SalesDiscound"]);
					// Profit is money minus discount minus purchase while money exceeds discount;
					// otherwise it is just the negative purchase. Money 100, discount 10 and
					// purchase 60 give 30, while money 5, discount 10 and purchase 60 give -60.
					if (money > discount)
					{
						cell7.Value = ((Module.ToDouble(row["SalesMoney"]) - Module.ToDouble(row["SalesDiscound"])) - Module.ToDouble(row["SalesPurchase"])).ToString("N2");
					}
					else
					{
						cell7.Value = (0 - Module.ToDouble(row["SalesPurchase"])).ToString("N2");
					}
					gridRow.Cells.Add(cell7);
					DataGridViewTextBoxCell cell8 = new DataGridViewTextBoxCell();
					cell8.Value = Module.ToDouble(row["SalesPurchase"]).ToString("N2");
					gridRow.Cells.Add(cell8);
					DataGridViewTextBoxCell cell9 = new DataGridViewTextBoxCell();
					cell9.Value = Convert.ToDateTime(row["SellTime"]);
					gridRow.Cells.Add(cell9);
					gridRow.Tag = model;
					this.dgvSales.Rows.Add(gridRow);
				}
			}
			this.Cursor = Cursors.Default;
		}

		private void lblMonth_Paint(object sender, EventArgs e)
		{
			if (this.cboMonth.SelectedIndex < 0)
				this.cboMonth.SelectedIndex = 13;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void SelectToday()
		{
			this.cboMonth.SelectedIndex = 13;
		}

		private void goodsBrowse_SelectNodeChanged(object sender, TreeViewEventArgs e)
		{
			// Picking the all-goods node, or any node while the last-thirty-days period is chosen,
			// switches the combo to index 13. Nothing is reloaded here, because a SelectedIndex
			// set in code does not raise SelectionChangeCommitted.
			if ((e.Node.Text == "-所有商品-") && (this.cboMonth.SelectedIndex != 15))
			{
				this.cboMonth.SelectedIndex = 13;
			}
			else if (this.cboMonth.SelectedIndex == 15)
			{
				this.cboMonth.SelectedIndex = 13;
			}
			else if (this.TimeStart != null)
			{
				// Any other node reloads with TimeStart and TimeEnd and a goods id argument of
				// zero.
				this.LoadSales(this.TimeStart, this.TimeEnd, 0UL, false);
			}
		}
	}
}
