/*
 * Writes or removes each warehouse in a list through a new Store and returns that same list as the
 * result's DataSource; an empty list changes nothing.
 */
using System.Collections.Generic;
using Common;
using Entity;

namespace DataAgent
{
    /// <summary>
    /// The warehouses of the shop's database.
    /// </summary>
    public class Warehouse
    {
        public DataUtil.ReturnDataSourceList<MyWarehouse> AddOrUpdateData(List<MyWarehouse> list)
        {
            var store = new Store();
            list.ForEach(w => store.Save(w));
            return new DataUtil.ReturnDataSourceList<MyWarehouse> { DataSource = list };
        }

        public DataUtil.ReturnDataSourceList<MyWarehouse> DeleteData(List<MyWarehouse> list)
        {
            var store = new Store();
            // Only Id picks the row to delete; the other fields go unused.
            list.ForEach(w => store.Delete<MyWarehouse>(w.Id));
            return new DataUtil.ReturnDataSourceList<MyWarehouse> { DataSource = list };
        }
    }
}
