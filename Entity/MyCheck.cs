using System.Collections.Generic;

namespace Entity
{
    /// <summary>
    /// A stocktake record.
    /// </summary>
    public class MyCheck
    {
        public ulong Id { get; set; }

        public string OrderNo { get; set; }

        public RecordStatus? Status { get; set; }

        public ulong WarehouseId { get; set; }

        /// <summary>
        /// Id of the user who records the stocktake.
        /// </summary>
        public ulong RecordAccId { get; set; }

        public string RecordAccName { get; set; }

        public List<MyCheckDetail> Details { get; set; }

        /// <summary>
        /// Takes the ids a save returns: the first one is the id of the record. An empty or null
        /// list leaves Id as it is.
        /// </summary>
        public void SetID(List<ulong> ids)
        {
            if (ids != null && ids.Count > 0)
                this.Id = ids[0];
        }
    }
}
