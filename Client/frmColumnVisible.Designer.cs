namespace Client
{
    partial class frmColumnVisible
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvColumns = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.bUp = new System.Windows.Forms.Button();
            this.bDown = new System.Windows.Forms.Button();
            this.bSure = new System.Windows.Forms.Button();
            this.bExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvColumns: one row a column, its name and whether it shows, in display order
            // 
            this.colName.HeaderText = "列";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 160;
            this.colVisible.HeaderText = "显示";
            this.colVisible.Name = "colVisible";
            this.colVisible.Width = 60;
            this.dgvColumns.AllowUserToAddRows = false;
            this.dgvColumns.AllowUserToDeleteRows = false;
            this.dgvColumns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colName, this.colVisible });
            this.dgvColumns.Location = new System.Drawing.Point(12, 12);
            this.dgvColumns.Name = "dgvColumns";
            this.dgvColumns.RowHeadersVisible = false;
            this.dgvColumns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvColumns.MultiSelect = false;
            this.dgvColumns.Size = new System.Drawing.Size(250, 320);
            // 
            // chkAll
            // 
            this.chkAll.Location = new System.Drawing.Point(272, 12);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(90, 24);
            this.chkAll.Text = "全部显示";
            this.chkAll.CheckedChanged += new System.EventHandler(this.bAll_Click);
            // 
            // bUp, bDown, bSure, bExit
            // 
            this.bUp.Location = new System.Drawing.Point(272, 50);
            this.bUp.Name = "bUp";
            this.bUp.Size = new System.Drawing.Size(90, 30);
            this.bUp.Text = "上移";
            this.bUp.Click += new System.EventHandler(this.bUp_Click);
            this.bDown.Location = new System.Drawing.Point(272, 86);
            this.bDown.Name = "bDown";
            this.bDown.Size = new System.Drawing.Size(90, 30);
            this.bDown.Text = "下移";
            this.bDown.Click += new System.EventHandler(this.bDown_Click);
            this.bSure.Location = new System.Drawing.Point(272, 266);
            this.bSure.Name = "bSure";
            this.bSure.Size = new System.Drawing.Size(90, 30);
            this.bSure.Text = "确定";
            this.bSure.Click += new System.EventHandler(this.bSure_Click);
            this.bExit.Location = new System.Drawing.Point(272, 302);
            this.bExit.Name = "bExit";
            this.bExit.Size = new System.Drawing.Size(90, 30);
            this.bExit.Text = "取消";
            this.bExit.Click += new System.EventHandler(this.bExit_Click);
            // 
            // frmColumnVisible
            // 
            this.ClientSize = new System.Drawing.Size(374, 344);
            this.Controls.Add(this.dgvColumns);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.bUp);
            this.Controls.Add(this.bDown);
            this.Controls.Add(this.bSure);
            this.Controls.Add(this.bExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmColumnVisible";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "列设置";
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
