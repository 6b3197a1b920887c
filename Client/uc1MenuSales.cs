/*
 * Sales menu panel: a FlowLayoutPanel arranging ucMenuItem entries, one named btInventoryManager.
 */
namespace Client
{
	using Entity;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	public partial class uc1MenuSales : UserControl
	{
		private IContainer components;
		
		private FlowLayoutPanel flpActions;
		
		private ucMenuItem ucMenuItem10;
		
		private ucMenuItem btInventoryManager;
	}
}
