/*
 * Lists business data books, which are the .bak files in the configured folder, and lets the user
 * add, rename, delete or restore them. LoadBooks rebuilds the list from disk and is called again
 * after adding or deleting. Renaming works through the list view's label editing, and
 * AfterLabelEdit renames the file. Restore opens frmRestore for the selected book name.
 */
namespace Client
{
	using Common;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;

	public partial class frmBookList : Form
	{
		private IContainer components;
		private ImageList imageList;
		private ToolStrip toolStrip;
		private ToolStripButton btnAdd;
		private ToolStripButton btnShow;
		private ToolStripButton btnRestore;
		private ListView lvBooks;
		private ColumnHeader colName;
		private ToolStripButton btnDelete;
		private ToolStripDropDownButton btnMore;

		public frmBookList()
		{
			this.InitializeComponent();
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.btnShow.Click += new EventHandler(this.btnShow_Click);
			this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
			this.lvBooks.AfterLabelEdit += new LabelEditEventHandler(this.lvBooks_AfterLabelEdit);
			this.LoadBooks(null, null);
			this.InitEvents();
		}

		private void LoadBooks(object sender, EventArgs e)
		{
			// The folder comes from Module.Main.Setting; when it does not exist, the list is left
			// as it was.
			string path = Module.Main.Setting["业务数据"];
			if (Directory.Exists(path))
			{
				if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					path = path + Path.DirectorySeparatorChar;
				}
				DirectoryInfo info = new DirectoryInfo(path);
				this.lvBooks.BeginUpdate();
				this.lvBooks.Items.Clear();
				List<ListViewItem> items = new List<ListViewItem>();
				for (int i = 0; i < info.GetFiles().Length; i++)
				{
					FileInfo file = info.GetFiles()[i];
					// Only files with the .bak extension count as books, and the comparison is
					// case-sensitive.
					if (file.Extension == ".bak")
					{
						ListViewItem item = new ListViewItem();
						item.Text = file.Name;
						item.ImageIndex = 0;
						items.Add(item);
					}
				}
				this.lvBooks.LargeImageList = this.imageList;
				this.lvBooks.Items.AddRange(items.ToArray());
				this.lvBooks.EndUpdate();
			}
		}

		private void InitEvents()
		{
			this.lvBooks.MouseUp += new MouseEventHandler(this.lvBooks_MouseUp);
		}

		private void btnShow_Click(object sender, EventArgs e)
		{
			if (this.lvBooks.SelectedItems.Count == 0)
			{
				return;
			}
			MessageBox.Show(this.lvBooks.SelectedItems[0].Text, "&", MessageBoxButtons.YesNoCancel);
		}

		private void btnRestore_Click(object sender, EventArgs e)
		{
			if (this.lvBooks.SelectedItems.Count == 0)
			{
				return;
			}
			string bookName = this.lvBooks.SelectedItems[0].Text;
			frmRestore restore = new frmRestore {
				BookName = bookName
			};
			// DoEvents lets pending UI messages run before the modal restore dialog opens.
			Application.DoEvents();
			restore.ShowDialog();
			restore.Dispose();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// ShowDialog blocks until the add dialog closes, so the reload below sees the newly
			// written book.
			using (frmBookAdd add = new frmBookAdd { BookName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak" })
				add.ShowDialog();
			this.LoadBooks(null, null);
		}

		private void lvBooks_MouseUp(object sender, EventArgs e)
		{
			if (this.lvBooks.SelectedItems.Count == 0)
			{
				return;
			}
			// ListView.BeginEdit needs LabelEdit to be true, which the designer sets.
			this.lvBooks.SelectedItems[0].BeginEdit();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.lvBooks.SelectedItems.Count == 0)
			{
				return;
			}
			// The path is the book's in the folder listed above; the rename paths below are built
			// the same way.
			string path = Path.Combine(Module.Main.Setting["业务数据"], this.lvBooks.SelectedItems[0].Text);
			File.Delete(path);
			this.LoadBooks(null, null);
		}

		private void lvBooks_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			// An empty or null label, as when editing is cancelled, keeps the old name.
			if (string.IsNullOrEmpty(e.Label))
			{
				e.CancelEdit = true;
			}
			else
			{
				// The first selected item is taken as the one being edited.
				string oldValue = Path.Combine(Module.Main.Setting["业务数据"], this.lvBooks.SelectedItems[0].Text);
				string newValue = Path.Combine(Module.Main.Setting["业务数据"], e.Label);
				// An existing target name is refused and the edit is cancelled, so the item keeps
				// its old text and no file is overwritten.
				if (!File.Exists(newValue))
				{
					File.Move(oldValue, newValue);
				}
				else
				{
					MessageBox.Show(e.Label + "已经存在，请重新命名");
					e.CancelEdit = true;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void EnableEdit()
		{
			this.toolStrip.Visible = false;
			this.lvBooks.LabelEdit = true;
		}
	}
}
