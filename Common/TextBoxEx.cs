using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// The text box of the program's forms.
    /// </summary>
    public class TextBoxEx : TextBox
    {
    }
}
