using System.Collections.Generic;
using System.Linq;
using Common;
using DataAgent;
using Entity;

namespace Client
{
    /// <summary>
    /// Lists kept in memory for the screens, reloaded from the database on demand.
    /// </summary>
    public class MyDataManager
    {
        public static readonly MyDataManager Instance = new MyDataManager();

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
    }
}
