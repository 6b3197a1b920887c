/*
 * Starts the client. It sets up visual styles and tip colours, may wait, and lets only one
 * instance run. It opens the config, main and setting databases, installs exception handlers, and
 * stops when a stored licence belongs to another machine. It then shows the startup form, the
 * login form and the main window in turn. Any exception escaping these steps is logged, shown, and
 * ends the process.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Common;
using log4net;
using System.IO;

namespace Client {
internal static class Program
{
    private static ILog log = LogManager.GetLogger(typeof(Program));
    [STAThread]
    private static void Main(string[] args)
    {
        try
        {
            var pid = DESEncrypt.Decrypt("T8OhlbbxOrcysFA/R/irug==");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ApplicationExit += new EventHandler(OnApplicationExit);
            frmTip.BgColor = Client.ProductConfigInitor.TipBgColor;
            frmTip.TextColor = Client.ProductConfigInitor.TipTextColor;
            // An argument that starts with the decrypted prefix, ignoring case, and continues with
            // an integer makes start-up sleep that many milliseconds. Other arguments are ignored.
            foreach (var item in args)
            {
                var en = DESEncrypt.Decrypt("P8zbT6oBrF8=");
                if (item.StartsWith(en, StringComparison.CurrentCultureIgnoreCase))
                {
                    int i;
                    if (int.TryParse(item.Substring(en.Length), out i))
                    {
                        Thread.Sleep(i);
                    }
                }
            }
            bool b = false;
            // The named mutex is requested as owned. b is false when another process already holds
            // it, so this instance shows a message and returns.
            var m = new Mutex(true, Client.ProductConfigInitor.PRODUCT_ID, out b);
            if (!b)
            {
		        var msg = DESEncrypt.Decrypt("a3KW5BxpDFAu0s88LUIUWcU3zVUOJ071bED6Tb8scSo=");
                MessageBox.Show(msg, DESEncrypt.Decrypt("m05v+IMGrqva6RIcFqNltA=="), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            {
                // When the program runs from a temporary folder, the user must confirm before
                // start-up goes on.
                if (Utils.IsRunInTempPath())
                {
                    if (!MessageUtil.ConfirmYesNo(
                        DESEncrypt.Decrypt("Dz/3nUyN53cofpQ19Dzy2Y5MznkaHxqSBsI18vt0U8OqkkZRZKfpNBS4EQ+pg7et")))
                    {
                        return;
                    }
                }
            }
            try
            {
                // The config database is opened here, before its licences are read.
                LocalConfigProvider.DatabaseSet(Client.ProductConfigInitor.DATABASE_PASSWORD);
                var list = LocalConfigHelper.Licenses;
                Client.ProductConfigInitor.Init();
                LocalSettingProvider.DatabaseSet(Client.ProductConfigInitor.DATABASE_PASSWORD);
                Client.ClientContent.InitBillPapers();
                Client.ClientContent.InitTagPapers();
            }
            catch (Exception ex3)
            {
                // Only errors whose message mentions connecting are handled here. The user may
                // start a program beside the executable, or else a decrypted target, and the
                // process exits. Any other error is rethrown to the outer handler.
                if (ex3.Message.ToLower().Contains("connect".ToLower()))
                {
                    var log = DESEncrypt.Decrypt("7m52TvETsLX+8TbRayFK5XAke7X1SMXmEIsMKZ9O42cjZ5YcHlnhjQ6MYdG3LCa9");
                    if (MessageUtil.ConfirmYesNo(log))
                    { 
                        var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DESEncrypt.Decrypt("A/Ali2e67rBNkN000yAZOSBFD24FNqYHwdr+bq92K8M="));
                        if (File.Exists(path))
                        {
                            System.Diagnostics.Process.Start(path);
                        }
                        else
                        {
                            System.Diagnostics.Process.Start(DESEncrypt.Decrypt("QwnHT8BpqBqaPzOhP7gR0+t1Cr1jsim3uEo4LFUyVOA="));
                        }
                    }
                    Thread.Sleep(500);
                    Environment.Exit(0);
                }
                else
                {
                    throw;
                }
            }
            try
            {
                // The handlers attached here are empty. A failure while attaching them is shown
                // with its stack trace, and start-up goes on.
                Behavior.Instance.OnGetNewHosts += delegate(List<string> newhosts)
                {
                };
                Behavior.Instance.OnGetServerIpPort += delegate(string ip, int port)
                {
                };
            }
            catch (Exception exx)
            {
                var logg = DESEncrypt.Decrypt("+M2Xu6gK22JCB/2mIcjA00P6LEC2Gq8Ytil4/SviPkI=");
                MessageUtil.ShowError(logg + exx.Message + Environment.NewLine + exx.StackTrace);
            }

            // With CatchException, exceptions on the UI thread raise ThreadException, which logs
            // and shows them instead of ending the program. Exceptions on other threads are only
            // logged.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            Application.ThreadException += new ThreadExceptionEventHandler(delegate(object sender, ThreadExceptionEventArgs e)
            {
                log.Error(e.Exception);
                MessageUtil.ShowError(e.Exception.Message);
            });

            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(delegate(object sender, UnhandledExceptionEventArgs e)
            {
                log.Error(e.ExceptionObject);
            });
            // If any stored licence names a different machine name, a message is shown and
            // start-up stops. With no licence stored, the check passes.
            if (LicenseHelper.Instance.LicenseChange())
            {
                MessageBox.Show(DESEncrypt.Decrypt("FHQbFcLPJbdDm8sWjLwk72g3H1ABWI5fpwcO1dU/ny+rmb2e4aTYzuqfnGB6YOj/"),
                    LocalSettingHelper.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var frm = new frmStartup(pid, "");

            // The login form opens only after the startup form returns OK, and the main window
            // only after login succeeds. Every path then ends with Environment.Exit.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Client.ClientContent.WebSiteEnable = frm.WebSiteEnabled;
                if (new Client.frmLogin().ShowDialog() == DialogResult.OK)
                {
                    Application.Run(new Client.frmMain());
                    // Keeps the single-instance mutex alive until the program ends.
                    GC.KeepAlive(m);
                }
                Environment.Exit(0);
            }
            else
            {
                Environment.Exit(0);
            }
        }
        catch (Exception ex)
        {
            // A TipException gets a warning with its message. Any other error opens the error
            // form.
            log.Error(ex);
            if (ex is TipException)
            {
                var logStr = DESEncrypt.Decrypt("dDhVEnHbjW+XK3N020ijiSKkxw4QcLAo");
                MessageUtil.ShowWarning(logStr + ex.Message);
            }
            else
            {
                var logStr = DESEncrypt.Decrypt("dDhVEnHbjW+XK3N020ijiQLL7WnFvMA+n2O3XaLEkJU=");
                new frmError(ex, logStr).ShowDialog();
            }
            Environment.Exit(0);
        }
    }

private static void OnApplicationExit(object sender, EventArgs e)
{
}

    /// <summary>
    /// Brings the main window back to the front.
    /// </summary>
    public static void ReturnMainForm()
    {
        // Activates the first open frmMain and returns. Does nothing when none is open.
        foreach (Form form in Application.OpenForms)
            if (form is frmMain)
            {
                form.Activate();
                return;
            }
    }
}
}
