/*
 * Lets the user pick a user. Load binds Store's user list to a grid that shows only the UserId and
 * Name columns. The Select button and a double-click on a data row both raise Selected with the
 * current row's MyUser, and the form stays open.
 */
using System.Linq;
using System.Windows.Forms;
using DataAgent;
using Entity;

namespace Client
{
    /// <summary>
    /// 用户列表: 双击或"选择"报告选中的用户
    /// </summary>
    public class frmUserList : Form
    {
        public delegate void SelectedHandle(MyUser item);

        public event SelectedHandle Selected;

        public bool ReadOnly { get; set; }

        public bool MultipleSelect { get; set; }

        private readonly DataGridView dgvUsers = new DataGridView
        {
            Name = "dgvUsers", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = false
        };
        private readonly Button btnSelect = new Button { Name = "btnSelect", Text = "选择", Dock = DockStyle.Bottom };

        public frmUserList()
        {
            this.Text = "用户";
            dgvUsers.Columns.Add(new DataGridViewTextBoxColumn { Name = "colUserId", HeaderText = "用户名", DataPropertyName = "UserId" });
            dgvUsers.Columns.Add(new DataGridViewTextBoxColumn { Name = "colName", HeaderText = "姓名", DataPropertyName = "Name" });
            this.Controls.Add(dgvUsers);
            // The Fill grid is added before the bottom-docked button, so the button keeps its
            // strip and the grid takes the rest.
            this.Controls.Add(btnSelect);
            this.Load += (s, e) => dgvUsers.DataSource = new Store().List<MyUser>();
            btnSelect.Click += (s, e) => Choose();
            // RowIndex is -1 for the header row, so a double-click there is ignored.
            dgvUsers.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Choose(); };
        }

        private void Choose()
        {
            // Nothing is raised when there is no current row, when the row is not bound to a
            // MyUser, or when no handler is attached.
            var user = dgvUsers.CurrentRow == null ? null : dgvUsers.CurrentRow.DataBoundItem as MyUser;
            if (user != null && Selected != null)
                Selected(user);
        }
    }
}
