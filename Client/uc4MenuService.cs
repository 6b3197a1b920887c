/*
 * Service menu panel whose FlowLayoutPanel arranges five ucMenuItem entries, one of them named
 * btUpMy, as its menu actions.
 */
namespace Client
{
	using Entity;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	public partial class uc4MenuService : UserControl
	{
		private IContainer components;
		
		private FlowLayoutPanel flowLayoutPanel1;
		
		private ucMenuItem ucMenuItem12;
		
		private ucMenuItem ucMenuItem16;
		
		private ucMenuItem ucMenuItem8;
		
		private ucMenuItem ucMenuItem22;
		
		private ucMenuItem btUpMy;
	}
}
