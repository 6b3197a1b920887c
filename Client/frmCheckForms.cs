/*
 * Four dialogs for stock-check orders. frmMyCheckFilter passes a MyCheckFilter back and forth:
 * Load shows the preset Filter's order number, and OK replaces Filter. frmMyCheckSelect embeds a
 * warehouse picker and closes on its Selected event. frmCheckShow and frmMyCheckEdit both look an
 * order up by number through Store: the first shows its details read-only, the second loads it
 * into the frmCheckAdd editor.
 */
using System.Linq;
using System.Windows.Forms;
using DataAgent;
using Entity;

namespace Client
{
    /// <summary>
    /// 盘点单筛选: 单号
    /// </summary>
    public class frmMyCheckFilter : Form
    {
        public MyCheckFilter Filter { get; set; }

        private readonly TextBox txtOrderNo = new TextBox { Name = "txtOrderNo", Location = new System.Drawing.Point(60, 12), Width = 160 };
        private readonly Button btnOK = new Button { Name = "btnOK", Text = "确定", Location = new System.Drawing.Point(145, 44) };

        public frmMyCheckFilter()
        {
            this.Text = "盘点单筛选";
            this.ClientSize = new System.Drawing.Size(240, 80);
            this.Controls.Add(new Label { Text = "单号", Location = new System.Drawing.Point(12, 15), AutoSize = true });
            this.Controls.Add(txtOrderNo);
            this.Controls.Add(btnOK);
            // A null Filter shows an empty box instead of throwing.
            this.Load += (s, e) => txtOrderNo.Text = Filter == null ? "" : Filter.OrderNo;
            btnOK.Click += (s, e) =>
            {
                // A new filter is built each time, so any instance the caller preset is left
                // unchanged.
                Filter = new MyCheckFilter { OrderNo = txtOrderNo.Text.Trim() };
                DialogResult = DialogResult.OK;
            };
        }
    }

    /// <summary>
    /// 盘点计划: 选盘点的仓库
    /// </summary>
    public class frmMyCheckSelect : Form
    {
        public frmMyCheckSelect()
        {
            this.Text = "盘点计划";
            // TopLevel must be false for a form to be hosted inside another form's controls.
            var select = new frmCheckSelectWarehouse { TopLevel = false, Dock = DockStyle.Fill, Visible = true };
            // The picked id is dropped here; only the OK result reaches the caller.
            select.Selected += id => this.DialogResult = DialogResult.OK;
            this.ClientSize = select.Size;
            this.Controls.Add(select);
        }
    }

    /// <summary>
    /// 查看盘点单: 单号、仓库和明细
    /// </summary>
    public class frmCheckShow : Form
    {
        public MyCheck Check { get; private set; }

        public frmCheckShow(string orderNo)
        {
            // Takes the first order whose OrderNo matches; with no match, an empty MyCheck keeps
            // Check non-null.
            Check = new Store().List<MyCheck>(c => c.OrderNo == orderNo).FirstOrDefault() ?? new MyCheck();
            this.Text = "盘点单 " + orderNo;
            var grid = new DataGridView { Name = "dgvDetail", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = Check.Details };
            this.Controls.Add(grid);
        }
    }

    /// <summary>
    /// 修改盘点单
    /// </summary>
    public class frmMyCheckEdit : frmCheckAdd
    {
        public frmMyCheckEdit(string orderNo)
        {
            this.Text = "修改盘点单";
            var check = new Store().List<MyCheck>(c => c.OrderNo == orderNo).FirstOrDefault();
            // Without a match the form stays a blank new order with only its title changed;
            // otherwise the rows LoadCheck adds refill the detail list through SyncDetails.
            if (check != null)
                LoadCheck(check);
        }
    }
}
