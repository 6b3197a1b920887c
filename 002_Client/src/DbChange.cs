using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// A form that changed the database tells it here: the lists MyDataManager keeps are read
    /// again when next used, and Changed lets other screens reload.
    /// </summary>
    public static class DbChangeExtensions
    {
        public static event EventHandler Changed;

        public static void DbChange(this Form form)
        {
            MyDataManager.Instance.Clear();
            if (Changed != null)
                Changed(form, EventArgs.Empty);
        }
    }
}
