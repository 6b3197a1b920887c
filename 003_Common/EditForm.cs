using System;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// Base of the forms that edit one record: Data is the record edited (null for a new one), and
    /// Saved tells the caller the record that was saved.
    /// </summary>
    public class EditForm<T> : Form
    {
        public T Data { get; set; }

        public event Action<T> Saved;

        protected void OnSaved(T data)
        {
            if (this.Saved != null)
                this.Saved(data);
        }
    }
}
