using System.Windows.Forms;
using Common;
using DataAgent;
using Entity;

namespace Client
{
    /// <summary>
    /// Lookups shared by the forms: each sets up the browser to open its list and writes the pick
    /// into the browser's row (Tag and text cell).
    /// </summary>
    public static class ClientCommonFunction
    {
        private static void Browse<T>(ucTextboxBrowser a, System.Func<T, string> text) where T : class
        {
            var f = new QueryBrowser<T>();
            f.SelectCallBack += item =>
            {
                a.Row.Tag = item;
                a.Row.Cells[a.CellVText].Value = text(item);
            };
            a.CallBackForForm = f.ShowDialog;
        }

        /// <summary>
        /// The fault parts (goods) of a model; the goods carry no model, so all are offered.
        /// </summary>
        public static void BrowserProblemInfo(ucTextboxBrowser a, ulong modelId)
        {
            BrowserProblemInfo(a);
        }

        public static void BrowserProblemInfoFuzzy(ucTextboxBrowser a, ulong modelId)
        {
            BrowserProblemInfo(a);
        }

        public static void BrowserProblemInfo(ucTextboxBrowser a)
        {
            Browse<MyGoods>(a, g => g.GoodsName);
        }

        public static void CallBackExpendProjectOut(ucTextboxBrowser a)
        {
            Browse<MyProblem>(a, p => p.Name);
        }
    }
}
