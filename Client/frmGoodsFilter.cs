/*
 * Goods filter dialog deriving from FilterForm<MyGoodsFilter>, so MyGoodsFilter is the filter type
 * it edits. Radio buttons pick a stock state, text boxes bound sale, purchase and cost prices, and
 * combo boxes choose supplier and category.
 */
namespace Client
{
	using DataAgent;
	using Entity;
	using System.ComponentModel;
	using System.Linq;
	using System.Windows.Forms;
	
	public partial class frmGoodsFilter : FilterForm<MyGoodsFilter>
	{
		private IContainer components;
		
		private Button btnOk;
		
		private Label label4;
		
		private RadioButton rdStateAll;
		
		private RadioButton rdCountExist;
		
		private RadioButton rdCountZero;
		
		private TextBox txtPriceLeft;
		
		private TextBox txtPriceRight;
		
		private Label label5;
		
		private TextBox txtPurchasePriceLeft;
		
		private Label label3;
		
		private TextBox txtPurchasePriceRight;
		
		private Label label2;
		
		private TextBox txtCostPriceLeft;
		
		private Label label6;
		
		private Label label9;
		
		private ComboBox cbSuppliers;
		
		private Label label8;
		
		private ComboBox cbCategory;
		
		private RadioButton rdStateDisable;
		
		public frmGoodsFilter()
		{
			InitializeComponent();
			cbSuppliers.Items.AddRange(new Store().List<MySupplier>().ToArray());
			cbCategory.Items.AddRange(new Store().List<MyGoodsCate>().ToArray());
		}
		
		/// <summary>
		/// Puts the chosen stock state, price bounds, supplier and category into a new filter and
		/// closes with OK. A bound left blank, or not a number, is no bound.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			Current = new MyGoodsFilter();
			if (rdCountExist.Checked)
			{
				Current.StockState = GoodsStockState.InStock;
			}
			else if (rdCountZero.Checked)
			{
				Current.StockState = GoodsStockState.Zero;
			}
			else if (rdStateDisable.Checked)
			{
				Current.StockState = GoodsStockState.Disabled;
			}
			Current.PriceMin = Bound(txtPriceLeft);
			Current.PriceMax = Bound(txtPriceRight);
			Current.PurchasePriceMin = Bound(txtPurchasePriceLeft);
			Current.PurchasePriceMax = Bound(txtPurchasePriceRight);
			Current.CostPriceMin = Bound(txtCostPriceLeft);
			MySupplier supplier = cbSuppliers.SelectedItem as MySupplier;
			Current.SupplierId = supplier == null ? (ulong?)null : supplier.Id;
			MyGoodsCate cate = cbCategory.SelectedItem as MyGoodsCate;
			Current.Xplx = cate == null ? null : cate.Code;
			ProcessFilter();
		}
		
		private static decimal? Bound(TextBox box)
		{
			decimal value;
			return decimal.TryParse(box.Text.Trim(), out value) ? value : (decimal?)null;
		}
	}
}
