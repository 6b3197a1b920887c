using System.Collections.Generic;
using Entity;

namespace Client
{
    /// <summary>
    /// What a printed sales slip shows: the slip, its lines, the shop and the print settings.
    /// </summary>
    public class MyPrintSalesModel
    {
        public MySales Sales { get; set; }

        public List<MySalesDetail> Details { get; set; }

        public string ShopName { get; set; }

        public MyPrintSettingSales Setting { get; set; }
    }
}
