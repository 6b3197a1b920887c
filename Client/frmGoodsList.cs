/*
 * A selection dialog that wraps ucGoodsList1. Its filter, goods-type, inventory-only and warehouse
 * properties pass straight through to the inner list, so they can be set before the dialog is
 * shown. When the list reports a goods item, warehouse and inventory entry, the dialog forwards
 * them through Selected and then closes itself. Key presses on the form go to the list's own
 * handler.
 */
using DataAgent;
using Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// 物资选择器
    /// </summary>
    public partial class frmGoodsList : Form
    {
        /// <summary>
        /// 选中事件
        /// </summary>
        /// <param name="m">物资</param>
        /// <param name="warehouse">仓库</param>
        /// <param name="minv">库存</param>
        public delegate void SelectedHandle(MyGoods m, MyWarehouse warehouse, MyInventoryFlowItem minv);
        /// <summary>
        /// Must be subscribed before the form loads; the load handler links the inner list only
        /// when a subscriber already exists.
        /// </summary>
        public event SelectedHandle Selected;

        /// <summary>
        /// 设置/获取对应的物料类型
        /// </summary>
        public MyGoodsFilter Filter
        {
            get { return ucGoodsList1.Filter; }
            set { ucGoodsList1.Filter = value; }
        }

        /// <summary>
        /// 要显示的物料种类
        /// </summary>
        public List<GoodsType> ShowGoodsTypes
        {
            get { return ucGoodsList1.ShowGoodsTypes; }
            set { ucGoodsList1.ShowGoodsTypes = value; }
        }

        /// <summary>
        /// 只能选择有库存的
        /// </summary>
        public bool SelectHasInventory
        {
            get { return ucGoodsList1.SelectHasInventory; }
            set { ucGoodsList1.SelectHasInventory = value; }
        }

        /// <summary>
        /// 当前仓库
        /// </summary>
        public MyWarehouse Warehouse
        {
            get { return ucGoodsList1.Warehouse; }
            set { ucGoodsList1.Warehouse = value; }
        }

        /// <summary>
        /// 仓库禁止选择
        /// </summary>
        public bool WarehouseReadOnly
        {
            get { return ucGoodsList1.WarehouseReadOnly; }
            set { ucGoodsList1.WarehouseReadOnly = value; }
        }

        /// <summary>
        /// 设置/获取关键字
        /// </summary>
        public string Keyword { get; set; }

        /// <summary>
        /// The keyword is kept in Keyword; an omitted argument gives an empty string.
        /// </summary>
        public frmGoodsList(string keyword = "")
        {
            InitializeComponent();
            this.Keyword = keyword;
        }

        private void frmGoodsList_Load(object sender, EventArgs e)
        {
            if (Selected != null)
            {
                // Forwarding is subscribed before closing, so the caller receives the selection
                // while the dialog is still open, and the dialog closes afterwards.
                ucGoodsList1.Selected += (g, w, v) => Selected(g, w, v);
                ucGoodsList1.Selected += (g, w, v) => Close();
            }
        }

        private void frmGoodsList_KeyDown(object sender, KeyEventArgs e)
        {
            ucGoodsList1.HandKeyDown(e);
        }
    }
}
