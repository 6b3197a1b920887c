/*
 * Collects criteria for service bill queries and writes them into the inherited Filter when OK is
 * pressed. ApplyFilter reads each control: staff and customer text boxes carry the chosen object
 * in their Tag, and the model browser yields its model IDs as a JSON array. Combos map fixed
 * display strings to enum or flag values, and date pickers left at their minimum mean no bound.
 * The On*Selected handlers write the same Filter fields straight from a browser control's
 * selection. btnClear_Click returns every control to the state ApplyFilter reads as unset.
 */
namespace Client
{
	using Common;
	using Entity;
	using Newtonsoft.Json;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class frmServiceFilter : FilterForm<MyServiceFilter>
	{
		private IContainer components;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private DateTimePicker dateTimePicker1;
		private DateTimePicker dateTimePicker2;
		private ucTextboxBrowser txtCustomer;
		private Label label5;
		private Button btnOK;
		private Label label6;
		private Label label7;
		private ucTextboxBrowser txtAttendant;
		private Label label8;
		private Label label9;
		private Label label10;
		private Label label11;
		private ucTextboxBrowser txtRecordor;
		private ucColorBrowse modelBrowse;
		private Label label12;
		private Label label13;
		private Label label14;
		private TextBoxEx txtProblemName;
		private ComboBox cboBillType;
		private Label label15;
		private Label label16;
		private Label label17;
		private DateTimePicker dtpBeginDate;
		private DateTimePicker dtpEndDate;
		private Label label18;
		private ComboBox cboStatus;
		private Label label19;
		private ComboBox cboLanguage;
		private Label label20;
		private ucTextboxBrowser txtPrill;
		private ucTextboxBrowser txtDispatcher;

		public frmServiceFilter()
		{
			this.InitializeComponent();
			// Multi-select lets the model browser return several model IDs, which ApplyFilter
			// turns into the ModelIDs list.
			this.modelBrowse.IsMulitSelect = true;
			this.btnOK.Click += (sender, e) => this.ApplyFilter();
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			this.txtPrill.Text = "";
			this.txtCustomer.Text = "";
			this.txtDispatcher.Text = "";
			this.txtRecordor.Text = "";
			this.txtAttendant.Text = "";
			this.txtPrill.Tag = this.txtCustomer.Tag = this.txtDispatcher.Tag = this.txtRecordor.Tag = null;
			this.modelBrowse.Clear();
			this.modelBrowse.Enabled = true;
			this.txtProblemName.Text = string.Empty;
			// 全部 matches none of the branches in ApplyFilter, so bill type, status and language
			// all become null.
			this.cboBillType.Text = "全部";
			this.cboStatus.Text = "全部";
			this.cboLanguage.Text = "全部";
			// Setting both pickers to MinDate is what ApplyFilter reads as no begin or end date.
			this.dtpBeginDate.Value = this.dtpBeginDate.MinDate;
			this.dtpEndDate.Value = this.dtpEndDate.MinDate;
		}

		private void OnCustomerSelected(ucTextboxBrowser browser)
		{
			// Each selection handler copies one key from the selected item, or sets the filter
			// field to null when nothing is selected.
			if (browser.GetSelectedItem() != null)
			{
				base.Filter.CustomerID = (browser.GetSelectedItem() as MyCustomer).Id;
			}
			else
			{
				base.Filter.CustomerID = null;
			}
		}

		private void OnAttendantSelected(ucTextboxBrowser browser)
		{
			if (browser.GetSelectedItem() != null)
			{
				base.Filter.Attendant = (browser.GetSelectedItem() as MyUser).UserId;
			}
			else
			{
				base.Filter.Attendant = null;
			}
		}

		private void OnRecordorSelected(ucTextboxBrowser browser)
		{
			if (browser.GetSelectedItem() != null)
			{
				base.Filter.Recordor = (browser.GetSelectedItem() as MyUser).UserId;
			}
			else
			{
				base.Filter.Recordor = null;
			}
		}

		private void OnPrillSelected(ucTextboxBrowser browser)
		{
			if (browser.GetSelectedItem() != null)
			{
				base.Filter.Prill = (browser.GetSelectedItem() as MyUser).UserId;
			}
			else
			{
				base.Filter.Prill = null;
			}
		}

		private void OnDispatcherSelected(ucTextboxBrowser browser)
		{
			if (browser.GetSelectedItem() != null)
			{
				base.Filter.Dispatcher = (browser.GetSelectedItem() as MyUser).UserId;
			}
			else
			{
				base.Filter.Dispatcher = null;
			}
		}

		private void OnTechnicianSelected(ucTextboxBrowser browser)
		{
			if (browser.GetSelectedItem() != null)
			{
				base.Filter.Technician = (browser.GetSelectedItem() as MyUser).UserId;
			}
			else
			{
				base.Filter.Technician = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void ApplyFilter()
		{
			// The customer, recorder, prill and dispatcher come from each text box's Tag, so typed
			// text without a chosen object gives null; the attendant is taken from the raw text
			// instead.
			MyCustomer customer = this.txtCustomer.Tag as MyCustomer;
			if (customer != null)
			{
				base.Filter.CustomerID = customer.Id;
			}
			else
			{
				base.Filter.CustomerID = null;
			}
			base.Filter.Attendant = txtAttendant.Text;
			MyUser recordor = this.txtRecordor.Tag as MyUser;
			base.Filter.Recordor = recordor != null ? recordor.UserId : null;
			MyUser prill = this.txtPrill.Tag as MyUser;
			base.Filter.Prill = prill != null ? prill.UserId : null;
			MyUser dispatcher = this.txtDispatcher.Tag as MyUser;
			base.Filter.Dispatcher = dispatcher != null ? dispatcher.UserId : null;
			// The form has no technician box, so the technician sets no bound.
			base.Filter.Technician = null;
			// An empty list is stored when the browser has no IDs; otherwise its JSON array of
			// longs is parsed and each value is cast to ulong.
			IList<ulong> modelIds = new List<ulong>();
			if (this.modelBrowse.ModelIDs != null)
			{
				foreach (long id in JsonConvert.DeserializeObject(this.modelBrowse.ModelIDs, typeof(long[])) as long[])
				{
					modelIds.Add((ulong) id);
				}
			}
			base.Filter.ModelIDs = modelIds;
			base.Filter.ProblemName = this.txtProblemName.Text;
			// 售后质保单 selects non-return bills, 返厂单 selects return bills, and any other text leaves
			// the bill type open.
			if (this.cboBillType.Text == "售后质保单")
			{
				base.Filter.IsReturnBill = false;
			}
			else if (this.cboBillType.Text == "返厂单")
			{
				base.Filter.IsReturnBill = true;
			}
			else
			{
				base.Filter.IsReturnBill = null;
			}
			// Each status text maps to one ServiceBillStatus value; any other text, such as 全部,
			// clears the status filter.
			if (this.cboStatus.Text == "已登记")
			{
				base.Filter.Status = ServiceBillStatus.Greated;
			}
			else if (this.cboStatus.Text == "已派工")
			{
				base.Filter.Status = ServiceBillStatus.Dispatch;
			}
			else if (this.cboStatus.Text == "已维修")
			{
				base.Filter.Status = ServiceBillStatus.Repairs;
			}
			else if (this.cboStatus.Text == "已完成")
			{
				base.Filter.Status = ServiceBillStatus.Complete;
			}
			else if (this.cboStatus.Text == "已付款")
			{
				base.Filter.Status = ServiceBillStatus.Finished;
			}
			else if (this.cboStatus.Text == "已撤销")
			{
				base.Filter.Status = ServiceBillStatus.Cancel;
			}
			else
			{
				base.Filter.Status = null;
			}
			// 简体中文 maps to 0 and English to 2; any other text clears Prints.
			if (this.cboLanguage.Text == "简体中文")
			{
				base.Filter.Prints = 0;
			}
			else if (this.cboLanguage.Text == "English")
			{
				base.Filter.Prints = 2;
			}
			else
			{
				base.Filter.Prints = null;
			}
			// Only the year is compared, so any value in the picker's MinDate year counts as
			// unset.
			int beginMinYear = this.dtpBeginDate.MinDate.Year;
			int endMinYear = this.dtpEndDate.MinDate.Year;
			if (this.dtpBeginDate.Value.Year == beginMinYear)
			{
				base.Filter.BeginDate = null;
			}
			else
			{
				// The begin date is cut to midnight of the chosen day.
				base.Filter.BeginDate = DateTime.Parse(this.dtpBeginDate.Value.ToString("yyyy-MM-dd 00:00:00"));
			}
			if (this.dtpEndDate.Value.Year == endMinYear)
			{
				base.Filter.EndDate = null;
			}
			else
			{
				// The end date becomes midnight of the following day, so a picker at 15:40 gives
				// an exclusive bound that still covers that whole day.
				base.Filter.EndDate = DateTime.Parse(this.dtpEndDate.Value.ToString("yyyy-MM-dd 00:00:00")).AddDays(1.0);
			}
		}
	}
}
