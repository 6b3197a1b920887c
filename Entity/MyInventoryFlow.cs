using System;

namespace Entity
{
    /// <summary>
    /// A movement of goods in or out of stock.
    /// </summary>
    public class MyInventoryFlow
    {
        public ulong Id { get; set; }

        public DateTime CreateTime { get; set; }

        public string RecordNo { get; set; }

        public string Name { get; set; }

        public MyUser User { get; set; }

        public decimal PayableAmount { get; set; }

        public string Remark { get; set; }

        /// <summary>
        /// Number of the source document the flow belongs to.
        /// </summary>
        public string SourceSeedNo { get; set; }

        public DateTime? VerifyTime { get; set; }

        public MyUser Verifyer { get; set; }
    }
}
