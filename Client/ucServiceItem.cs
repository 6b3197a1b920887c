/*
 * Tile for one service order: rounded panels and labels, a background colour, a public
 * ControlClick handler field, and the MyService record held in Tag.
 */
namespace Client
{
	using Common;
	using Entity;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	
	public partial class ucServiceItem : UserControl
	{
		public EventHandler ControlClick;
		
		private Color bgColor;
		
		private IContainer components;
		private RoundPanel panel1;
		private RoundLabel RoundLabel2;
		private Label lbNo;
		private Label label9;
		private Label label8;
		private Label label5;
		private Label lbCustomer;
		private Label lbModel;
		private Label lbModelRemark;
		private RoundLabel roundLabel1;
		
		/// <summary>
		/// DefaultValue only guides designer serialization, so bgColor still starts as Color.Empty.
		/// </summary>
		[DefaultValue(typeof(Color), "1, 136, 251")]
		public Color BgColor
		{
			get
			{
				return bgColor;
			}
			set
			{
				bgColor = value;
			}
		}
		
		/// <summary>
		/// Because new hides Control.Tag, code using a Control reference sees the base object Tag,
		/// not this MyService.
		/// </summary>
		public new MyService Tag
		{
			get;
			set;
		}
	}
}
