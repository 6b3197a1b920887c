/*
 * The progress window of a long task: the caller sets its Text to the step under way and calls
 * Start(steps, result) once each step is done; the bar moves one step and shows the step's result.
 */
using System.Windows.Forms;

namespace Client
{
    public class frmProcessBar : Form
    {
        private ProgressBar progressBar;
        private Label lblStep;

        public frmProcessBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One step of steps is done; rows is what it reports (the rows it copied).
        /// </summary>
        public void Start(int steps, int rows)
        {
            this.progressBar.Maximum = steps;
            this.progressBar.Value = System.Math.Min(this.progressBar.Value + 1, steps);
            this.lblStep.Text = string.Format("{0} {1}", this.Text, rows);
            this.Refresh();
        }

        private void InitializeComponent()
        {
            this.progressBar = new ProgressBar();
            this.lblStep = new Label();
            this.SuspendLayout();

            this.lblStep.Location = new System.Drawing.Point(12, 12);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(336, 20);

            this.progressBar.Location = new System.Drawing.Point(12, 40);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(336, 22);

            this.ClientSize = new System.Drawing.Size(360, 76);
            this.Controls.Add(this.lblStep);
            this.Controls.Add(this.progressBar);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmProcessBar";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "请稍候...";
            this.ResumeLayout(false);
        }
    }
}
