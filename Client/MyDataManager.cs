using System.Collections.Generic;
using System.Linq;
using Common;
using DataAgent;
using Entity;

namespace Client
{
    /// <summary>
    /// Lists kept in memory for the screens, reloaded from the database on demand. The customers
    /// and warehouses are read when first needed, and again after DbChange or when another
    /// database is opened.
    /// </summary>
    public class MyDataManager
    {
        public static readonly MyDataManager Instance = new MyDataManager();

        private string file;
        private List<MyCustomer> customerList;
        private List<MyWarehouse> warehouse;

        public List<MyExpendProject> ExpendProjectList { get; } = new List<MyExpendProject>();

        /// <summary>
        /// Reloads the expense projects into the same list.
        /// </summary>
        public void InitExpendProjectList()
        {
            var list = DataUtil.getDataOK(new ExpendProject().GetTreeDataList()).DataSource;
            this.ExpendProjectList.Clear();
            this.ExpendProjectList.AddRange(list);
        }

        private Store Open()
        {
            if (file != Store.DefaultFile)
                Clear();
            file = Store.DefaultFile;
            return new Store();
        }

        public List<MyCustomer> CustomerList
        {
            get { var store = Open(); return customerList ?? (customerList = store.List<MyCustomer>()); }
        }

        /// <summary>
        /// The conditions of the last customer search.
        /// </summary>
        public MyCustomerFilter searchCustomerFilter { get; set; }

        public List<MyWarehouse> Warehouse
        {
            get { var store = Open(); return warehouse ?? (warehouse = store.List<MyWarehouse>()); }
        }

        /// <summary>
        /// Replaces the item of the same id in the list, or adds it.
        /// </summary>
        public void AddOrUpdateList<T>(List<T> list, T item)
        {
            ulong id = Store.GetId(item);
            int index = list.FindIndex(x => (object)x == (object)item || (id != 0 && Store.GetId(x) == id));
            if (index >= 0)
                list[index] = item;
            else
                list.Add(item);
        }

        /// <summary>
        /// Forgets the customers and warehouses, so they are read again from the database.
        /// </summary>
        public void Clear()
        {
            customerList = null;
            warehouse = null;
        }
    }
}
