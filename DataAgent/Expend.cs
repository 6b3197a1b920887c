using System.Collections.Generic;
using System.Linq;
using Common;
using Entity;

namespace DataAgent
{
    /// <summary>
    /// The expenses of the shop.
    /// </summary>
    public class Expend
    {
        public DataUtil.ReturnDataSourceList<MyExpend> AddData(List<MyExpend> list)
        {
            var store = new Store();
            list.ForEach(item => store.Save(item));
            return new DataUtil.ReturnDataSourceList<MyExpend> { DataSource = list };
        }

        /// <summary>
        /// The expenses inside the filter's dates (each bound optional) and of its project (by id),
        /// oldest first.
        /// </summary>
        public DataUtil.ReturnDataSourceList<MyExpend> GetDataList(MyExpendFilter filter)
        {
            var list = new Store().List<MyExpend>(e =>
                (filter == null || !filter.CreateTimeMin.HasValue || e.CreateTime >= filter.CreateTimeMin.Value) &&
                (filter == null || !filter.CreateTimeMax.HasValue || e.CreateTime <= filter.CreateTimeMax.Value) &&
                (filter == null || filter.Project == null || (e.Project != null && e.Project.Id == filter.Project.Id)));
            return new DataUtil.ReturnDataSourceList<MyExpend> { DataSource = list.OrderBy(e => e.CreateTime).ToList() };
        }
    }

    /// <summary>
    /// The expense projects of the shop.
    /// </summary>
    public class ExpendProject
    {
        public DataUtil.ReturnDataSourceList<MyExpendProject> GetTreeDataList()
        {
            return new DataUtil.ReturnDataSourceList<MyExpendProject> { DataSource = new Store().List<MyExpendProject>() };
        }

        public DataUtil.ReturnDataSourceList<MyExpendProject> AddOrUpdateData(List<MyExpendProject> list)
        {
            var store = new Store();
            list.ForEach(item => store.Save(item));
            return new DataUtil.ReturnDataSourceList<MyExpendProject> { DataSource = list };
        }

        /// <summary>
        /// Deletes the projects and the expenses recorded under them.
        /// </summary>
        public DataUtil.ReturnDataSourceList<MyExpendProject> DeleteData(List<MyExpendProject> list)
        {
            var store = new Store();
            var expends = store.List<MyExpend>();
            foreach (var item in list)
            {
                store.Delete<MyExpendProject>(item.Id);
                foreach (var expend in expends.Where(e => e.Project != null && e.Project.Id == item.Id))
                    store.Delete<MyExpend>(expend.Id);
            }
            return new DataUtil.ReturnDataSourceList<MyExpendProject> { DataSource = list };
        }

        /// <summary>
        /// Deletes the projects grouped under the named project.
        /// </summary>
        public void DeleteChildData(string name)
        {
            this.DeleteData(new Store().List<MyExpendProject>(p => p.ItemGroup == name));
        }
    }
}
