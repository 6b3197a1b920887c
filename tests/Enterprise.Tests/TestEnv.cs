using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Client;
using Common;
using DataAgent;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Enterprise.Tests
{
    /// <summary>
    /// Each test gets its own temporary shop database, config and setting databases, and an
    /// in-process AgentServer on a free port; message boxes are answered by Answers.
    /// </summary>
    public class TestEnv : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "shoptest-" + Guid.NewGuid().ToString("N"));
        public readonly Store Store;
        public readonly AgentServer.Server Server;
        /// <summary>The messages shown, in order.</summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>The answers to give to the next message boxes; OK/Yes when none is left.</summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();

        public TestEnv()
        {
            Directory.CreateDirectory(Dir);
            ClientContent.MainDataBaseFile = Path.Combine(Dir, "Main.db");
            ClientContent.ConfigDataBase = Path.Combine(Dir, "config.db");
            ClientContent.SettingDataBase = Path.Combine(Dir, "setting.db");
            LocalConfigProvider.DatabaseSet(ProductConfigInitor.DATABASE_PASSWORD);
            CustomConfig.ServerPort = FreePort();
            ProductConfigInitor.Init();
            LocalSettingProvider.DatabaseSet(ProductConfigInitor.DATABASE_PASSWORD);
            Store = new Store();
            Server = new AgentServer.Server(CustomConfig.ServerPort);
            Server.Start();
            MessageBoxEx.Handler = (text, caption, buttons) =>
            {
                Messages.Add(text);
                if (Answers.Count > 0)
                    return Answers.Dequeue();
                return buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
            };
        }

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            boxTimer?.Dispose();
            foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            MessageBoxEx.Handler = null;
            Server.Stop();
            ClientContent.MainDataBaseFile = null;
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }

        private System.Windows.Forms.Timer boxTimer;

        /// <summary>Closes each plain MessageBox as it opens; the list returned gets their texts.</summary>
        public List<string> CatchMessageBoxes()
        {
            var texts = new List<string>();
            boxTimer = new System.Windows.Forms.Timer { Interval = 50 };
            boxTimer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox") && f.Visible).ToList())
                {
                    texts.Add(Field<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            boxTimer.Start();
            return texts;
        }

        /// <summary>Runs a tool and gives what it writes.</summary>
        public static string Run(string tool, params string[] args)
        {
            var run = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(tool, string.Join(" ", args.Select(a => "\"" + a + "\"")))
                { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false, StandardOutputEncoding = System.Text.Encoding.UTF8 });
            string text = run.StandardOutput.ReadToEnd();
            run.WaitForExit();
            return text;
        }

        public static string PdfText(string pdf) => Run("pdftotext", "-layout", pdf, "-");

        /// <summary>
        /// Prints and gives the PDF the printer made of it: Mono names every job "Untitled", so the
        /// job is the new PDF whose text carries the token. The PDF printer draws "ff" as a
        /// ligature that pdftotext drops, so tokens are made of digits after their letter.
        /// </summary>
        public static string PrintedPdf(string token, Action print)
        {
            var dir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            Directory.CreateDirectory(dir);
            var before = new HashSet<string>(Directory.GetFiles(dir, "*.pdf"));
            string found = null;
            print();
            var end = DateTime.Now.AddSeconds(30);
            while (found == null && DateTime.Now < end)
            {
                found = Directory.GetFiles(dir, "*.pdf").Where(f => !before.Contains(f))
                    .FirstOrDefault(f => { try { return PdfText(f).Contains(token); } catch (IOException) { return false; } });
                Pump(20);
            }
            Assert.True(found != null, "no PDF printed with " + token);
            return found;
        }

        /// <summary>Clicks a tool strip button a form keeps.</summary>
        public static void Click(Form form, string button) => Field<ToolStripButton>(form, button).PerformClick();

        /// <summary>A control of a form by name, searched through all its children.</summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        /// <summary>A private field of an object, such as a control a form keeps.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var f = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls a private method of an object, such as an event handler.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (m != null)
                    return m.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }

        /// <summary>Lets the form's pending messages and timers run for a while.</summary>
        public static void Pump(int milliseconds = 100)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        /// <summary>Pumps until the condition holds, or fails after the timeout.</summary>
        public static void WaitFor(Func<bool> condition, int milliseconds = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Pump(20);
            }
        }

        /// <summary>
        /// Runs code that shows a modal dialog: once the dialog of type T is open, act on it (it is
        /// closed afterwards if still open).
        /// </summary>
        public static void OnDialog<T>(Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                try { act(form); }
                finally { if (!form.IsDisposed && form.Visible) form.Close(); }
            };
            timer.Start();
        }
    }
}
