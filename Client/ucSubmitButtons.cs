using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// What a submit button asks for.
    /// </summary>
    public enum ActionButtonType
    {
        Save
    }

    /// <summary>
    /// The submit buttons of an add form: a click raises Submit with the button's action.
    /// </summary>
    public class ucSubmitButtons : UserControl
    {
        public readonly Button btnSave = new Button { Name = "btnSave", Text = "保存", Dock = DockStyle.Right };

        public event Action<ActionButtonType> Submit;

        public ucSubmitButtons()
        {
            Height = 30;
            Controls.Add(btnSave);
            btnSave.Click += (s, e) => Submit?.Invoke(ActionButtonType.Save);
        }
    }
}
