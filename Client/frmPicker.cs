using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataAgent;
using Entity;

namespace Client
{
    /// <summary>
    /// A picker dialog: a list of items and OK, which hands the chosen ones to OnChosen and closes.
    /// Nothing chosen keeps it open.
    /// </summary>
    public class frmPicker : Form
    {
        protected readonly ListBox lstItems;
        private readonly Button btnOK;

        public frmPicker(string title, IEnumerable items, string displayMember, bool multiSelect = false)
        {
            lstItems = new ListBox { Name = "lstItems", Dock = DockStyle.Fill, DisplayMember = displayMember, IntegralHeight = false };
            lstItems.SelectionMode = multiSelect ? SelectionMode.MultiExtended : SelectionMode.One;
            foreach (object item in items)
                lstItems.Items.Add(item);
            lstItems.DoubleClick += (s, e) => btnOK.PerformClick();
            btnOK = new Button { Name = "btnOK", Text = "确定", Dock = DockStyle.Bottom };
            btnOK.Click += btnOK_Click;
            Controls.Add(lstItems);
            Controls.Add(btnOK);
            ClientSize = new System.Drawing.Size(300, 360);
            StartPosition = FormStartPosition.CenterParent;
            Text = title;
        }

        protected virtual void OnChosen(List<object> items)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var chosen = lstItems.SelectedItems.Cast<object>().ToList();
            if (chosen.Count == 0)
                return;
            OnChosen(chosen);
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>
    /// A picker that hands the item chosen to Selected.
    /// </summary>
    public class frmPicker<T> : frmPicker
    {
        public event Action<T> Selected;

        public frmPicker(string title, IEnumerable items, string displayMember) : base(title, items, displayMember) { }

        protected override void OnChosen(List<object> items)
        {
            Selected?.Invoke((T)items[0]);
        }
    }

    /// <summary>
    /// 选择仓库: the enabled warehouses.
    /// </summary>
    public class frmMyWarehouseFilter : frmPicker<MyWarehouse>
    {
        public frmMyWarehouseFilter() : base("选择仓库", new Store().List<MyWarehouse>(w => w.IsEnabled == 1), "Name") { }
    }

    /// <summary>
    /// 选择库存来源: the inventory flow lines made in the period.
    /// </summary>
    public class frmMyInventorySource : frmPicker
    {
        private readonly Action<MyInventoryFlowItem> selected;

        public frmMyInventorySource(DateTime from, DateTime to, Action<MyInventoryFlowItem> selected)
            : base("选择库存来源", new Store().List<MyInventoryFlowItem>(i => i.CreateTime >= from && i.CreateTime <= to), "RecordNo")
        {
            this.selected = selected;
        }

        protected override void OnChosen(List<object> items)
        {
            selected((MyInventoryFlowItem)items[0]);
        }
    }

    /// <summary>
    /// 选择分类: the goods categories.
    /// </summary>
    public class frmMyGoodsCateFilter : frmPicker<MyGoodsCate>
    {
        public frmMyGoodsCateFilter() : base("选择分类", new Store().List<MyGoodsCate>(), "CateName") { }
    }

    /// <summary>
    /// 选择客户: the customers.
    /// </summary>
    public class frmMyCustomerFilter : frmPicker<MyCustomer>
    {
        public frmMyCustomerFilter() : base("选择客户", new Store().List<MyCustomer>(), "Name") { }
    }

    /// <summary>
    /// 选择数值: the numbers given, each as a goods item carrying it in SalePrice1.
    /// </summary>
    public class frmMyGoodsNumberFilter : frmPicker<MyGoods>
    {
        public frmMyGoodsNumberFilter(List<MyGoods> numbers) : base("选择数值", numbers, "SalePrice1") { }
    }

    /// <summary>
    /// 选择标签明细: goods to put on a tag, one detail each (its barcode and unit).
    /// </summary>
    public class frmMyTagDetailFilter : frmPicker
    {
        public event Action<List<MyTagDetail>> Selected;

        public frmMyTagDetailFilter() : base("选择标签明细", new Store().List<MyGoods>(), "GoodsName", true) { }

        protected override void OnChosen(List<object> items)
        {
            Selected?.Invoke(items.Cast<MyGoods>().Select(g => new MyTagDetail { Barcode = g.Barcode1, HisUnitName = g.GoodsUnit, TransformQuantity = 1 }).ToList());
        }
    }
}
