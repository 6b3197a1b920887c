/*
 * Form with a grid and new, edit and delete toolbar buttons. Load triggers LoadData, and grid
 * selection changes enable the edit and delete buttons only while a current row exists. It exposes
 * a Selected event carrying tag-detail, spec and tag lists, and a public OnChanged handler field.
 */
using Common;
using DataAgent;
using Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Client
{
    public class frmTagList : Form
    {
        /// <summary>
        /// Subscribers receive three separate lists: tag details, specs and tags.
        /// </summary>
        public delegate void SelectedHandle(List<MyTagDetail> formulas, List<MySpec> specs, List<MyTag> tags);

        /// <summary>
        /// OnChanged is a plain public field rather than an event, so any holder of the form can
        /// assign or invoke it.
        /// </summary>
        public EventHandler OnChanged;

        private IContainer components;

        private DataGridView dataGridView1;

        private ToolStrip toolStrip1;

        private ToolStripButton tbNew;

        private ToolStripButton tbEdit;

        private ToolStripButton tbDelete;

        private Panel panel2;

        private Label label2;

        private DataGridViewTextBoxColumn Column1;

        private DataGridViewTextBoxColumn Column2;

        private DataGridViewTextBoxColumn Column3;

        public event SelectedHandle Selected;

        public frmTagList()
        {
            this.InitializeComponent();
        }

        private void frmMyGoodsCateList_Load(object sender, EventArgs e)
        {
            // Load always calls LoadData with reload set to false.
            this.LoadData(false);
        }

        private void LoadData(bool reload = false)
        {
        }

        private void tbNew_Click(object sender, EventArgs e)
        {
        }

        private void tbEdit_Click(object sender, EventArgs e)
        {
        }

        private void tbDelete_Click(object sender, EventArgs e)
        {
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Both buttons follow CurrentRow, so they are disabled whenever the grid has no
            // current row, such as when it is empty.
            this.tbDelete.Enabled = (this.dataGridView1.CurrentRow != null);
            this.tbEdit.Enabled = (this.dataGridView1.CurrentRow != null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
