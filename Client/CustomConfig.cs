/*
 * Keeps the client's remembered choices as process-wide static values that are read and written
 * through public static properties; the class has no instance members and no loading or saving
 * logic of its own. Each value sits in a private static field, and most of those fields are
 * nullable so that null can mean the value was never assigned. The getters for the boolean toggles
 * and for some integers turn null into a built-in default. Strings, lists, the margin object and
 * three nullable integers hand null straight back to the caller. Any code that sets a property
 * changes what every later reader in the process sees, so the only ordering rule is to assign a
 * value before relying on it being non-null.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Only static members are declared, so the values belong to the type rather than to any
    /// object. Creating an instance gives access to nothing extra, and every caller reads and
    /// writes the same shared copies.
    /// </summary>
    public class CustomConfig
    {
        #region config define
        /// <summary>
        /// Backing fields start at null when the type is first used. The getters below treat a null
        /// as never set, which is why value-type settings are declared nullable instead of plain
        /// bool or int.
        /// </summary>
        private static List<string> updateHosts;
        private static string lastBook;
        private static string lastUser;
        private static string lastPass;
        /// <summary>
        /// Nullable so that an unset shortcut preference can read as true through DesktopShortcut
        /// while an explicit false is still kept.
        /// </summary>
        private static bool? desktopShortcut;
        private static string lastLoginType;
        private static string lastLoginLocalhostUser;
        private static string lastLoginLocalhostPass;
        private static string lastLoginNetworkAccount;
        private static string lastLoginNetworkUser;
        private static string lastLoginNetworkPassword;
        private static string notUpdatedVersion;
        private static string serverType;
        private static string serverAddress;
        private static string serverIP;
        /// <summary>
        /// Null until ServerPort is assigned; meanwhile the getter reports 2567 instead of zero.
        /// </summary>
        private static int? serverPort;
        private static string dbBackupDir;
        /// <summary>
        /// These two stay null until set. Unlike the port or row count, their properties expose the
        /// null as is, so backup code must decide what an absent count or day limit means.
        /// </summary>
        private static int? dbBackupSaveCount;
        private static int? dbBackupSaveDays;
        private static bool? showWelcomeTip;
        private static bool? showStockPriceTip;
        private static bool? showStockPrice;
        private static bool? showCostProfitStockReject;
        private static bool? showCostProfitSales;
        private static bool? showCostProfitService;
        /// <summary>
        /// Read through DefaultServiceDays, which substitutes Consts.RepairDays while this is null.
        /// </summary>
        private static int? defaultServiceDays;
        /// <summary>
        /// Chart time-range strings are opaque here: nothing in this class checks or parses them,
        /// and each stays null until its chart's property is assigned.
        /// </summary>
        private static string lastTimeRangeChartSales;
        private static string lastTimeRangeChartRecycle;
        private static string lastTimeRangeChartMake;
        private static string lastTimeRangeChartSupplier;
        private static string lastTimeRangeChartProblem;
        private static string lastTimeRangeChartModel;
        private static string lastTimeRangeChartCustomer;
        private static string lastTimeRangeChartExpend;
        private static string lastTimeRangeChartPayType;
        private static string lastTimeRangeChartUser;
        private static string lastTimeRangeChartProfit;
        private static string lastTimeRangeChartInventory;
        /// <summary>
        /// Null until set; PrintRowsCount reports 15 meanwhile.
        /// </summary>
        private static int? printRowsCount;
        private static bool? showTimeWithData;
        /// <summary>
        /// Printer and paper choices are kept per document kind as plain strings with no default,
        /// so a null means no choice has been remembered for that document yet.
        /// </summary>
        private static string lastPrinterService;
        private static string lastPrinterSales;
        private static string lastPrinterSalesReject;
        private static string lastPrinterStock;
        private static string lastPrinterStockReject;
        private static string lastPrinterPos;
        private static string lastPrinterRecycle;
        /// <summary>
        /// Holds a reference to a Margins object rather than a copy, so changes made to that object
        /// after assignment show up in every later read.
        /// </summary>
        private static Margins lastPaperMarginPos;
        private static string lastPrinterProblem;
        private static string lastPrinterGoods;
        private static string lastPrinterTag;
        private static string lastPaperService;
        private static string lastPaperSales;
        private static string lastPaperSalesReject;
        private static string lastPaperStock;
        private static string lastPaperStockReject;
        /// <summary>
        /// The only numeric paper setting; LastPaper_PosWidth falls back to 5 while this is null.
        /// </summary>
        private static int? lastPaperPosWidth;
        private static string lastPaperRecycle;
        private static string lastPaperProblem;
        private static string lastPaperGoods;
        private static string lastPaperTag;
        private static string lastTag;
        /// <summary>
        /// Stored by reference like updateHosts, and null until a list is assigned.
        /// </summary>
        private static List<string> selectedCateHistorys;
        /// <summary>
        /// Declared int? so that callers can tell a count that was never stored from a stored zero.
        /// </summary>
        private static int? networkLoginTipCount;
        /// <summary>
        /// Unset reads as true through ShowInitTip.
        /// </summary>
        private static bool? showInitTip;



        /// <summary>
        /// Returns the same list object that was assigned, so adding or removing entries through
        /// the getter changes the stored setting directly. Before any assignment it returns null,
        /// which callers must check before enumerating.
        /// </summary>
        public static List<string> UpdateHosts
        {
            get
            {
                return updateHosts;
            }
            set
            {
                updateHosts = value;
            }
        }
        public static string LastBook
        {
            get
            {
                return lastBook;
            }
            set
            {
                lastBook = value;
            }
        }
        public static string LastUser
        {
            get
            {
                return lastUser;
            }
            set
            {
                lastUser = value;
            }
        }
        public static string LastPass
        {
            get
            {
                return lastPass;
            }
            set
            {
                lastPass = value;
            }
        }
        /// <summary>
        /// Defaults to true when nothing was stored. For example, with the field null the getter
        /// returns true; after setting false, the field holds false and the getter returns false.
        /// </summary>
        public static bool DesktopShortcut
        {
            get
            {
                if (desktopShortcut != null)
                {
                    // The field is known to be non-null here, so comparing it with true simply
                    // unwraps the stored value.
                    return desktopShortcut == true;
                }
                return true;
            }
            // The setter takes a plain bool, so once a value is assigned the field can never go
            // back to null through this property, and the true default no longer applies.
            set
            {
                desktopShortcut = value;
            }
        }
        /// <summary>
        /// Along with the localhost and network credential properties below, this is a plain
        /// pass-through: values come back exactly as stored, null included.
        /// </summary>
        public static string LastLoginType
        {
            get
            {
                return lastLoginType;
            }
            set
            {
                lastLoginType = value;
            }
        }
        public static string LastLoginLocalhostUser
        {
            get
            {
                return lastLoginLocalhostUser;
            }
            set
            {
                lastLoginLocalhostUser = value;
            }
        }
        public static string LastLoginLocalhostPass
        {
            get
            {
                return lastLoginLocalhostPass;
            }
            set
            {
                lastLoginLocalhostPass = value;
            }
        }
        public static string LastLoginNetworkAccount
        {
            get
            {
                return lastLoginNetworkAccount;
            }
            set
            {
                lastLoginNetworkAccount = value;
            }
        }
        public static string LastLoginNetworkUser
        {
            get
            {
                return lastLoginNetworkUser;
            }
            set
            {
                lastLoginNetworkUser = value;
            }
        }
        public static string LastLoginNetworkPassword
        {
            get
            {
                return lastLoginNetworkPassword;
            }
            set
            {
                lastLoginNetworkPassword = value;
            }
        }
        /// <summary>
        /// Plain string store. Nothing here compares it with any version, so its format is whatever
        /// the caller writes.
        /// </summary>
        public static string NotUpdatedVersion
        {
            get
            {
                return notUpdatedVersion;
            }
            set
            {
                notUpdatedVersion = value;
            }
        }
        /// <summary>
        /// ServerType, ServerAddress and ServerIP are independent strings; setting one does not
        /// clear or derive the others.
        /// </summary>
        public static string ServerType
        {
            get
            {
                return serverType;
            }
            set
            {
                serverType = value;
            }
        }
        public static string ServerAddress
        {
            get
            {
                return serverAddress;
            }
            set
            {
                serverAddress = value;
            }
        }
        public static string ServerIP
        {
            get
            {
                return serverIP;
            }
            set
            {
                serverIP = value;
            }
        }
        /// <summary>
        /// The port is the only server setting that has a default.
        /// </summary>
        public static int ServerPort
        {
            get
            {
                // GetValueOrDefault returns the stored number when there is one and 2567
                // otherwise. For instance, after ServerPort = 3000 it returns 3000, and on a fresh
                // start it returns 2567.
                return serverPort.GetValueOrDefault(2567);
            }
            set
            {
                serverPort = value;
            }
        }
        public static string DbBackupDir
        {
            get
            {
                return dbBackupDir;
            }
            set
            {
                dbBackupDir = value;
            }
        }
        /// <summary>
        /// Because the property type is int?, assigning null clears a stored backup count and
        /// readers get null back, unlike the integer properties that have defaults.
        /// </summary>
        public static int? DbBackupSaveCount
        {
            set
            {
                dbBackupSaveCount = value;
            }
            get
            {
                return dbBackupSaveCount;
            }
        }
        /// <summary>
        /// Same nullable pass-through as DbBackupSaveCount; a null day limit is returned unchanged.
        /// </summary>
        public static int? DbBackupSaveDays
        {
            set
            {
                dbBackupSaveDays = value;
            }
            get
            {
                return dbBackupSaveDays;
            }
        }
        /// <summary>
        /// Follows the same default-true rule as DesktopShortcut: it reads true until a value is
        /// stored.
        /// </summary>
        public static bool ShowWelcomeTip
        {
            get
            {
                if (showWelcomeTip != null)
                {
                    return showWelcomeTip == true;
                }
                return true;
            }
            set
            {
                showWelcomeTip = value;
            }
        }
        public static bool ShowStockPriceTip
        {
            get
            {
                if (showStockPriceTip != null)
                {
                    return showStockPriceTip == true;
                }
                return true;
            }
            set
            {
                showStockPriceTip = value;
            }
        }
        public static bool ShowStockPrice
        {
            get
            {
                if (showStockPrice != null)
                {
                    return showStockPrice == true;
                }
                return true;
            }
            set
            {
                showStockPrice = value;
            }
        }
        /// <summary>
        /// The three cost and profit toggles are stored separately per document kind. Turning one
        /// off leaves the others at their own stored value or at the true default.
        /// </summary>
        public static bool ShowCostProfit_StockReject
        {
            get
            {
                if (showCostProfitStockReject != null)
                {
                    return showCostProfitStockReject == true;
                }
                return true;
            }
            set
            {
                showCostProfitStockReject = value;
            }
        }
        public static bool ShowCostProfit_Sales
        {
            get
            {
                if (showCostProfitSales != null)
                {
                    return showCostProfitSales == true;
                }
                return true;
            }
            set
            {
                showCostProfitSales = value;
            }
        }
        public static bool ShowCostProfit_Service
        {
            get
            {
                if (showCostProfitService != null)
                {
                    return showCostProfitService == true;
                }
                return true;
            }
            set
            {
                showCostProfitService = value;
            }
        }
        /// <summary>
        /// While unset, this returns the value of Consts.RepairDays at the time of the read. Once a
        /// value is assigned, the stored number wins, even if it equals that constant.
        /// </summary>
        public static int DefaultServiceDays
        {
            get
            {
                return defaultServiceDays.GetValueOrDefault(Consts.RepairDays);
            }
            set
            {
                defaultServiceDays = value;
            }
        }
        /// <summary>
        /// All chart time-range properties are plain pass-throughs over their fields, returning
        /// null for any chart whose range has not been stored.
        /// </summary>
        public static string LastTimeRange_ChartSales
        {
            get
            {
                return lastTimeRangeChartSales;
            }
            set
            {
                lastTimeRangeChartSales = value;
            }
        }
        public static string LastTimeRange_ChartRecycle
        {
            get
            {
                return lastTimeRangeChartRecycle;
            }
            set
            {
                lastTimeRangeChartRecycle = value;
            }
        }
        public static string LastTimeRange_ChartMake
        {
            get
            {
                return lastTimeRangeChartMake;
            }
            set
            {
                lastTimeRangeChartMake = value;
            }
        }
        public static string LastTimeRange_ChartSupplier
        {
            get
            {
                return lastTimeRangeChartSupplier;
            }
            set
            {
                lastTimeRangeChartSupplier = value;
            }
        }
        public static string LastTimeRange_ChartProblem
        {
            get
            {
                return lastTimeRangeChartProblem;
            }
            set
            {
                lastTimeRangeChartProblem = value;
            }
        }
        public static string LastTimeRange_ChartModel
        {
            get
            {
                return lastTimeRangeChartModel;
            }
            set
            {
                lastTimeRangeChartModel = value;
            }
        }
        public static string LastTimeRange_ChartCustomer
        {
            get
            {
                return lastTimeRangeChartCustomer;
            }
            set
            {
                lastTimeRangeChartCustomer = value;
            }
        }
        public static string LastTimeRange_ChartExpend
        {
            get
            {
                return lastTimeRangeChartExpend;
            }
            set
            {
                lastTimeRangeChartExpend = value;
            }
        }
        public static string LastTimeRange_ChartPayType
        {
            get
            {
                return lastTimeRangeChartPayType;
            }
            set
            {
                lastTimeRangeChartPayType = value;
            }
        }
        public static string LastTimeRange_ChartUser
        {
            get
            {
                return lastTimeRangeChartUser;
            }
            set
            {
                lastTimeRangeChartUser = value;
            }
        }
        public static string LastTimeRange_ChartProfit
        {
            get
            {
                return lastTimeRangeChartProfit;
            }
            set
            {
                lastTimeRangeChartProfit = value;
            }
        }
        public static string LastTimeRange_ChartInventory
        {
            get
            {
                return lastTimeRangeChartInventory;
            }
            set
            {
                lastTimeRangeChartInventory = value;
            }
        }
        /// <summary>
        /// Returns 15 until a value is set. No lower or upper bound is enforced, so zero or a
        /// negative count is stored and returned as given.
        /// </summary>
        public static int PrintRowsCount
        {
            get
            {
                return printRowsCount.GetValueOrDefault(15);
            }
            set
            {
                printRowsCount = value;
            }
        }
        /// <summary>
        /// Defaults to true when unset, like the other display toggles.
        /// </summary>
        public static bool ShowTimeWithData
        {
            get
            {
                if (showTimeWithData != null)
                {
                    return showTimeWithData == true;
                }
                return true;
            }
            set
            {
                showTimeWithData = value;
            }
        }
        /// <summary>
        /// Printer names are stored exactly as given, with no lookup against installed printers.
        /// </summary>
        public static string LastPrinter_Service
        {
            get
            {
                return lastPrinterService;
            }
            set
            {
                lastPrinterService = value;
            }
        }
        public static string LastPrinter_Sales
        {
            get
            {
                return lastPrinterSales;
            }
            set
            {
                lastPrinterSales = value;
            }
        }
        public static string LastPrinter_SalesReject
        {
            get
            {
                return lastPrinterSalesReject;
            }
            set
            {
                lastPrinterSalesReject = value;
            }
        }
        public static string LastPrinter_Stock
        {
            get
            {
                return lastPrinterStock;
            }
            set
            {
                lastPrinterStock = value;
            }
        }
        public static string LastPrinter_StockReject
        {
            get
            {
                return lastPrinterStockReject;
            }
            set
            {
                lastPrinterStockReject = value;
            }
        }
        public static string LastPrinter_Pos
        {
            get
            {
                return lastPrinterPos;
            }
            set
            {
                lastPrinterPos = value;
            }
        }
        public static string LastPrinter_Recycle
        {
            get
            {
                return lastPrinterRecycle;
            }
            set
            {
                lastPrinterRecycle = value;
            }
        }
        /// <summary>
        /// Null until assigned, and there is no default margin, so a caller must supply its own
        /// margins until the first assignment.
        /// </summary>
        public static Margins LastPaperMargin_Pos
        {
            get
            {
                return lastPaperMarginPos;
            }
            set
            {
                lastPaperMarginPos = value;
            }
        }
        public static string LastPrinter_Problem
        {
            get
            {
                return lastPrinterProblem;
            }
            set
            {
                lastPrinterProblem = value;
            }
        }
        public static string LastPrinter_Goods
        {
            get
            {
                return lastPrinterGoods;
            }
            set
            {
                lastPrinterGoods = value;
            }
        }
        public static string LastPrinter_Tag
        {
            get
            {
                return lastPrinterTag;
            }
            set
            {
                lastPrinterTag = value;
            }
        }
        /// <summary>
        /// Paper selections are strings for every document kind except the POS width, which is kept
        /// as an integer in LastPaper_PosWidth.
        /// </summary>
        public static string LastPaper_Service
        {
            get
            {
                return lastPaperService;
            }
            set
            {
                lastPaperService = value;
            }
        }
        public static string LastPaper_Sales
        {
            get
            {
                return lastPaperSales;
            }
            set
            {
                lastPaperSales = value;
            }
        }
        public static string LastPaper_SalesReject
        {
            get
            {
                return lastPaperSalesReject;
            }
            set
            {
                lastPaperSalesReject = value;
            }
        }
        public static string LastPaper_Stock
        {
            get
            {
                return lastPaperStock;
            }
            set
            {
                lastPaperStock = value;
            }
        }
        public static string LastPaper_StockReject
        {
            get
            {
                return lastPaperStockReject;
            }
            set
            {
                lastPaperStockReject = value;
            }
        }
        /// <summary>
        /// For example, with nothing stored this returns 5, and after LastPaper_PosWidth = 8 it
        /// returns 8. The value is kept in whatever unit the caller uses when setting it.
        /// </summary>
        public static int LastPaper_PosWidth
        {
            get
            {
                return lastPaperPosWidth.GetValueOrDefault(5);
            }
            set
            {
                lastPaperPosWidth = value;
            }
        }
        public static string LastPaper_Recycle
        {
            get
            {
                return lastPaperRecycle;
            }
            set
            {
                lastPaperRecycle = value;
            }
        }
        public static string LastPaper_Problem
        {
            get
            {
                return lastPaperProblem;
            }
            set
            {
                lastPaperProblem = value;
            }
        }
        public static string LastPaper_Goods
        {
            get
            {
                return lastPaperGoods;
            }
            set
            {
                lastPaperGoods = value;
            }
        }
        public static string LastPaper_Tag
        {
            get
            {
                return lastPaperTag;
            }
            set
            {
                lastPaperTag = value;
            }
        }
        /// <summary>
        /// Plain string store, null until set, and separate from LastPrinter_Tag and LastPaper_Tag.
        /// </summary>
        public static string LastTag
        {
            get
            {
                return lastTag;
            }
            set
            {
                lastTag = value;
            }
        }
        /// <summary>
        /// As with UpdateHosts, the getter hands out the live list, so appending a category through
        /// it updates the remembered history without a separate assignment.
        /// </summary>
        public static List<string> SelectedCateHistorys
        {
            get
            {
                return selectedCateHistorys;
            }
            set
            {
                selectedCateHistorys = value;
            }
        }
        /// <summary>
        /// Returns null while no count has been stored, so a caller that increments it has to
        /// choose its own starting value for null.
        /// </summary>
        public static int? NetworkLoginTipCount
        {
            set
            {
                networkLoginTipCount = value;
            }
            get
            {
                return networkLoginTipCount;
            }
        }
        /// <summary>
        /// Uses the null-coalescing operator instead of the explicit null test used by the other
        /// toggles, with identical results.
        /// </summary>
        public static bool ShowInitTip
        {
            get
            {
                // A null field yields true, and a stored true or false is returned unchanged.
                return showInitTip ?? true;
            }
            set
            {
                showInitTip = value;
            }
        }
        #endregion
    }
}
