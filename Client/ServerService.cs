using System.Linq;
using System.Threading;
using DataAgent;
using Entity;

namespace Client
{
    public enum ServerStatus
    {
        /// <summary>
        /// 正在获取状态
        /// </summary>
        TODO,
        /// <summary>
        /// 未启动
        /// </summary>
        STOP,
        /// <summary>
        /// 工作中
        /// </summary>
        WORK
    }

    /// <summary>
    /// The station's work mode: while it runs, a background loop counts the open service jobs and
    /// the recycle records and reports them to the main window.
    /// </summary>
    public class ServerService
    {
        public static readonly ServerService Instance = new ServerService();

        public ServerStatus Status = ServerStatus.TODO;

        public int Interval = 2000;

        private Thread loop;

        /// <summary>
        /// Reads the state in the background: no loop runs at start, so it turns to STOP.
        /// </summary>
        public void ReadStatus()
        {
            ThreadPool.QueueUserWorkItem(_ => Status = loop == null ? ServerStatus.STOP : ServerStatus.WORK);
        }

        public void StartLoop(string device)
        {
            Status = ServerStatus.WORK;
            var thread = new Thread(() =>
            {
                while (loop == Thread.CurrentThread)
                {
                    var store = new Store();
                    int jobs = store.List<MyService>(s => s.Status != ServiceBillStatus.Finished && s.Status != ServiceBillStatus.Cancel).Count;
                    int recycles = store.List<MyRecycle>().Count;
                    frmMain.Instance?.UpdateServiceWorkingCount(jobs);
                    frmMain.Instance?.UpdateRecycleWorkingCount(recycles);
                    Thread.Sleep(Interval);
                }
            }) { IsBackground = true, Name = "ServerService " + device };
            loop = thread;
            thread.Start();
        }

        public void StopLoop()
        {
            loop = null;
            Status = ServerStatus.STOP;
        }
    }

    /// <summary>
    /// This station.
    /// </summary>
    public class LocalService
    {
        public static readonly LocalService Instance = new LocalService();

        public string LocalDevice
        {
            get { return System.Environment.MachineName; }
        }
    }
}
