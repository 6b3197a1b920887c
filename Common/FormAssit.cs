using System;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// Moves values between a form's controls and a record.
    /// </summary>
    public static class FormAssit
    {
        /// <summary>
        /// Copies each text box named txt&lt;Property&gt; into the record's property of that name.
        /// </summary>
        public static void Assign(Control.ControlCollection controls, object item)
        {
            foreach (Control control in controls)
            {
                var property = control is TextBox && control.Name.StartsWith("txt") ? item.GetType().GetProperty(control.Name.Substring(3)) : null;
                if (property != null && property.CanWrite && control.Text.Length > 0)
                    property.SetValue(item, Convert.ChangeType(control.Text, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType), null);
                Assign(control.Controls, item);
            }
        }
    }
}
