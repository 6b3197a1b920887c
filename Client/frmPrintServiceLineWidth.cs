/*
 * Dialog with three numeric inputs for printed service-ticket line widths (details, remarks,
 * signature), tied to one MyPrintSettingService record and exposing an OnChanged event.
 */
namespace Client
{
	using DataAgent;
	using Entity;
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	public partial class frmPrintServiceLineWidth : Form
	{
		private MyPrintSettingService Entity;
		private IContainer components;
		private Label label3;
		private NumericUpDown nudPrintDetailsLineWidth;
		private NumericUpDown nudPrintRemarks;
		private Label label4;
		private Label label1;
		private NumericUpDown nudSignature;
		private Label label7;
		
		public event EventHandler OnChanged;
	}
}
