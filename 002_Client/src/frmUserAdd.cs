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
			if (l2.userCount >= l2.Licensed[int.Parse(
				DESEncrypt.Decrypt("E1kqvupbJ2k="))])
			{
				MessageUtil.ShowWarning(DESEncrypt.Decrypt("sWVVjqQkr/2MINRDMrZBe41NYN24z69QHFDuQ1ZC1G+ITIjJdnIHr6s+Id4HQ13v"));
				return;
			}
			this.User = new MyUser();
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
			if (this.txtPassword.Text != this.txtConfirmPassword.Text)
			{
				MessageUtil.ShowTips(DESEncrypt.Decrypt("ffFtNgeFNiQnUXATYmLmlQ=="));
				this.txtPassword.Focus();
				return;
			}
			try
			{
				this.User.UserId = this.txtUserId.Text.Trim();
				this.User.Role = (UserRole)this.cmbRole.SelectedValue;
				this.User.Password = this.txtPassword.Text.Trim();
				this.User.Roles = this.GetCheckedRoles(this.tvRoles.Nodes).ToArray();
				this.User.Status = (!this.chkStatus.Checked) ? RecordStatus.Draft : RecordStatus.Done;
				ClientContent.MainDataAgent.users.New(this.User);
			}
			catch
			{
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
				this.GetCheckedRoles(item.Nodes, roles);
			}
        }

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

		private void InitializeComponent()
		{
			this.tvRoles = new TriStateTreeView();
			foreach (OperationGroup operation in ClientContent.MainDataAgent.users.GroupGetAll())
			{
				TreeNode item = new TreeNode(operation.Name);
				foreach (OperationRow child in ClientContent.MainDataAgent.users.GetOperationsByGroup(operation))
				{
					TreeNode item2 = new TreeNode(child.Name);
					item.Nodes.Add(item2);
				}
				this.tvRoles.Nodes.Add(item);
                
			}
            TreeNode noUseItem = new TreeNode(DESEncrypt.Decrypt("y527A348vvdB6mt8GGEpmQ=="));
            this.tvRoles.Nodes.Add(noUseItem);
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
		{
			SelectAll(this.tvRoles.Nodes, true);
		}

		private void btnSelectNone_Click(object sender, EventArgs e)
		{
			SelectAll(this.tvRoles.Nodes, false);
		}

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
