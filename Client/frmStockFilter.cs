/*
 * Collects stock search conditions into a MyStockFilter, which the FilterForm base exposes as
 * Current. On OK a fresh filter is built from the controls. Every condition the user filled both
 * sets its value and ORs the matching StockFilterPriority flag into Priority, so the flags mark
 * which conditions are active. The date range is always copied. The Enter-key handlers set a
 * keyboard path through the remark, currency and promotion-reason boxes.
 */
using System;
using System.Windows.Forms;

using DataAgent;
using Entity;
using Common;

namespace Client
{
    public partial class frmStockFilter : FilterForm<MyStockFilter>
    {
        public frmStockFilter()
        {
            InitializeComponent();
            // Ties the browse buttons of the user, group and supplier boxes to their pickers.
            PublicLib.Instance.SetupShortKey(this.txtOpUsers, Users_ButtonClick, null, null);
            PublicLib.Instance.SetupShortKey(this.txtWarehouses, Warehouse_ButtonClick, null, null);
            PublicLib.Instance.SetupShortKey(this.txtSupplier, Supplier_ButtonClick, null, null);

            this.cmbPayType.DataSource = AgentProvider.Instance.ValidAppPayTypes;
            this.cmbPayType.DisplayMember = "Name";
            this.cmbPayType.ValueMember = "Id";
            // Both combos start with nothing selected, which means "no pay type / no server"
            // condition in btnOK_Click.
            this.cmbPayType.SelectedItem = null;

            this.cmbServerItem.DataSource = AgentProvider.Instance.ValidAppServers;
            this.cmbServerItem.DisplayMember = "Name";
            this.cmbServerItem.ValueMember = "Id";
            this.cmbServerItem.SelectedItem = null;

            // Enter in the remark box is consumed and moves focus on. When the current user's
            // owner has Currency 0, the currency box is skipped and focus goes straight to the
            // promotion reason.
            this.txtRemark.KeyPress += delegate(object _sender, KeyPressEventArgs _e)
            {
                if (_e.KeyChar == '\r')
                {
                    _e.Handled = true;
                    if (AgentProvider.Instance.CurrentUser.Owner.Currency == 0)
                    {
                        this.txtPromotionReason.Focus();
                    }
                    else
                    {
                        this.txtCurrency.Focus();
                    }
                }
            };

            // Enter in the currency box is consumed and moves focus to the promotion reason.
            this.txtCurrency.KeyPress += delegate(object _sender, KeyPressEventArgs _e)
            {
                if (_e.KeyChar == '\r')
                {
                    _e.Handled = true;
                    this.txtPromotionReason.Focus();
                }
            };

            PublicLib.Instance.PGPrepare(this.GetType(), this);
        }

        /// <summary>
        /// Replaces Current with a new filter each time, so conditions from an earlier run do not
        /// carry over unless the controls still show them.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Current = new MyStockFilter();
            Current.Left = false;
            // The start and end times are set without a Priority flag, so they apply alongside
            // whatever flags follow.
            Current.StockStartTime = this.dtpStartTime.Value;
            Current.StockEndTime = this.dtpEndTime.Value;

            if (!string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                Current.Priority |= StockFilterPriority.GoodsName;
                Current.GoodsName = txtName.Text.Trim();
            }
            if (!string.IsNullOrEmpty(txtNo.Text.Trim()))
            {
                Current.Priority |= StockFilterPriority.No;
                Current.No = txtNo.Text.Trim();
            }
            // The browse boxes write null into the filter field when they hold nothing, and the
            // flag is added only for a non-null result.
            UCTB<MyGoodsCategoryItem[]>.Instance.FromView(txtItems, ref Current.GoodsCategoryItems);
            if (Current.GoodsCategoryItems != null)
            {
                Current.Priority |= StockFilterPriority.UserGoodsItems;
            }
            UCTB<MyWarehouse[]>.Instance.FromView(txtWarehouses, ref Current.Warehouses);
            if (Current.Warehouses != null)
            {
                Current.Priority |= StockFilterPriority.Warehouses;
            }
            UCTB<MySupplier[]>.Instance.FromView(txtSupplier, ref Current.Suppliers);
            if (Current.Suppliers != null)
            {
                Current.Priority |= StockFilterPriority.Suppliers;
            }
            UCTB<MyUser[]>.Instance.FromView(txtOpUsers, ref Current.Users);
            if (Current.Users != null)
            {
                Current.Priority |= StockFilterPriority.InventoryFlowUsers;
            }
            // A parsed value of 0 is treated as "no currency condition", so the Currency flag is
            // set only for a non-zero amount.
            Current.Currency = PublicLib.ToDecimal(txtCurrency.Text);
            if (Current.Currency != 0)
            {
                Current.Priority |= StockFilterPriority.Currency;
            }
            if (this.cmbPayType.SelectedItem != null)
            {
                Current.PayTypes = new MyPayType[] { this.cmbPayType.SelectedItem as MyPayType };
                Current.Priority |= StockFilterPriority.PayTypes;
            }
            if (cmbStockReverse.SelectedItem != null)
            {
                // Stores the combo's SelectedValue as text, not the selected item.
                Current.PromotionStock = cmbStockReverse.SelectedValue.ToString();
                Current.Priority |= StockFilterPriority.PromotionStock;
            }
            if (this.cmbServerItem.SelectedItem != null)
            {
                // Only one server item can be chosen, so the id array always has exactly one
                // element.
                Current.ServerItemIds = new ulong[] { ((MyServerItem)this.cmbServerItem.SelectedItem).Id };
                Current.Priority |= StockFilterPriority.StockServerIds;
            }
            if (!string.IsNullOrEmpty(txtRemark.Text))
            {
                Current.Remark = txtRemark.Text.Trim();
                Current.Priority |= StockFilterPriority.StockRemark;
            }
            if (!string.IsNullOrEmpty(txtPromotionReason.Text))
            {
                Current.PromotionReason = txtPromotionReason.Text;
                Current.Priority |= StockFilterPriority.PromotionReason;

            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
