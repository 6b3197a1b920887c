using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// The base of the filter dialogs: the filter being edited (Filter, which the stock filter
    /// reads as Current) and ProcessFilter, which ends the dialog with OK once the filter is filled.
    /// </summary>
    public class FilterForm<T> : Form where T : class, new()
    {
        public T Filter { get; set; } = new T();

        public T Current
        {
            get { return Filter; }
            set { Filter = value; }
        }

        protected void ProcessFilter()
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
