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

        /// <summary>
        /// The record being edited, null for a new one.
        /// </summary>
        public T Original { get; set; }

        /// <summary>
        /// The record the form works on.
        /// </summary>
        protected T m_Mas;

        /// <summary>
        /// Set-up run before the designer part (nothing to do here).
        /// </summary>
        protected void InitializeComponent2(object arg)
        {
        }

        /// <summary>
        /// Starts the form on the record: the one being edited, or a new one.
        /// </summary>
        protected void LoadNewForm()
        {
            m_Mas = Original != null ? Original : Activator.CreateInstance<T>();
        }

        public event Action<T> Saved;

        protected void OnSaved(T data)
        {
            if (this.Saved != null)
                this.Saved(data);
        }
    }
}
