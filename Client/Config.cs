/*
 * Print settings for stock, stock-reject and sales bills are kept as JSON strings in
 * LocalSetting.Settings, each under its own key. Load turns a stored string back into the setting
 * type, or builds the defaults when the key holds nothing. Save writes a setting as JSON. Each
 * public Load and Save pair goes through these two helpers with one key, so renaming a key loses
 * what was saved under it.
 */
using System.Drawing;
using Entity;
using Newtonsoft.Json;

namespace Client
{
    /// <summary>
    /// 打印设置, 保存在设置数据库(LocalSetting.Settings)中
    /// </summary>
    public class Config
    {
        public static readonly Config Instance = new Config();

        private const string StockKey = "PrintSettingStock";
        private const string StockRejectKey = "PrintSettingStockReject";
        private const string SalesKey = "PrintSettingSales";

        internal static T Load<T>(string key, System.Func<T> defaults)
        {
            // A null entry means nothing has been saved yet. The defaults are built but not
            // stored, so every load before the first save rebuilds them.
            var json = LocalSetting.Settings[key];
            return json == null ? defaults() : JsonConvert.DeserializeObject<T>(json);
        }

        internal static void Save(string key, object value)
        {
            // A null setting is ignored, and the stored one stays in place.
            if (value != null)
                LocalSetting.Settings[key] = JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// 出库单的默认打印设置
        /// </summary>
        public static MyPrintSettingStock DefaultPrintSettingStock()
        {
            return new MyPrintSettingStock
            {
                Height = "11", Width = "65", LogoFile = "", Header = "", Footer = "",
                Factor = "True", ToDate = "True", CreatedUser = "True", Detail = "True", Expired = "False",
                TotalUseMonths = "False", Remaining = "False", Name = "True", Desc = "False",
                ColWidth = "20", Spacing = "2", FontSize = "10", Bills = "6", Invoices = "1", Border = "0"
            };
        }

        public MyPrintSettingStock LoadPrintSettingStock()
        {
            return Load(StockKey, DefaultPrintSettingStock);
        }

        public void SavePrintSettingStock(MyPrintSettingStock setting)
        {
            Save(StockKey, setting);
        }

        public void SetPrintSettingStockToDefault()
        {
            // Resetting stores the defaults instead of removing the key, so later loads read them
            // back from the settings.
            Save(StockKey, DefaultPrintSettingStock());
        }

        public MyPrintSettingStockReject LoadPrintSettingStockReject()
        {
            // Only the font size gets a default here; the other fields keep their initial values.
            return Load(StockRejectKey, () => new MyPrintSettingStockReject { FontSize = "14" });
        }

        public void SavePrintSettingStockReject(MyPrintSettingStockReject setting)
        {
            Save(StockRejectKey, setting);
        }

        /// <summary>
        /// 销售单的默认打印设置
        /// </summary>
        private static MyPrintSettingSales DefaultPrintSettingSales()
        {
            var setting = new MyPrintSettingSales();
            var family = SystemFonts.DefaultFont.FontFamily.Name;
            // The four report text fonts share the system default family at size 10. The hospital
            // name below uses the same family at 16, bold.
            foreach (var font in new[] { setting.ReportDoctors, setting.ReportIssueId, setting.ReportIssueDate, setting.ReportItem })
            {
                font.FontFamily = family;
                font.FontSize = 10;
            }
            setting.ReportHospitalName.FontFamily = family;
            setting.ReportHospitalName.FontSize = 16;
            setting.ReportHospitalName.FontStyle = (int)FontStyle.Bold;
            foreach (var line in new[] { setting.ReportFrame, setting.ReportGrid, setting.ReportLines })
            {
                line.LineStyle = 1;
                line.LineWidth = 1;
            }
            // Texts is indexed directly, so it must already hold at least ten entries when the
            // setting is created.
            setting.Texts[0] = "销售单";
            setting.Texts[9] = "谢谢惠顾";
            return setting;
        }

        public MyPrintSettingSales LoadPrintSettingSales()
        {
            return Load(SalesKey, DefaultPrintSettingSales);
        }

        public void SavePrintSettingSales(MyPrintSettingSales setting)
        {
            Save(SalesKey, setting);
        }
    }
}
