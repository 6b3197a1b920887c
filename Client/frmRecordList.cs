using System.Drawing;
using System.Windows.Forms;
using DataAgent;
using Entity;

namespace Client
{
    /// <summary>
    /// 记录: the stored record of the given entity type that has the id of the given object, one
    /// row per member. The database keeps no older versions, so this is the record as it is now.
    /// </summary>
    public class frmRecordList : Form
    {
        private DataGridView dgvRecord;

        public frmRecordList(string typeName, object filter)
        {
            InitializeComponent();
            var type = typeof(MySupplier).Assembly.GetType("Entity." + typeName);
            var record = typeof(Store).GetMethod("Get").MakeGenericMethod(type).Invoke(new Store(), new object[] { Store.GetId(filter) });
            if (record == null) return;
            foreach (var p in type.GetProperties())
                dgvRecord.Rows.Add(p.Name, p.GetValue(record, null));
        }

        private void InitializeComponent()
        {
            this.dgvRecord = new DataGridView();
            this.SuspendLayout();
            this.dgvRecord.AllowUserToAddRows = false;
            this.dgvRecord.Columns.Add("colName", "项目");
            this.dgvRecord.Columns.Add("colValue", "内容");
            this.dgvRecord.Dock = DockStyle.Fill;
            this.dgvRecord.Name = "dgvRecord";
            this.dgvRecord.ReadOnly = true;
            this.dgvRecord.RowHeadersVisible = false;
            this.ClientSize = new Size(400, 300);
            this.Controls.Add(this.dgvRecord);
            this.Name = "frmRecordList";
            this.Text = "记录";
            this.ResumeLayout(false);
        }
    }
}
