namespace Client
{
	using Common;
	using System.Drawing;
	using System.Windows.Forms;

	partial class frmServiceFilter
	{
		private Button btnClear;

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.label9 = new Label();
			this.label10 = new Label();
			this.label11 = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.label14 = new Label();
			this.label15 = new Label();
			this.label16 = new Label();
			this.label17 = new Label();
			this.label18 = new Label();
			this.label19 = new Label();
			this.label20 = new Label();
			this.dateTimePicker1 = new DateTimePicker();
			this.dateTimePicker2 = new DateTimePicker();
			this.txtCustomer = new ucTextboxBrowser();
			this.txtAttendant = new ucTextboxBrowser();
			this.txtRecordor = new ucTextboxBrowser();
			this.txtPrill = new ucTextboxBrowser();
			this.txtDispatcher = new ucTextboxBrowser();
			// A pick makes the customer or user the box's value and Tag, and its handler writes it
			// into the filter.
			this.txtCustomer.Browse += box =>
			{
				using (var picker = new frmMyCustomerFilter())
				{
					picker.Selected += customer => { box.Value = box.Tag = customer; this.OnCustomerSelected(box); };
					picker.ShowDialog();
				}
			};
			ucTextboxBrowser.BrowseHandler[] handlers = { this.OnAttendantSelected, this.OnRecordorSelected, this.OnPrillSelected, this.OnDispatcherSelected };
			ucTextboxBrowser[] boxes = { this.txtAttendant, this.txtRecordor, this.txtPrill, this.txtDispatcher };
			for (int i = 0; i < boxes.Length; i++)
			{
				var selected = handlers[i];
				boxes[i].Browse += box =>
				{
					var users = new frmUserList();
					users.Selected += user => { users.Close(); box.Value = box.Tag = user; selected(box); };
					users.ShowDialog();
				};
			}
			this.txtProblemName = new TextBoxEx();
			this.modelBrowse = new ucColorBrowse();
			this.cboBillType = new ComboBox();
			this.cboStatus = new ComboBox();
			this.cboLanguage = new ComboBox();
			this.dtpBeginDate = new DateTimePicker();
			this.dtpEndDate = new DateTimePicker();
			this.btnOK = new Button();
			this.btnClear = new Button();
			this.SuspendLayout();
			Label[] labels = { label1, label2, label3, label4, label5, label6, label7, label8, label9, label10, label11, label12 };
			string[] texts = { "客户", "接待", "登记", "质检", "派工", "故障", "单据类型", "状态", "语言", "开始日期", "结束日期", "型号" };
			Control[] inputs = { txtCustomer, txtAttendant, txtRecordor, txtPrill, txtDispatcher, txtProblemName, cboBillType, cboStatus, cboLanguage, dtpBeginDate, dtpEndDate, modelBrowse };
			string[] names = { "txtCustomer", "txtAttendant", "txtRecordor", "txtPrill", "txtDispatcher", "txtProblemName", "cboBillType", "cboStatus", "cboLanguage", "dtpBeginDate", "dtpEndDate", "modelBrowse" };
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i].AutoSize = true;
				labels[i].Location = new Point(12, 15 + i * 28);
				labels[i].Text = texts[i];
				inputs[i].Location = new Point(90, 12 + i * 28);
				inputs[i].Name = names[i];
				inputs[i].Size = new Size(200, 21);
				inputs[i].TabIndex = i;
			}
			this.modelBrowse.Size = new Size(200, 80);
			this.cboBillType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboBillType.Items.AddRange(new object[] { "全部", "售后质保单", "返厂单" });
			this.cboBillType.SelectedIndex = 0;
			this.cboStatus.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboStatus.Items.AddRange(new object[] { "全部", "已登记", "已派工", "已维修", "已完成", "已付款", "已撤销" });
			this.cboStatus.SelectedIndex = 0;
			this.cboLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboLanguage.Items.AddRange(new object[] { "全部", "简体中文", "English" });
			this.cboLanguage.SelectedIndex = 0;
			this.dtpBeginDate.Value = this.dtpBeginDate.MinDate;
			this.dtpEndDate.Value = this.dtpEndDate.MinDate;
			this.dateTimePicker1.Visible = false;
			this.dateTimePicker2.Visible = false;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(134, 430);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 25);
			this.btnOK.Text = "确定";
			this.btnClear.Location = new Point(215, 430);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new Size(75, 25);
			this.btnClear.Text = "清空";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			this.ClientSize = new Size(310, 470);
			this.Controls.AddRange(labels);
			this.Controls.AddRange(inputs);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnClear);
			this.AcceptButton = this.btnOK;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "frmServiceFilter";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "服务单查询";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
