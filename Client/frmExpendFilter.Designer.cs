using System.Windows.Forms;
using Common;

namespace Client
{
    partial class frmExpendFilter
    {
        private ucTextboxBrowser txtProject;

        private void InitializeComponent()
        {
            this.Label1 = new Label();
            this.DtpFromDate = new DateTimePicker();
            this.Label2 = new Label();
            this.DtpToDate = new DateTimePicker();
            this.Label3 = new Label();
            this.cboProject = new ComboBox();
            this.Label4 = new Label();
            this.txtProject = new ucTextboxBrowser();
            this.BtnSearch = new Button();
            this.SuspendLayout();

            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 15);
            this.Label1.Name = "Label1";
            this.Label1.Text = "开始日期:";

            this.DtpFromDate.Format = DateTimePickerFormat.Short;
            this.DtpFromDate.Location = new System.Drawing.Point(80, 12);
            this.DtpFromDate.Name = "DtpFromDate";
            this.DtpFromDate.Size = new System.Drawing.Size(180, 21);

            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(12, 45);
            this.Label2.Name = "Label2";
            this.Label2.Text = "结束日期:";

            this.DtpToDate.Format = DateTimePickerFormat.Short;
            this.DtpToDate.Location = new System.Drawing.Point(80, 42);
            this.DtpToDate.Name = "DtpToDate";
            this.DtpToDate.Size = new System.Drawing.Size(180, 21);

            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(12, 75);
            this.Label3.Name = "Label3";
            this.Label3.Text = "项目:";

            this.cboProject.DisplayMember = "Showing";
            this.cboProject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboProject.Location = new System.Drawing.Point(80, 72);
            this.cboProject.Name = "cboProject";
            this.cboProject.Size = new System.Drawing.Size(180, 20);

            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(12, 105);
            this.Label4.Name = "Label4";
            this.Label4.Text = "费用项目:";

            this.txtProject.Location = new System.Drawing.Point(80, 102);
            this.txtProject.Name = "txtProject";
            this.txtProject.Size = new System.Drawing.Size(180, 21);
            this.txtProject.Browse += new ucTextboxBrowser.BrowseHandler(this.txtProject_Browse);

            this.BtnSearch.Location = new System.Drawing.Point(80, 135);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new System.Drawing.Size(75, 25);
            this.BtnSearch.Text = "查询";
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);

            this.ClientSize = new System.Drawing.Size(290, 175);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.DtpFromDate);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.DtpToDate);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.cboProject);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.txtProject);
            this.Controls.Add(this.BtnSearch);
            this.Name = "frmExpendFilter";
            this.Text = "费用查询";
            this.Load += new System.EventHandler(this.frmExpendFilter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The browse button picks a project from the project list.
        /// </summary>
        private void txtProject_Browse(ucTextboxBrowser sender)
        {
            var list = new frmExpendProjectList();
            list.Selected += item =>
            {
                sender.Value = item;
                this.Project_SelectedValueChanged(sender);
            };
            list.ShowDialog(this);
        }
    }
}
