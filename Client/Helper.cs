/*
 * Fills a warehouse choice box with the warehouses in the store.
 */
using System.Collections;
using System.Windows.Forms;
using DataAgent;
using Entity;

namespace Client
{
    public static class Helper
    {
        /// <summary>
        /// 把仓库列表填入选择框
        /// </summary>
        public static void GetList(ComboBox box, IList items)
        {
            // The list is emptied first, so repeated calls don't add the warehouses twice.
            items.Clear();
            foreach (var warehouse in new Store().List<MyWarehouse>())
                items.Add(warehouse);
            box.DisplayMember = "Name";
        }
    }
}
