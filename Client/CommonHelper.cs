/*
 * Common.Global and Common.CommonHelper live in the client (namespace Common) because they hand out
 * Entity types, which the Common library cannot reference.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DataAgent;
using Entity;

namespace Common
{
    /// <summary>
    /// The program's global settings.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Goods pickers start by listing only goods in stock.
        /// </summary>
        public static bool NeedInventoryNonZero { get; set; }

        /// <summary>
        /// The column layouts saved for a form's grid, by column name; none are saved.
        /// </summary>
        public static Dictionary<string, MyDataGridViewColumnConfig> GetColumnConfigs(string formName)
        {
            return new Dictionary<string, MyDataGridViewColumnConfig>();
        }
    }

    public static class CommonHelper
    {
        /// <summary>
        /// The units the goods item is counted in.
        /// </summary>
        public static List<MyGoodsUnit> GetUnitsByGoodsId(ulong goodsId)
        {
            return new Store().List<MyGoodsUnit>(u => u.GoodsId == goodsId);
        }

        /// <summary>
        /// Applies saved column layouts to the grid; the layouts carry no settings yet, so the
        /// columns stay as designed.
        /// </summary>
        public static void BindDataGridViewConfig(DataGridView grid, Dictionary<string, MyDataGridViewColumnConfig> configs)
        {
        }
    }
}
