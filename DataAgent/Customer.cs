/*
 * Saves or deletes customers one by one and returns the list it was given.
 */
using System.Collections.Generic;
using Common;
using Entity;

namespace DataAgent
{
    /// <summary>
    /// The customers of the shop's database.
    /// </summary>
    public class Customer
    {
        public DataUtil.ReturnDataSourceList<MyCustomer> AddOrUpdateData(List<MyCustomer> list)
        {
            var store = new Store();
            // Save gives each customer whose id is 0 its new id, so the returned list carries
            // those ids.
            list.ForEach(c => store.Save(c));
            return new DataUtil.ReturnDataSourceList<MyCustomer> { DataSource = list };
        }

        public DataUtil.ReturnDataSourceList<MyCustomer> DeleteData(List<MyCustomer> list)
        {
            var store = new Store();
            // Only each customer's id is used.
            list.ForEach(c => store.Delete<MyCustomer>(c.Id));
            return new DataUtil.ReturnDataSourceList<MyCustomer> { DataSource = list };
        }
    }
}
