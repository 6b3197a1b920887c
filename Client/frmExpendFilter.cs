/*
 * Collects filter criteria for expense records: a date range and an expense project. The
 * constructor starts both dates at today. Loading fills the project box with three fixed projects.
 * The search button copies the dates into Filter, stretches the end to the last minute of its day
 * and calls ProcessFilter. The project browser callback stores whichever project was picked.
 */
using System;
using System.Windows.Forms;
using Entity;
using Common;
using DataAgent;
using System.Collections;

namespace Client
{
    public partial class frmExpendFilter : FilterForm<MyExpendFilter>
    {
        private System.ComponentModel.IContainer components;
        private TextBox TextBox1;
        private Label Label1;
        private Label Label2;
        private Label Label3;
        private TextBox TextBox2;
        private DateTimePicker DtpToDate;
        private DateTimePicker DtpFromDate;
        private TextBox TextBox3;
        private Label Label4;
        private Button BtnSearch;
        private Label Label5;
        private Label Label6;
        private ComboBox cboProject;
        private Label Label7;

        public frmExpendFilter()
        {
            InitializeComponent();
            // The time part is dropped, so the default range starts and ends at today's midnight.
            Filter.CreateTimeMin = DateTime.Now.Date;
            Filter.CreateTimeMax = DateTime.Now.Date;
        }

        private void frmExpendFilter_Load(object sender, EventArgs e)
        {
            // The project list is fixed in code, not read from data, and the combo box is cleared
            // first, so reloading does not duplicate entries.
            ArrayList projects = new ArrayList();
            projects.Add(new MyExpendProject() { ProjectId = "RATEBORROW", Name = "Phí khoảng vay" });
            projects.Add(new MyExpendProject() { ProjectId = "INTEREST", Name = "Lãi tiền vay" });
            projects.Add(new MyExpendProject() { ProjectId = "MISS", Name = "Miss" });

            cboProject.Items.Clear();
            foreach (MyExpendProject item in projects)
            {
                cboProject.Items.Add(item);
                // Keeps only the first non-empty piece between brackets, so "A[B]" becomes "A" and
                // "[B]C" becomes "B". A null Showing starts from the project's name.
                item.Showing = (item.Showing ?? item.Name).Split(new string[] { "[", "]" }, StringSplitOptions.RemoveEmptyEntries)[0];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            Filter.CreateTimeMin = DtpFromDate.Value.Date;
            // If the picker holds midnight of a day D, the end becomes D at 23:59, so that whole
            // day is included.
            Filter.CreateTimeMax = DtpToDate.Value.Date.AddDays(1).AddMinutes(-1);

            ProcessFilter();
        }

        private void Project_SelectedValueChanged(ucTextboxBrowser browser)
        {
            // A null result is ignored and the earlier project stays in Filter. A result that is
            // not a MyExpendProject makes the cast throw.
            if (browser.Value == null) return;
            MyExpendProject item = (MyExpendProject)browser.Value;
            Filter.Project = item;
        }
    }
}
