using Entity;

namespace Client
{
    /// <summary>
    /// This installation of the program, which the sales slips it takes carry.
    /// </summary>
    public static class ConstantFieldValue
    {
        public static string ClientID = ProductConfigInitor.PRODUCT_ID;
    }

    /// <summary>
    /// Rows on one page of a list.
    /// </summary>
    public static class DefindConfig
    {
        public static int PageSize = 20;
    }

    /// <summary>
    /// The record statuses a list can be shown by.
    /// </summary>
    public static class RecordStatusTTSService
    {
        public class RecordStatusItem
        {
            public string Text { get; set; }

            /// <summary>
            /// The status, or null for all.
            /// </summary>
            public RecordStatus? Value { get; set; }

            public override string ToString()
            {
                return Text;
            }
        }
    }

    /// <summary>
    /// The print template chosen for sales slips; null when none is.
    /// </summary>
    public static class SalesBillPrintHelper
    {
        public static ulong? CurrentPrintId = 1;
    }
}
