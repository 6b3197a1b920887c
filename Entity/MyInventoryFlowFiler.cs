using System;

namespace Entity
{
    /// <summary>
    /// The inventory-flow part of a stock batch update, also used to search flows.
    /// </summary>
    public class MyInventoryFlowFiler
    {
        public MyWarehouse[] Warehouses;

        public MyUser User { get; set; }

        public string SourceSeedNo { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }
    }
}
