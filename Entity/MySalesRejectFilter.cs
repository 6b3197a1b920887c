using System.Collections.Generic;

namespace Entity
{
    /// <summary>
    /// Search conditions for sales reject slips.
    /// </summary>
    public class MySalesRejectFilter : MySalesReject
    {
        /// <summary>
        /// Statuses the slips may have; empty for any.
        /// </summary>
        public List<RecordStatus> Statuses { get; set; } = new List<RecordStatus>();

        /// <summary>
        /// Rows on one page of the list.
        /// </summary>
        public static int pageSize = 20;

        /// <summary>
        /// Adds a status, given by its number, to the statuses searched for.
        /// </summary>
        public void AddStatus(int status)
        {
            if (this.Statuses == null)
                this.Statuses = new List<RecordStatus>();
            this.Statuses.Add((RecordStatus)status);
        }

        /// <summary>
        /// A copy with its own status list, so adding a status to it leaves this filter as it is.
        /// </summary>
        public object Clone()
        {
            MySalesRejectFilter filter = (MySalesRejectFilter)this.MemberwiseClone();
            filter.Statuses = this.Statuses == null ? null : new List<RecordStatus>(this.Statuses);
            return filter;
        }
    }
}
