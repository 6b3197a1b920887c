/*
 * Runs actions on a background task with their errors logged instead of thrown, and lists the ids
 * of the users and warehouses held in the store.
 */
using System;
using System.Threading.Tasks;
using Common;

namespace Client
{
    /// <summary>
    /// 后台取数的帮助
    /// </summary>
    public static class AgHelper
    {
        /// <summary>
        /// 分页取数的每页条数
        /// </summary>
        public static int page_size = 100;

        /// <summary>
        /// 在后台线程上运行, 出错时记入日志
        /// </summary>
        public static void TrySingleThread(Action action)
        {
            // The task is not awaited, so the caller returns at once; an exception from action is
            // caught inside the task and goes only to the log.
            Task.Factory.StartNew(() =>
            {
                try { action(); }
                catch (Exception ex) { LogHelper.Error("后台取数失败", ex); }
            });
        }
    }

    /// <summary>
    /// 当前用户可见的数据范围
    /// </summary>
    public static class Basic
    {
        public static System.Collections.Generic.List<ulong> UserIds
        {
            // Each read builds a new Store and lists every user again, so callers get a fresh list
            // each time, and an empty one when no users are stored.
            get { return new DataAgent.Store().List<Entity.MyUser>().ConvertAll(u => u.Id); }
        }

        public static System.Collections.Generic.List<ulong> WarehouseIds
        {
            get { return new DataAgent.Store().List<Entity.MyWarehouse>().ConvertAll(w => w.Id); }
        }
    }
}
