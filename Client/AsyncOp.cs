/*
 * Moves work off the UI thread and brings the outcome back. Execute captures the caller's
 * synchronization context, runs work on a pool thread, then posts either the error report or done
 * to that context. TaskLoading shows a wait cursor around synchronous work.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;

namespace Client
{
    /// <summary>
    /// 后台执行: work 在线程池上运行, 完成后 done 回到调用者的界面线程运行; work 出错时提示错误, 不运行 done。
    /// </summary>
    public static class AsyncOp
    {
        public static void Execute(Action work, Action done)
        {
            // Captured before the task starts, because on the pool thread this would no longer be
            // the UI context.
            var context = SynchronizationContext.Current;
            Task.Factory.StartNew(() =>
            {
                Exception error = null;
                try { work(); }
                catch (Exception ex) { error = ex; }
                Action back = () =>
                {
                    if (error != null)
                    {
                        LogHelper.Error("后台执行失败", error);
                        MessageUtil.ShowError(error.Message);
                    }
                    else if (done != null)
                        done();
                };
                // Without a context, as in a call from a non-UI thread, the error report or done
                // runs on the pool thread itself.
                if (context != null)
                    context.Post(_ => back(), null);
                else
                    back();
            });
        }
    }

    /// <summary>
    /// 执行期间显示等待光标
    /// </summary>
    public static class TaskLoading
    {
        public static void Handle(string text, Action action)
        {
            Cursor.Current = Cursors.WaitCursor;
            try { action(); }
            finally { Cursor.Current = Cursors.Default; }
        }
    }

    /// <summary>
    /// 界面文字: 以键取显示的文字(无译文时为键本身)
    /// </summary>
    public static class MESGroup
    {
        public static string GetText(string key)
        {
            return key;
        }
    }
}
