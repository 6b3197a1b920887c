/*
 * Goods filter dialog deriving from FilterForm<MyGoodsFilter>, so MyGoodsFilter is the filter type
 * it edits. Radio buttons pick a stock state, text boxes bound sale, purchase and cost prices, and
 * combo boxes choose supplier and category.
 */
namespace Client
{
	using Entity;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	
	public class frmGoodsFilter : FilterForm<MyGoodsFilter>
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
	}
}
