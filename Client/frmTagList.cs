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

        private void frmTagList_Load(object sender, EventArgs e)
        {
            // Load always calls LoadData with reload set to false.
            this.LoadData(false);
        }

        /// <summary>
        /// Lists the tags of the database.
        /// </summary>
        private void LoadData(bool reload = false)
        {
            this.dataGridView1.Rows.Clear();
            foreach (MyTag tag in new Store().List<MyTag>())
            {
                int i = this.dataGridView1.Rows.Add(tag.Id, tag.Price, tag.Remark);
                this.dataGridView1.Rows[i].Tag = tag;
            }
            this.dataGridView1_SelectionChanged(this, EventArgs.Empty);
        }

        private void tbNew_Click(object sender, EventArgs e)
        {
            this.EditTag(null);
        }

        private void tbEdit_Click(object sender, EventArgs e)
        {
            MyTag tag = this.dataGridView1.CurrentRow == null ? null : this.dataGridView1.CurrentRow.Tag as MyTag;
            if (tag != null)
            {
                this.EditTag(tag);
            }
        }

        /// <summary>
        /// Opens the tag form on the tag (a new one for null); a save reloads the list.
        /// </summary>
        private void EditTag(MyTag tag)
        {
            using (frmTagAdd form = new frmTagAdd { Original = tag })
            {
                form.Saved += delegate(MyTag saved)
                {
                    this.LoadData(true);
                    this.OnChanged?.Invoke(this, EventArgs.Empty);
                };
                form.ShowDialog(this);
            }
        }

        private void tbDelete_Click(object sender, EventArgs e)
        {
            MyTag tag = this.dataGridView1.CurrentRow == null ? null : this.dataGridView1.CurrentRow.Tag as MyTag;
            if (tag == null)
            {
                return;
            }
            new Store().Delete<MyTag>(tag.Id);
            this.LoadData(true);
            this.OnChanged?.Invoke(this, EventArgs.Empty);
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
            this.toolStrip1 = new ToolStrip();
            this.tbNew = new ToolStripButton();
            this.tbEdit = new ToolStripButton();
            this.tbDelete = new ToolStripButton();
            this.panel2 = new Panel();
            this.label2 = new Label();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            base.SuspendLayout();
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tbNew, this.tbEdit, this.tbDelete });
            this.toolStrip1.Name = "toolStrip1";
            this.tbNew.Name = "tbNew";
            this.tbNew.Text = "新建";
            this.tbNew.Click += new EventHandler(this.tbNew_Click);
            this.tbEdit.Name = "tbEdit";
            this.tbEdit.Text = "编辑";
            this.tbEdit.Click += new EventHandler(this.tbEdit_Click);
            this.tbDelete.Name = "tbDelete";
            this.tbDelete.Text = "删除";
            this.tbDelete.Click += new EventHandler(this.tbDelete_Click);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(480, 30);
            this.label2.Dock = DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.Text = "标签";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3 });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            this.Column1.HeaderText = "编号";
            this.Column1.Name = "Column1";
            this.Column2.HeaderText = "条码";
            this.Column2.Name = "Column2";
            this.Column3.HeaderText = "备注";
            this.Column3.Name = "Column3";
            base.ClientSize = new System.Drawing.Size(480, 360);
            base.Controls.Add(this.dataGridView1);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.toolStrip1);
            base.Name = "frmTagList";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "标签";
            base.Load += new EventHandler(this.frmTagList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
