using System.Collections.Generic;
using System.Linq;
using Entity;

namespace DataAgent
{
    /// <summary>
    /// The sales return slips of the shop's database and their lines.
    /// </summary>
    public static class PostBusinessData
    {
        private static bool Matches(MySalesReject reject, MySalesRejectFilter filter)
        {
            return (filter.Id == 0 || reject.Id == filter.Id)
                && (filter.Statuses == null || filter.Statuses.Count == 0 || filter.Statuses.Contains(reject.RecordStatus));
        }

        public static int GetSalesRejectCount(MySalesRejectFilter filter)
        {
            return new Store().List<MySalesReject>(r => Matches(r, filter)).Count;
        }

        /// <summary>
        /// One page (from 1) of the matching slips, MySalesRejectFilter.pageSize a page.
        /// </summary>
        public static List<MySalesReject> GetSalesRejectListPart(MySalesRejectFilter filter, int pageIndex = 1)
        {
            int total;
            return new Store().Page<MySalesReject>(pageIndex, MySalesRejectFilter.pageSize, r => Matches(r, filter), out total);
        }

        /// <summary>
        /// The lines of the filter's slip.
        /// </summary>
        public static List<MySalesRejectDetail> GetSalesRejectDetailListPart(MySalesRejectDetailFilter filter)
        {
            return new Store().List<MySalesRejectDetail>(d => filter.SalesReject == null || (d.SalesReject != null && d.SalesReject.Id == filter.SalesReject.Id));
        }
    }
}
