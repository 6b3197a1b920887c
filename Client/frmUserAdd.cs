/*
 * Creates one user. While the form is built, the rights tree gets one node per operation group
 * with that group's operations beneath it, plus one extra node. Save checks the licence limit,
 * checks that the user ID is free, checks the passwords, and then stores a MyUser. Each failed
 * check shows a message and keeps the dialog open; only a successful store returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DataAgent;
using Entity;
using Common;

namespace Client
{
	public class frmUserAdd : Form
	{
		private bool stateFlag1 = false;
		private bool stateFlag2 = false;
		private bool stateFlag3 = false;
		private IContainer components = null;
		private Label label1;
		private TextBox txtUserId;
		private TextBox txtPassword;
		private Label label2;
		private Button btnSave;
		private TextBox txtConfirmPassword;
		private Label label3;
		private CheckBox chkStatus;
		private Label label4;
		private TriStateTreeView tvRoles;
		private Label label5;
		private ComboBox cmbRole;
		private CheckBox checkBox1;
		private CheckBox checkBox2;
		private CheckBox checkBox3;
		private Label label6;
		private Label label7;
		public MyUser User { get; set; }

		public frmUserAdd()
		{
			this.InitializeComponent();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
            var l2 = Licenses.Licenses.Instance;
			// Saving stops once the licence's user count reaches the Licensed entry picked by the
			// decrypted index, so an equal count already blocks it.
			if (l2.userCount >= l2.Licensed[int.Parse(
				DESEncrypt.Decrypt("E1kqvupbJ2k="))])
			{
				MessageUtil.ShowWarning(DESEncrypt.Decrypt("sWVVjqQkr/2MINRDMrZBe41NYN24z69QHFDuQ1ZC1G+ITIjJdnIHr6s+Id4HQ13v"));
				return;
			}
			this.User = new MyUser();
			// A user ID the data agent already knows is rejected before the password checks run.
			if (ClientContent.MainDataAgent.users.GetItemByUserId(this.txtUserId.Text.Trim()) != null)
			{
				MessageUtil.ShowTips(DESEncrypt.Decrypt("lQCsCGoc9LLC0U74zzAbD9tMYnhURE3vGXQKJHH9yEp3nG7MJO++0sArXK9BpMuj"));
				this.txtUserId.Focus();
				return;
			}
			if (this.txtPassword.Text.Trim() == "")
			{
				MessageUtil.ShowTips(DESEncrypt.Decrypt("wgCSUEatWBBMoE39sCPDe6l/Qjyo87EG"));
				this.txtPassword.Focus();
				return;
			}
			// This compares the raw texts, whereas the stored password is trimmed.
			if (this.txtPassword.Text != this.txtConfirmPassword.Text)
			{
				MessageUtil.ShowTips(DESEncrypt.Decrypt("ffFtNgeFNiQnUXATYmLmlQ=="));
				this.txtPassword.Focus();
				return;
			}
			try
			{
				this.User.UserId = this.txtUserId.Text.Trim();
				// A failed cast here, like a failure in New, is caught below and shown without
				// closing the form.
				this.User.Role = (UserRole)this.cmbRole.SelectedValue;
				this.User.Password = this.txtPassword.Text.Trim();
				this.User.Roles = this.GetCheckedRoles(this.tvRoles.Nodes).ToArray();
				this.User.Status = (!this.chkStatus.Checked) ? RecordStatus.Draft : RecordStatus.Done;
				ClientContent.MainDataAgent.users.New(this.User);
			}
			catch (Exception ex)
			{
				MessageUtil.ShowError(ex.Message);
				return;
			}
			base.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void frmUserAdd_Load(object sender, EventArgs e)
		{
			this.SetDefaults(null, null);
		}

		private void LoadUser(MyUser user)
		{
			this.txtUserId.Text = user.UserId;
			this.cmbRole.SelectedValue = user.Role;
			// user.Roles must be non-null, because the list constructor throws on null.
			List<string> roles = new List<string>(user.Roles);
			foreach (TreeNode item in this.tvRoles.Nodes)
			{
				if (roles.Contains(item.Text))
				{
					item.Checked = true;
				}
				else
				{
					item.Checked = false;
				}
				// Only the top level and its direct children are set here; deeper nodes keep their
				// state.
				List<string> children = this.GetCheckedRoles(item.Nodes, roles);
				foreach (TreeNode child in item.Nodes)
				{
					child.Checked = children.Contains(child.Text);
				}
			}
        }

		/// <summary>
		/// Walks the tree depth-first and lists each node before its children. Without a filter it
		/// takes checked nodes; with a filter it takes nodes whose text is in the filter, checked
		/// or not. The node named by the decrypted string is never listed. Children are searched
		/// even when their parent is skipped, so a checked group A with a checked child a1 and an
		/// unchecked child a2 yields [A, a1].
		/// </summary>
		private List<string> GetCheckedRoles(TreeNodeCollection nodes, List<string> filter = null)
		{
			List<string> list = new List<string>();
			foreach (TreeNode item in nodes)
			{
				if (((item.Checked && filter == null) || (filter != null && filter.Contains(item.Text))) && item.Text != DESEncrypt.Decrypt("a4YW0ZUmLZQ="))
				{
					list.Add(item.Text);
				}
				list.AddRange(this.GetCheckedRoles(item.Nodes, filter));
			}
			return list;
		}

		private void SetDefaults(object sender, EventArgs e)
		{ 
			this.checkBox3.Checked =true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This queries the data agent for groups and their operations, so
		/// ClientContent.MainDataAgent must be ready before the form is constructed.
		/// </summary>
		private void InitializeComponent()
		{
			this.tvRoles = new TriStateTreeView();
			foreach (OperationGroup operation in ClientContent.MainDataAgent.users.GroupGetAll())
			{
				TreeNode item = new TreeNode(operation.Name);
				foreach (OperationRow child in ClientContent.MainDataAgent.users.GetOperationsByGroup(operation))
				{
					TreeNode childNode = new TreeNode(child.Name);
					item.Nodes.Add(childNode);
				}
				this.tvRoles.Nodes.Add(item);
                
			}
            TreeNode noUseItem = new TreeNode(DESEncrypt.Decrypt("y527A348vvdB6mt8GGEpmQ=="));
            this.tvRoles.Nodes.Add(noUseItem);
			// The rest of the form: the user's fields, the rights tree and the buttons.
			this.label1 = new Label { Text = "用户名", Location = new System.Drawing.Point(15, 18), AutoSize = true };
			this.txtUserId = new TextBox { Name = "txtUserId", Location = new System.Drawing.Point(85, 15), Size = new System.Drawing.Size(160, 21) };
			this.label2 = new Label { Text = "密码", Location = new System.Drawing.Point(15, 48), AutoSize = true };
			this.txtPassword = new TextBox { Name = "txtPassword", Location = new System.Drawing.Point(85, 45), Size = new System.Drawing.Size(160, 21), PasswordChar = '*' };
			this.label3 = new Label { Text = "确认密码", Location = new System.Drawing.Point(15, 78), AutoSize = true };
			this.txtConfirmPassword = new TextBox { Name = "txtConfirmPassword", Location = new System.Drawing.Point(85, 75), Size = new System.Drawing.Size(160, 21), PasswordChar = '*' };
			this.label5 = new Label { Text = "角色", Location = new System.Drawing.Point(15, 108), AutoSize = true };
			this.cmbRole = new ComboBox { Name = "cmbRole", Location = new System.Drawing.Point(85, 105), Size = new System.Drawing.Size(160, 21), DropDownStyle = ComboBoxStyle.DropDownList };
			this.cmbRole.DisplayMember = "DisplayMember";
			this.cmbRole.ValueMember = "Value";
			this.cmbRole.DataSource = ClientContent.GetDataSourceOfUserRole();
			this.label4 = new Label { Text = "状态", Location = new System.Drawing.Point(15, 138), AutoSize = true };
			this.chkStatus = new CheckBox { Name = "chkStatus", Text = "启用", Location = new System.Drawing.Point(85, 135), AutoSize = true };
			this.label7 = new Label { Text = "选项", Location = new System.Drawing.Point(15, 168), AutoSize = true };
			this.checkBox1 = new CheckBox { Name = "checkBox1", Location = new System.Drawing.Point(85, 165), Size = new System.Drawing.Size(20, 20) };
			this.checkBox2 = new CheckBox { Name = "checkBox2", Location = new System.Drawing.Point(125, 165), Size = new System.Drawing.Size(20, 20) };
			this.checkBox3 = new CheckBox { Name = "checkBox3", Location = new System.Drawing.Point(165, 165), Size = new System.Drawing.Size(20, 20) };
			this.label6 = new Label { Text = "权限", Location = new System.Drawing.Point(265, 18), AutoSize = true };
			this.tvRoles.Name = "tvRoles";
			this.tvRoles.Location = new System.Drawing.Point(265, 40);
			this.tvRoles.Size = new System.Drawing.Size(240, 230);
			Button btnSelectAll = new Button { Name = "btnSelectAll", Text = "全选", Location = new System.Drawing.Point(265, 280), Size = new System.Drawing.Size(75, 25) };
			btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);
			Button btnSelectNone = new Button { Name = "btnSelectNone", Text = "全不选", Location = new System.Drawing.Point(350, 280), Size = new System.Drawing.Size(75, 25) };
			btnSelectNone.Click += new EventHandler(this.btnSelectNone_Click);
			this.btnSave = new Button { Name = "btnSave", Text = "保存", Location = new System.Drawing.Point(85, 280), Size = new System.Drawing.Size(75, 25) };
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			Button btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new System.Drawing.Point(170, 280), Size = new System.Drawing.Size(75, 25) };
			btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.Controls.AddRange(new Control[] { this.label1, this.txtUserId, this.label2, this.txtPassword, this.label3, this.txtConfirmPassword,
				this.label5, this.cmbRole, this.label4, this.chkStatus, this.label7, this.checkBox1, this.checkBox2, this.checkBox3,
				this.label6, this.tvRoles, btnSelectAll, btnSelectNone, this.btnSave, btnCancel });
			this.AcceptButton = this.btnSave;
			this.CancelButton = btnCancel;
			this.ClientSize = new System.Drawing.Size(520, 320);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUserAdd";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "新增用户";
			this.Load += new EventHandler(this.frmUserAdd_Load);
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
		{
			SelectAll(this.tvRoles.Nodes, true);
		}

		private void btnSelectNone_Click(object sender, EventArgs e)
		{
			SelectAll(this.tvRoles.Nodes, false);
		}

		/// <summary>
		/// Sets the flag on every node at all depths by recursing into each node's children.
		/// </summary>
		private void SelectAll(TreeNodeCollection nodes, bool ck)
		{
			foreach (TreeNode item in nodes)
			{
				item.Checked = ck;
				SelectAll(item.Nodes, ck);
			}
		}

		private void btnSelectAll2_Click(object sender, EventArgs e)
		{
			SelectAll(this.tvRoles.Nodes, true);
		}

		private void btnSelectNone2_Click(object sender, EventArgs e)
		{
			SelectAll(this.tvRoles.Nodes, false);
		}
	}
}
