/*
 * Exports the store's base data into one business data book file, adding service data only when
 * asked for and permitted. OK checks the user's right, shows a progress form and starts a
 * background thread. That thread deletes any old book of the same name, then runs a fixed sequence
 * of MyRestore export steps against the file. The steps run through Invoke on the progress form. A
 * finally block always invokes the closing delegate, which closes the progress form, reports
 * success unless an error was shown, and closes this dialog.
 */
namespace Client
{
	using Common;
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;

	public partial class frmBookAdd : Form
	{
		private IContainer components;
		private CheckBox chkServiceBook;
		private Button btnOK;
		private Label lblInfo;
		/// <summary>
		/// Book file name under the business data folder; the export path and the checkbox text are
		/// both built from it, so it must be set before OK.
		/// </summary>
		public string BookName;
		private Button btnCancel;

		public frmBookAdd()
		{
			this.InitializeComponent();
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.chkServiceBook.CheckedChanged += new EventHandler(this.chkServiceBook_CheckedChanged);
		}

		private void chkServiceBook_CheckedChanged(object sender, EventArgs e)
		{
			// The text is rebuilt on every toggle so it shows the current BookName.
			this.chkServiceBook.Text = string.Format("为本次同步创建{0}服务质保单", this.BookName);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			bool isCreateServiceProblem = this.chkServiceBook.Checked;
			// Without the add-service-problem-book right the service section is skipped, and a
			// message appears only if the box was ticked.
			if (Module.Main.LoginUser.HasRight("+ADD_SERVICE_PROBLEM_BOOK"))
			{
				isCreateServiceProblem = this.chkServiceBook.Checked;
			}
			else
			{
				if (this.chkServiceBook.Checked)
				{
					MessageBox.Show("你没有创建服务质保单的权限！");
				}
				isCreateServiceProblem = false;
			}
			MethodInvoker finished = null;
			bool failed = false;
			frmProcessBar frmProBar = new frmProcessBar();
			frmProBar.Show();
			// Runs on this form's thread through Invoke from the worker's finally block, so it
			// follows both success and failure.
			finished = delegate {
				frmProBar.Close();
				if (!failed)
				{
					MessageBox.Show("导出成功!按[导入最近业务数据].");
				}
				this.Close();
			};
			Thread thread = new Thread(() => {
				try
				{
					int stepCount = isCreateServiceProblem ? 27 : 19;
					// Built from the folder setting and the book name with the system's path
					// separator.
					string bookPath = Path.Combine(Module.FileSetting["BusinessData"], this.BookName);
					// Any existing book of the same name is deleted first, so the export writes
					// into a new file.
					if (File.Exists(bookPath))
					{
						File.Delete(bookPath);
					}
					// Invoke runs the whole sequence on the thread that owns frmProBar, so each
					// MyRestore call and its progress update happen there while the worker thread
					// waits for it to return.
					frmProBar.Invoke(new MethodInvoker(() => {
						frmProBar.Text = "正在导出厂商资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.BOM厂商资料", bookPath));
						frmProBar.Text = "正在导出商品资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.BOM商品.dat", bookPath));
						frmProBar.Text = "正在导出商品类型资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.BOM商品类型.dat", bookPath));
						frmProBar.Text = "正在导出颜色资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.BOM颜色.dat", bookPath));
						frmProBar.Text = "正在导出套餐资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.BOM套餐.dat", bookPath));
						frmProBar.Text = "正在导出组合套餐资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.BOM组合套餐.dat", bookPath));
						frmProBar.Text = "正在导出组合子套餐资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.BOM组合子套餐.dat", bookPath));
						frmProBar.Text = "正在导出客户资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.CRM客户.dat", bookPath));
						frmProBar.Text = "正在导出资金账户资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.FMS资金账户.dat", bookPath));
						frmProBar.Text = "正在导出站点资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.SMS站点.dat", bookPath));
						frmProBar.Text = "正在导出付款方式资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.SYS付款方式资料", bookPath));
						frmProBar.Text = "正在导出退款方式资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.SYS退款方式资料", bookPath));
						frmProBar.Text = "正在导出商品问题...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.WMS商品问题描述.dat", bookPath));
						frmProBar.Text = "正在导出商品序列号...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.WMS商品序列号.dat", bookPath));
						// The eight service data steps run only when the right check above kept
						// the flag set. Base data is exported before them, and department,
						// personnel and user data after them.
						if (isCreateServiceProblem)
						{
							frmProBar.Text = "正在导出服务工序...";
							frmProBar.Start(stepCount, Module.Main.MyRestore("导出.SMS服务工序.dat", bookPath));
							frmProBar.Text = "正在导出服务部件...";
							frmProBar.Start(stepCount, Module.Main.MyRestore("导出.SMS服务部件.dat", bookPath));
							frmProBar.Text = "正在导出服务项目...";
							frmProBar.Start(stepCount, Module.Main.MyRestore("导出.SMS服务项目.dat", bookPath));
							frmProBar.Text = "正在导出服务套餐...";
							frmProBar.Start(stepCount, Module.Main.MyRestore("导出.SMS服务套餐.dat", bookPath));
							frmProBar.Text = "正在导出商品预设服务部件...";
							frmProBar.Start(stepCount, Module.Main.MyRestore("导出.SMS商品预设服务部件.dat", bookPath));
							frmProBar.Text = "正在导出商品预设服务项目...";
							frmProBar.Start(stepCount, Module.Main.MyRestore("导出.SMS商品预设服务项目.dat", bookPath));
							frmProBar.Text = "正在导出故障类型...";
							frmProBar.Start(stepCount, Module.Main.MyRestore("导出.SMS故障类型.dat", bookPath));
							frmProBar.Text = "正在导出故障对策...";
							frmProBar.Start(stepCount, Module.Main.MyRestore("导出.SMS故障对策.dat", bookPath));
						}
						frmProBar.Text = "正在导出人事资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.RMS部门.dat", bookPath));
						frmProBar.Text = "正在导出人事资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.RMS人事.dat", bookPath));
						frmProBar.Text = "正在导出人事资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.RMS人事角色.dat", bookPath));
						frmProBar.Text = "正在导出用户资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.RMS用户.dat", bookPath));
						frmProBar.Text = "正在导出用户资料...";
						frmProBar.Start(stepCount, Module.Main.MyRestore("导出.RMS用户角色.dat", bookPath));
					}));
				}
				catch (Exception ex)
				{
					// The error message is shown on the progress form's thread before the finally
					// block runs, and the closing delegate then reports no success.
					failed = true;
					frmProBar.Invoke(new MethodInvoker(() => MessageBox.Show(ex.Message)));
				}
				finally
				{
					this.Invoke(finished);
				}
			});
			// A background thread does not keep the process alive if the application exits during
			// the export.
			thread.IsBackground = true;
			thread.Start();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
