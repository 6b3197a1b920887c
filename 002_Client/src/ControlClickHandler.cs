using System.Drawing;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// A command raised by a tile ("Select", "GNum", "PNum", "Delete").
    /// </summary>
    public delegate void ControlClickHandler(string command);

    /// <summary>
    /// The text a frmNumInput was finished with.
    /// </summary>
    public delegate void FinishedHandle(string value);

    public static class ControlExtensions
    {
        /// <summary>
        /// Whether the mouse pointer is over the control.
        /// </summary>
        public static bool MouseIsOver(this Control control)
        {
            return control.ClientRectangle.Contains(control.PointToClient(Control.MousePosition));
        }
    }
}
