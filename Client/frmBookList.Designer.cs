namespace Client
{
    partial class frmBookList
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnRestore = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnMore = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnShow = new System.Windows.Forms.ToolStripButton();
            this.lvBooks = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(48, 48);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnRestore,
            this.btnDelete,
            this.btnMore});
            this.toolStrip.Name = "toolStrip";
            // 
            // btnAdd
            // 
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "新增";
            // 
            // btnRestore
            // 
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Text = "恢复";
            // 
            // btnDelete
            // 
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除";
            // 
            // btnMore
            // 
            this.btnMore.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnShow});
            this.btnMore.Name = "btnMore";
            this.btnMore.Text = "更多";
            // 
            // btnShow
            // 
            this.btnShow.Name = "btnShow";
            this.btnShow.Text = "查看";
            // 
            // lvBooks
            // 
            this.lvBooks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName});
            this.lvBooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBooks.HideSelection = false;
            this.lvBooks.LabelEdit = true;
            this.lvBooks.LargeImageList = this.imageList;
            this.lvBooks.MultiSelect = false;
            this.lvBooks.Name = "lvBooks";
            this.lvBooks.View = System.Windows.Forms.View.LargeIcon;
            // 
            // colName
            // 
            this.colName.Text = "账套";
            this.colName.Width = 240;
            // 
            // frmBookList
            // 
            this.ClientSize = new System.Drawing.Size(560, 380);
            this.Controls.Add(this.lvBooks);
            this.Controls.Add(this.toolStrip);
            this.Name = "frmBookList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "业务数据账套";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
