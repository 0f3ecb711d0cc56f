using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace The_Restart_Manager.Tests
{
    /// <summary>
    /// Runs the program through its own Main on a thread of its own, in the test host's registry,
    /// event log and ExitWindowsEx record (their folders come from the run settings).
    /// </summary>
    sealed class RunningProgram : IDisposable
    {
        public const string UserKey = @"HKEY_CURRENT_USER\SOFTWARE\Sample Vendor\The Restart Manager";
        const string VendorKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Sample Vendor";
        static readonly string LogFolder = Path.Combine(Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE").Substring("local:".Length), "Application");
        static readonly string ExitWindowsRecord = Environment.GetEnvironmentVariable("WINAPI_STUB_LOG");

        public readonly frmMain Form;
        readonly Thread thread;

        /// <summary>
        /// The shipped settings, without UpdateURL so that no test reaches a server by chance.
        /// </summary>
        public static void ImportSettings()
        {
            reg.Program.Import(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.reg"));
            using (RegistryKey vendor = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Sample Vendor", true))
                vendor.DeleteValue("UpdateURL");
        }

        /// <summary>
        /// Points UpdateURL at a new update file that names this version.
        /// </summary>
        public static void UpdateFile(string version)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<TheRestartManager><version>" + version + "</version><url>http://127.0.0.1/</url></TheRestartManager>");
            Registry.SetValue(VendorKey, "UpdateURL", path);
        }

        public RunningProgram()
        {
            if (Directory.Exists(LogFolder))
                Directory.Delete(LogFolder, true);
            File.Delete(ExitWindowsRecord);
            thread = new Thread(() => typeof(frmMain).Assembly.EntryPoint.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(WaitFor(() => Logged().Any(entry => entry.Contains("was started successfully"))), "the program did not start");
            Form = Application.OpenForms.OfType<frmMain>().Single();
        }

        public static bool WaitFor(Func<bool> condition)
        {
            for (DateTime end = DateTime.Now.AddSeconds(15); DateTime.Now < end; Thread.Sleep(100))
            {
                if (condition())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The entries logged since this start, each as its file holds it (id, source, message).
        /// </summary>
        public static string[] Logged()
        {
            if (!Directory.Exists(LogFolder))
                return new string[0];
            return Directory.GetFiles(LogFolder, "*.log").OrderBy(file => int.Parse(Path.GetFileNameWithoutExtension(file))).Select(File.ReadAllText).ToArray();
        }

        public static string[] ExitWindowsCalls()
        {
            return File.Exists(ExitWindowsRecord) ? File.ReadAllLines(ExitWindowsRecord) : new string[0];
        }

        public T Field<T>(string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        /// <summary>
        /// Runs on the program's thread and waits for the result; the program's queue is empty then.
        /// </summary>
        public T Do<T>(Func<T> action)
        {
            IAsyncResult done = Form.BeginInvoke(action);
            Assert.True(done.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(15)), "the program does not answer");
            return (T)Form.EndInvoke(done);
        }

        public void Do(Action action)
        {
            Do(() => { action(); return true; });
        }

        /// <summary>
        /// Clicks a toolbar button or menu item without waiting, as its click may open a modal window.
        /// </summary>
        public void Click(string item)
        {
            Form.BeginInvoke(new Action(Field<ToolStripItem>(item).PerformClick));
        }

        /// <summary>
        /// Answers the modal window with this title, once it is open; false when none opens.
        /// </summary>
        public bool Answer(string title, DialogResult answer)
        {
            Form dialog = null;
            if (!WaitFor(() => (dialog = Do(() => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == title))) != null))
                return false;
            dialog.Invoke(new Action(() => dialog.DialogResult = answer));
            return true;
        }

        public bool IsOpen(string title)
        {
            return Do(() => Application.OpenForms.Cast<Form>().Any(form => form.Text == title));
        }

        public bool Exited()
        {
            return thread.Join(TimeSpan.FromSeconds(15));
        }

        public void Dispose()
        {
            // Nothing stops these timers but the end of the process, which the test host is not.
            Field<System.Timers.Timer>("timerMain").Stop();
            Field<System.Timers.Timer>("timerUpdates").Stop();
            if (thread.IsAlive)
            {
                Do(Application.Exit);
                thread.Join(TimeSpan.FromSeconds(15));
            }
        }
    }
}
