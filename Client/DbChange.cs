using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// A form that changed the database tells it here: the lists MyDataManager keeps are read
    /// again when next used.
    /// </summary>
    public static class DbChangeExtensions
    {
        public static void DbChange(this Form form)
        {
            MyDataManager.Instance.Clear();
        }
    }
}
