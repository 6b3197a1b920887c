using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataAgent;

namespace Client
{
    /// <summary>
    /// The base of the forms that add or edit one record. Original is the record edited (null for a
    /// new one) and Data the record the form saves; Saved tells the opener about a saved record.
    /// The members CurrentObject, BusinessData, SetObject and IsSave serve the forms that save
    /// through BusinessData; m_Mas, InitializeComponent2 and LoadNewForm the forms that start on
    /// m_Mas.
    /// </summary>
    public class EditForm<T> : Form where T : class, new()
    {
        private T original;

        /// <summary>
        /// The record edited; setting it also makes it the Data that the form saves or deletes.
        /// </summary>
        public T Original
        {
            get { return original; }
            set { original = value; Data = value; }
        }

        public T Data { get; set; }

        /// <summary>
        /// The id of the record being edited (0 for a new one).
        /// </summary>
        public ulong ID => Data == null ? 0 : Store.GetId(Data);

        /// <summary>
        /// Where the form's records are saved.
        /// </summary>
        public EditList List { get; } = new EditList();

        /// <summary>
        /// Makes the record the one the form edits.
        /// </summary>
        protected void BindData(T data)
        {
            Data = data;
        }

        /// <summary>
        /// The colour the form shows its record in.
        /// </summary>
        public System.Drawing.Color ShowColor { get; set; }

        public event Action<T> Saved;

        protected void OnSaved(T data)
        {
            Saved?.Invoke(data);
        }

        /// <summary>
        /// The record being edited, made new when the form has none.
        /// </summary>
        public T CurrentObject
        {
            get { return Data ?? (Data = new T()); }
            set { Data = value; }
        }

        public EditBusiness<T> BusinessData { get; set; }

        public bool IsSave { get; set; }

        public EditForm()
        {
            BusinessData = new EditBusiness<T>(this);
        }

        /// <summary>
        /// Takes the controls' values into CurrentObject; false stops the save.
        /// </summary>
        protected virtual bool SetObject()
        {
            return true;
        }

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
            m_Mas = Original != null ? Original : new T();
        }

        internal void RaiseSaved(T data)
        {
            OnSaved(data);
        }
    }

    /// <summary>
    /// Saving for an EditForm: its records go to the shop's database, and the opener learns of a
    /// saved one through the form's Saved.
    /// </summary>
    public class EditBusiness<T> where T : class, new()
    {
        private readonly EditForm<T> form;

        public EditOperations<T> MyOperations { get; } = new EditOperations<T>();

        public EditBusiness(EditForm<T> form)
        {
            this.form = form;
        }

        /// <summary>
        /// A control changed: the form holds unsaved edits.
        /// </summary>
        public void MyForm_ValueChanged(object sender, EventArgs e)
        {
            form.IsSave = false;
        }

        public void BindToList(bool isUpdate, T data)
        {
            form.RaiseSaved(data);
        }
    }

    /// <summary>
    /// The shop's database as an edit form saves to it.
    /// </summary>
    public class EditList
    {
        /// <summary>
        /// Saves the record and gives its id.
        /// </summary>
        public ulong Save<T>(T data, bool refresh)
        {
            return Store.GetId(new Store().Save(data));
        }
    }

    public class EditOperations<T> where T : class, new()
    {
        public bool MyUpdate(T data, out string error)
        {
            List<ulong> ids;
            return MyInsert(data, out error, out ids);
        }

        public bool MyInsert(T data, out string error, out List<ulong> ids)
        {
            error = "";
            ids = new List<ulong>();
            try
            {
                ids.Add(Store.GetId(new Store().Save(data)));
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }
    }
}
