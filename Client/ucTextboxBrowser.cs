/*
 * A text box with a browse button. It lives in the client (namespace Common) because its selected
 * list carries Entity.IDandName, which the Common library cannot reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Entity;

namespace Common
{
    /// <summary>
    /// A text box with a browse button: the button raises Browse, whose handler picks a value and
    /// sets Value. It also holds the extra conditions (ExtFilter, "a=1;b=2") that a list applies.
    /// </summary>
    public class ucTextboxBrowser : UserControl
    {
        public delegate void BrowseHandler(ucTextboxBrowser sender);

        public event BrowseHandler Browse;

        private readonly TextBox txtValue;
        private readonly Button btnBrowse;
        private object value;
        private string extFilter;
        private Label labelFilter;

        public ucTextboxBrowser()
        {
            txtValue = new TextBox { Name = "txtValue", Dock = DockStyle.Fill };
            btnBrowse = new Button { Name = "btnBrowse", Text = "...", Dock = DockStyle.Right, Width = 28 };
            btnBrowse.Click += (s, e) => PerformBrowse();
            var grid = new DataGridView();
            grid.Columns.Add("Text", "Text");
            grid.Rows.Add();
            Row = grid.Rows[0];
            txtValue.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(txtValue);
            Controls.Add(btnBrowse);
            Height = txtValue.Height;
        }

        /// <summary>
        /// Raised after the lookup dialog that a Browse handler set up (CallBackForForm) closed.
        /// </summary>
        public event Action<ucTextboxBrowser, DataGridViewRow> OnBrowser;

        /// <summary>
        /// Opens the lookup dialog; a Browse handler sets it. The dialog writes its pick into Row:
        /// the object into Row.Tag, its text into the cell CellVText.
        /// </summary>
        public Func<DialogResult> CallBackForForm;

        public DataGridViewRow Row { get; set; }

        public int CellVText { get; set; }

        /// <summary>
        /// Raises Browse, opens the lookup dialog it set up, and takes the pick as the value.
        /// </summary>
        public void PerformBrowse()
        {
            Browse?.Invoke(this);
            if (CallBackForForm == null)
                return;
            CallBackForForm();
            if (Row.Tag != null)
            {
                value = Row.Tag;
                txtValue.Text = Convert.ToString(Row.Cells[CellVText].Value);
            }
            OnBrowser?.Invoke(this, Row);
        }

        public object GetSelectedItem()
        {
            return value;
        }

        /// <summary>
        /// The chosen value; the box shows it (a list as its items joined by commas).
        /// </summary>
        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                var list = value as IEnumerable;
                txtValue.Text = value == null ? "" : value is string || list == null ? NameOf(value) : string.Join(",", list.Cast<object>().Select(NameOf));
            }
        }

        /// <summary>
        /// An item as the box shows it: by its Name where it has one.
        /// </summary>
        private static string NameOf(object item)
        {
            return Convert.ToString(item.GetType().GetProperty("Name")?.GetValue(item) ?? item);
        }

        /// <summary>
        /// The text in the box.
        /// </summary>
        public string BoundText => txtValue.Text;

        /// <summary>
        /// The text in the box, as the forms read it.
        /// </summary>
        public override string Text
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        /// <summary>
        /// Ends a browse with the result; the box has no drop-down of its own to close.
        /// </summary>
        public void Close(DialogResult result)
        {
        }

        /// <summary>
        /// The query the browser stands for, and the relation it is limited to.
        /// </summary>
        public string Code { get; set; }

        public string Filter { get; set; }

        public List<IDandName> SelList { get; set; }

        /// <summary>
        /// The extra conditions, "a=1;b=2"; the filter label shows them.
        /// </summary>
        public string ExtFilter
        {
            get { return extFilter; }
            set
            {
                extFilter = value;
                if (labelFilter != null)
                    labelFilter.Text = value ?? "";
            }
        }

        public bool ContainCondition(string condition)
        {
            return !string.IsNullOrEmpty(extFilter) && extFilter.Split(';').Contains(condition);
        }

        /// <summary>
        /// The browser opens no dialogs of its own, so it keeps no owner form.
        /// </summary>
        public void SetParentForm(Form form)
        {
        }

        public void SetLabelFilter(Label label)
        {
            labelFilter = label;
            ExtFilter = extFilter;
        }

        /// <summary>
        /// The box keeps no key state of its own, so nothing is left to clear.
        /// </summary>
        public void ClearKeyEvents()
        {
        }

        /// <summary>
        /// The path of a name under the browser: the name itself, or "" for none.
        /// </summary>
        public string GetBrowserPath(string name)
        {
            return name ?? "";
        }
    }

    /// <summary>
    /// Moves a value of type T between a browser box and a variable.
    /// </summary>
    public class UCTB<T>
    {
        public static readonly UCTB<T> Instance = new UCTB<T>();

        /// <summary>
        /// Reads the box's value into the variable (default when it holds none of type T).
        /// </summary>
        public void FromView(ucTextboxBrowser box, ref T target)
        {
            target = box.Value is T ? (T)box.Value : default(T);
        }

        /// <summary>
        /// Shows the value in the box.
        /// </summary>
        public void FromView(ucTextboxBrowser box, T value)
        {
            box.Value = value;
        }
    }

    /// <summary>
    /// Short keys of the browser boxes.
    /// </summary>
    public static class ShortKeyExtensions
    {
        /// <summary>
        /// Ties the box's browse action (its button) to the handlers given; null ones are skipped.
        /// </summary>
        public static void SetupShortKey(this DataAgent.PublicLib lib, ucTextboxBrowser box, ucTextboxBrowser.BrowseHandler first, ucTextboxBrowser.BrowseHandler second, ucTextboxBrowser.BrowseHandler third)
        {
            foreach (var handler in new[] { first, second, third })
                if (handler != null)
                    box.Browse += handler;
        }
    }
}
