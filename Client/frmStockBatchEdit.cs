/*
 * Lets staff apply one set of changes to several stock records at once: a group (warehouse), a
 * verifying inspector, a supplier and a payment type. The constructor receives the stock ids and
 * wires two browse pickers and two combo boxes. btnOK_Click gathers only the fields the user
 * filled into a MyStockFiler and posts it with the ids to the server. It then replaces the held id
 * list with the ids of the stocks the server returned. The picker callbacks fill the browse boxes
 * and move focus along the entry chain: group, then inspector, then supplier.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DataAgent;
using Entity;
using Common;

namespace Client
{
    public partial class frmStockBatchEdit : System.Windows.Forms.Form
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(frmStockBatchEdit));

        /// <summary>
        /// Ids of the stocks to update. It is sent as stockIds on OK and overwritten afterwards
        /// with the ids the server reports back.
        /// </summary>
        private List<ulong> stockIds = null;

        public frmStockBatchEdit(List<ulong> list)
        {   
            this.stockIds = list;
            InitializeComponent();

            // txtRemark acts as the group picker box here, not a free-text remark. Its browse
            // action opens Wh_ButtonClick.
            PublicLib.Instance.SetupShortKey(this.txtRemark, null, Wh_ButtonClick, null);
            PublicLib.Instance.SetupShortKey(this.txtVerifyUser, Verify_ButtonClick, null,null);
            PublicLib.Instance.PGPrepare(this.GetType(), this);

            this.cmbSupplier.DataSource = AgentProvider.Instance.ValidSuppliers;
            this.cmbSupplier.ValueMember = "Id";
            this.cmbSupplier.DisplayMember = "Name";
            // Clearing the selection leaves both combos empty at start, and an empty combo means
            // "leave this field unchanged" in btnOK_Click.
            this.cmbSupplier.SelectedItem = null;

            this.cmbPayType.DataSource = AgentProvider.Instance.ValidAppPayTypes;
            this.cmbPayType.ValueMember = "Id";
            this.cmbPayType.DisplayMember = "Name";
            this.cmbPayType.SelectedItem = null;
        }
        /// <summary>
        /// Each section sets its part of the filler only when the user supplied it, so null members
        /// travel as "no change". Validation failures show a message and return without posting.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            MyStockFiler filler = new MyStockFiler();
            if (!string.IsNullOrEmpty(txtRemark.Text))
            {
                filler.InventoryFlow = new MyInventoryFlowFiler();
                // The browse box can hold several warehouses. Anything other than exactly one is
                // rejected below, including text that does not resolve to a warehouse (null).
                UCTB<MyWarehouse[]>.Instance.FromView(txtRemark, ref filler.InventoryFlow.Warehouses);

                if (filler.InventoryFlow.Warehouses == null || filler.InventoryFlow.Warehouses.Length != 1)
                {
                    MessageBox.Show("只能选择一个小组");
                    return;
                }
                // Changing the group records the current user on the inventory flow part of the
                // filler.
                filler.InventoryFlow.User = AgentProvider.Instance.CurrentUser;
            }
            if (cmbSupplier.SelectedItem != null)
            {
                filler.Supplier = cmbSupplier.SelectedItem as MySupplier;
            }
            if (!string.IsNullOrEmpty(txtVerifyUser.Text))
            {
                UCTB<MyUser[]>.Instance.FromView(txtVerifyUser, ref filler.VerifyUser);

                if (filler.VerifyUser == null || filler.VerifyUser.Length != 1)
                {
                    MessageBox.Show("只能选择一个验货员");
                    return;
                }
            }

            if (cmbPayType.SelectedItem != null)
            {
                filler.PayType = cmbPayType.SelectedItem as MyPayType;
            }

            // At least one of the four parts must be set. Otherwise the request would change
            // nothing, so it is refused before contacting the server.
            if (filler.VerifyUser == null && filler.InventoryFlow == null && filler.Supplier == null && filler.PayType == null)
            {
                MessageBox.Show("设置的内容不能全部为空");
                return;
            }

            // Sends the same filler for every id in stockIds, so every selected stock receives
            // identical values.
            string postdata = PublicLib.ToJson(new { stockIds = stockIds, filler = filler });

            string res = AgentProvider.Instance.PostJson("StockAction", "UpdateMultipleEx", postdata);
            R<MyStock[]> r = PublicLib.FromJson<MyStock[]>(res);
            if (!r.Success)
            {
                MessageBox.Show(r.Error + "\t\n" + r.Description);
                return;
            }

            // Example: stockIds {5, 7, 9} posted and the server returns stocks 5 and 9, so stockIds
            // becomes {5, 9}.
            List<ulong> returnedIds = new List<ulong>();
            foreach (var c in r.Value)
            {
                returnedIds.Add(c.Id);
            }

            this.stockIds = returnedIds;

            this.DialogResult = DialogResult.OK;
        }

        private void Wh_ButtonClick(Common.ucTextboxBrowser ctl)
        {
            // Opens the warehouse list limited to warehouses owned by the current user, read-only,
            // for picking rather than managing.
            frmWarehouseList f = new frmWarehouseList(false, true, false);
            f.IsManager = false;
            f.Filter = new MyWarehouseFilter();
            f.Filter.Owners = AgentProvider.Instance.CurrentUser;
            f.ReadOnly = true;
            f.Selected += (MyWarehouse warehouse) =>
            {
                f.Close();
                // Writes the single picked warehouse into the browse box, closes its drop-down
                // with Cancel, and jumps focus to the inspector box.
                UCTB<MyWarehouse[]>.Instance.FromView(ctl, new MyWarehouse[] { warehouse });
                ctl.Close(System.Windows.Forms.DialogResult.Cancel);
                txtVerifyUser.Focus();
            };
            f.ShowDialog();
        }

        private void Verify_ButtonClick(Common.ucTextboxBrowser ctl)
        {
            // Single-select, read-only user list. Picking a user fills the inspector box the same
            // way and moves focus on to the supplier combo.
            frmUserList f = new frmUserList();
            f.ReadOnly = true;
            f.MultipleSelect = false;
            f.Selected += (MyUser item) =>
            {
                f.Close();
                UCTB<MyUser[]>.Instance.FromView(ctl, new MyUser[] { item });
                ctl.Close(System.Windows.Forms.DialogResult.Cancel);
                cmbSupplier.Focus();
            };
            f.ShowDialog();
        }
    }
}
