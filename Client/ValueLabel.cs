using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// A label showing a caption and a value.
    /// </summary>
    public class ValueLabel : Label
    {
        private string caption = "";
        private string value = "";

        public string Caption
        {
            get { return caption; }
            set { caption = value; Text = caption + this.value; }
        }

        public string Value
        {
            get { return value; }
            set { this.value = value; Text = caption + value; }
        }
    }
}
