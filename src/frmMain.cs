/*
 * Runs a tray application that reboots the PC on a schedule kept in the current user's registry,
 * and checks a server for a newer version. On load the schedule is read into fields, shown in the
 * controls, and the form hides itself. Save writes the controls back to the registry and then
 * rereads it, so the fields the timer uses change only after a save. A one-second timer compares
 * the clock with the stored time and weekday, warns five minutes ahead, and forces a reboot after
 * enabling the shutdown privilege through Win32 calls. An update check runs after the form is
 * first shown and on each tick of a second timer, in both cases only when wininet reports a
 * connection.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using DevExpress;
namespace The_Restart_Manager
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Every log message in the form goes through this object's create_event, with 1000 as the
        /// id for information entries and 9999 for errors.
        /// </summary>
        create_event_class event_log = new create_event_class();
        /// <summary>
        /// Read-only machine-wide key; only its UpdateURL value is read. If the key is absent this
        /// is null, and the resulting exception in check_new_version is caught and logged there.
        /// </summary>
        Microsoft.Win32.RegistryKey vendor_registry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Sample Vendor", false);

        public System.Threading.Thread m_WorkerThread;

        /// <summary>
        /// current_version comes from the running assembly and new_version from the update XML;
        /// check_new_version must run before check_for_update so the comparison sees fresh data.
        /// </summary>
        public Version current_version;
        public Version new_version;
        public string xml_url;
        public XmlTextReader xml_reader;
        public string element_name;
        public string new_version_url;

        const UInt32 SHTDN_REASON_FLAG_PLANNED = 0x80000000;
        const UInt32 SHTDN_REASON_MAJOR_APPLICATION = 0x00040000;
        const UInt32 SHTDN_REASON_MINOR_INSTALLATION = 0x00000002;
        [DllImport("user32.dll")]
        static extern bool ExitWindowsEx(UInt32 flags, UInt32 reason);

        /// <summary>
        /// Copies of the registry schedule that timerMain_Elapsed reads each second. They are
        /// filled only by get_registry_info, so edits in the controls have no effect until Save
        /// rereads them.
        /// </summary>
        public bool auto_restart;
        /// <summary>
        /// "D" means restart every day at restart_time; "S" means restart only on
        /// restart_day_of_week, an English weekday name such as "Monday".
        /// </summary>
        public string restart_duration;
        public DateTime restart_time;
        public string restart_day_of_week;
        // The minute of the last restart warning, so that each warning is given once.
        public string warned_time;
        /// <summary>
        /// Writable per-user key holding AutoRestart, RestartDuration, RestartDay, RestartTime and
        /// UpdateInterval; it is the only store for the schedule.
        /// </summary>
        private Microsoft.Win32.RegistryKey TRM_registry_current_user = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Sample Vendor\The Restart Manager", true);

        /// <summary>
        /// [Flags] because InternetGetConnectedState can set several bits at once, e.g. Lan |
        /// Configured gives 2 + 64 = 66.
        /// </summary>
        [Flags]
        public enum StateOfConnection
        {
            Modem = 1,
            Lan = 2,
            Proxy = 4,
            Installed = 16,
            OffLine = 32,
            Configured = 64
        }
        /// <summary>
        /// Filled by InternetGetConnectedState; only that call's boolean result decides whether an
        /// update check runs.
        /// </summary>
        StateOfConnection is_internet_connected;

        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        static extern bool InternetGetConnectedState(ref StateOfConnection lpdwFlags, int dwReserved);

        /// <summary>
        /// Values for the token and ExitWindowsEx calls in restart_now, which passes EWX_REBOOT |
        /// EWX_FORCE, i.e. 0x2 | 0x4 = 6.
        /// </summary>
        internal const int SE_PRIVILEGE_ENABLED = 0x00000002;
        internal const int TOKEN_QUERY = 0x00000008;
        internal const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
        internal const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";
        internal const int EWX_LOGOFF = 0x00000000;
        internal const int EWX_SHUTDOWN = 0x00000001;
        internal const int EWX_REBOOT = 0x00000002;
        internal const int EWX_FORCE = 0x00000004;
        internal const int EWX_POWEROFF = 0x00000008;
        internal const int EWX_FORCEIFHUNG = 0x00000010;

        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern IntPtr GetCurrentProcess();
        [DllImport("kernel32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool CloseHandle(IntPtr h);
        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);
        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);
        /// <summary>
        /// Laid out as a TOKEN_PRIVILEGES block with a single entry: a 32-bit count, a 64-bit LUID
        /// and 32-bit attributes, packed with no padding so the native side reads the fields at the
        /// expected offsets.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokPriv1Luid
        {
            public int Count;
            public long Luid;
            public int Attr;
        }
	
        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool AdjustTokenPrivileges(
	        IntPtr htok, 
	        bool disall, 
	        ref TokPriv1Luid newst, 
	        int len,
	        IntPtr prev, 
	        IntPtr relen);

        /// <summary>
        /// Overload with int arguments; restart_now passes an int flag, so this is the one it binds
        /// to.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool ExitWindowsEx(int flg, int rea);
        public frmMain()
        {
            InitializeComponent();
        }
        private void check_for_update()
        {
            current_version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            
           
            if (current_version.CompareTo(new_version) < 0)
            {
                event_log.create_event("The Restart Manager detected new version.", EventLogEntryType.Information, 1000);
                string title = "New version Available";
                string message = @"Would you like to download the new version?";
                if (DialogResult.Yes == MessageBox.Show(this,message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    event_log.create_event("User choosed to browse for the new version.", EventLogEntryType.Information, 1000);
                    Uri download_uri;
                    // The URL from the XML is opened through the shell only when it parses as an
                    // absolute http or https address; any other value is silently skipped after
                    // the user says Yes.
                    if (Uri.TryCreate(new_version_url, UriKind.Absolute, out download_uri) && (download_uri.Scheme == Uri.UriSchemeHttp || download_uri.Scheme == Uri.UriSchemeHttps))
                    {
                        Process.Start(download_uri.AbsoluteUri);
                    }
                }
            }
        }
        private void check_new_version()
        {
            this.Cursor = Cursors.WaitCursor;
            event_log.create_event("The Restart Manager is looking for updates.", EventLogEntryType.Information, 1000);
            // Cleared on each call so that a url from an earlier check is not reused.
            new_version_url = "";
            try
            {
                
                xml_url = vendor_registry.GetValue("UpdateURL").ToString();
                xml_reader = new XmlTextReader(xml_url);
                // DTDs are refused, so a document that declares one throws and falls into the
                // catch below.
                xml_reader.DtdProcessing = DtdProcessing.Prohibit;
                // Skips the declaration and whitespace so that the root element's name can be
                // tested.
                xml_reader.MoveToContent();
                element_name = "";
                // Any other root element leaves both values untouched without raising an error.
                if ((xml_reader.NodeType == XmlNodeType.Element) && (xml_reader.Name == "TheRestartManager"))
                {
                    while (xml_reader.Read())
                    {
                        if (xml_reader.NodeType == XmlNodeType.Element)
                        {
                            // Remembers the most recent start tag so the following text node can
                            // be matched to it; element nesting is not tracked.
                            element_name = xml_reader.Name;
                        }
                        else
                        {
                            if ((xml_reader.NodeType == XmlNodeType.Text) && (xml_reader.HasValue))
                            {
                                switch (element_name)
                                {
                                    case "version":
                                        // A malformed version string throws here, and the catch
                                        // below logs it.
                                        new_version = new System.Version(xml_reader.Value);
                                        break;
                                    case "url":
                                        new_version_url = xml_reader.Value;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure (missing key, network error, bad XML or a bad version string) ends
                // here and is only logged, so startup continues.
                event_log.create_event("Problem while checking for updates." + Environment.NewLine + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + ex.Data + Environment.NewLine + Environment.NewLine + ex.StackTrace + Environment.NewLine + Environment.NewLine + ex.InnerException, EventLogEntryType.Error, 9999);
            }
            finally
            {
                if (xml_reader != null)
                {
                    xml_reader.Close();
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Forces a reboot or other exit action given by flag. SeShutdownPrivilege must be enabled
        /// on this process token before ExitWindowsEx, because Windows refuses a reboot request
        /// without it.
        /// </summary>
        private void restart_now(int flag)
        {
            IntPtr hproc = GetCurrentProcess();
            IntPtr htok = IntPtr.Zero;
            // Query and adjust rights are both requested because the privilege is changed on this
            // token next.
            OpenProcessToken(hproc, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref htok);
            TokPriv1Luid tkp;
            tkp.Count = 1;
            tkp.Luid = 0;
            tkp.Attr = SE_PRIVILEGE_ENABLED;
            // Looks up the local LUID for the shutdown privilege and writes it straight into the
            // struct.
            LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tkp.Luid);
            // Enables the single privilege described by tkp without returning the previous state.
            AdjustTokenPrivileges(htok, false, ref tkp, 0, IntPtr.Zero, IntPtr.Zero);
            // Reason code 0 is passed; the flag decides whether this is a reboot, shutdown and so
            // on.
            ExitWindowsEx(flag, 0);
            CloseHandle(htok);
        }

        /// <summary>
        /// Loads the schedule from the per-user key into the fields. Steps run in order, so an
        /// exception part-way leaves the later fields at their previous values.
        /// </summary>
        private void get_registry_info()
        {
            try
            {
                // AutoRestart is stored as a DWORD 1 or 0, which converts to true or false.
                auto_restart = Convert.ToBoolean(TRM_registry_current_user.GetValue("AutoRestart"));
                // ToString on a missing value throws, which lands in the catch below and shows the
                // error box.
                restart_duration = TRM_registry_current_user.GetValue("RestartDuration").ToString();
                restart_day_of_week = TRM_registry_current_user.GetValue("RestartDay").ToString();
                // RestartTime is stored as an "HH:mm" string such as "03:30"; the conversion
                // attaches today's date.
                restart_time = Convert.ToDateTime(TRM_registry_current_user.GetValue("RestartTime"));
            }
            catch (Exception ex)
            {
                event_log.create_event("Error reading system information." + Environment.NewLine + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + ex.Data + Environment.NewLine + Environment.NewLine + ex.StackTrace + Environment.NewLine + Environment.NewLine + ex.InnerException, EventLogEntryType.Error, 9999);
                MessageBox.Show("Error reading system information!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }
        /// <summary>
        /// Startup: applies the stored update interval, announces itself in the tray, loads the
        /// schedule into the controls, hides the form, and logs the settings.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Replaces the designer's one-hour interval with the value stored under
            // UpdateInterval.
            timerUpdates.Interval = Convert.ToDouble(TRM_registry_current_user.GetValue("UpdateInterval"));
            notifyMain.ContextMenuStrip = mnuMain;
            notifyMain.BalloonTipIcon = ToolTipIcon.Info;
            notifyMain.BalloonTipText = "The Restart Manager was started sucessfully.";
            notifyMain.BalloonTipTitle = "The Restart Manager";
            notifyMain.Icon = this.Icon;
            notifyMain.ShowBalloonTip(1);
            notifyMain.Visible = true;
            get_registry_info();
            // The checkbox reads "Do Not Restart Automatically", so it is the inverse of
            // auto_restart.
            if (auto_restart == true)
            {
                chkAutoRestart.Checked = false;
            }
            else
            {
                chkAutoRestart.Checked = true;
            }
            // Any value other than "S" is treated as daily.
            if (restart_duration == "S")
            {
                radioRestartEvery.Checked = true;
                radioRestartDaily.Checked = false;
            }
            else
            {
                radioRestartDaily.Checked = true;
                radioRestartEvery.Checked = false;
            }
            // Setting Text on the drop-down list selects the matching weekday entry.
            cboRestartDay.Text = restart_day_of_week;
            timeRestart.EditValue = restart_time;
            // The form is created minimized and hidden, so the tray icon is the only visible part
            // until the user opens it.
            this.Hide();
            // Read straight from the registry again so the log shows the stored values, not the
            // parsed fields.
            string settings = "AutoRestart: " + TRM_registry_current_user.GetValue("AutoRestart").ToString() + Environment.NewLine;
            settings = settings + "RestartDuration: " + TRM_registry_current_user.GetValue("RestartDuration").ToString() + Environment.NewLine;
            settings = settings + "RestartDay: " + TRM_registry_current_user.GetValue("RestartDay").ToString() + Environment.NewLine;
            settings = settings + "RestartTime: " + TRM_registry_current_user.GetValue("RestartTime").ToString() + Environment.NewLine;
            event_log.create_event("The Restart Managber was started successfully with the following setting:" + Environment.NewLine + Environment.NewLine + settings, EventLogEntryType.Information, 1000);
        }

        /// <summary>
        /// The update check runs here rather than in Load so the form exists as the owner of the
        /// prompt.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Only the boolean result is used; without a connection no check is made.
            if (InternetGetConnectedState(ref is_internet_connected, 0))
            {
                check_new_version();
                check_for_update();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The day list is usable only while the specific-day option is selected.
        /// </summary>
        private void radioRestartEvery_CheckedChanged(object sender, EventArgs e)
        {
            if (radioRestartEvery.Checked)
            {
                cboRestartDay.Enabled = true;
            }
            else
            {
                cboRestartDay.Enabled = false;
            }
        }

        /// <summary>
        /// Checking "Do Not Restart Automatically" disables every schedule control in the group.
        /// </summary>
        private void chkAutoRestart_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAutoRestart.Checked)
            {
                groupRestart.Enabled = false;
            }
            else
            {
                groupRestart.Enabled = true;
            }
        }
        /// <summary>
        /// Writes the controls to the per-user key and logs a summary. Only the registry changes
        /// here; toolSave_Click rereads it afterwards so the timer sees the new values.
        /// </summary>
        private void apply_and_write_change_event()
        {
            string message = "Restart options were changed. The new setting is:" + Environment.NewLine + Environment.NewLine;
            // Inverted again: an unchecked box stores 1 (restart enabled).
            if (!chkAutoRestart.Checked)
            {
                TRM_registry_current_user.SetValue("AutoRestart", 1, Microsoft.Win32.RegistryValueKind.DWord);
                message = message + "Auto Restart: Enabled" + Environment.NewLine;
            }
            else
            {
                TRM_registry_current_user.SetValue("AutoRestart", 0, Microsoft.Win32.RegistryValueKind.DWord);
                message = message + "Auto Restart: Disabled" + Environment.NewLine;
            }
            // The two radio pairs both write RestartDuration; the second write wins, and the two
            // agree when exactly one radio is checked.
            if (radioRestartDaily.Checked)
            {
                TRM_registry_current_user.SetValue("RestartDuration", "D", Microsoft.Win32.RegistryValueKind.String);
                message = message + "Daily Restart: Yes" + Environment.NewLine;
            }
            else
            {
                TRM_registry_current_user.SetValue("RestartDuration", "S", Microsoft.Win32.RegistryValueKind.String);
                message = message + "Daily Restart: No" + Environment.NewLine;
            }
            // RestartDay is written only for the specific-day option, so a daily save keeps the
            // earlier day.
            if (radioRestartEvery.Checked)
            {
                TRM_registry_current_user.SetValue("RestartDuration", "S", Microsoft.Win32.RegistryValueKind.String);
                TRM_registry_current_user.SetValue("RestartDay", cboRestartDay.Text, Microsoft.Win32.RegistryValueKind.String);
                message = message + "Specefic Day Restart: Yes Every " + cboRestartDay.Text + Environment.NewLine;
            }
            else
            {
                TRM_registry_current_user.SetValue("RestartDuration", "D", Microsoft.Win32.RegistryValueKind.String);
                message = message + "Specefic Day Restart: No" + Environment.NewLine;
            }
            // Saved in 24-hour form, e.g. 7:05 PM becomes "19:05", which get_registry_info parses
            // back.
            TRM_registry_current_user.SetValue("RestartTime", Convert.ToDateTime(timeRestart.EditValue).ToString("HH:mm"), Microsoft.Win32.RegistryValueKind.String);
            message = message + "Restart Time: " + Convert.ToDateTime(timeRestart.EditValue).ToString("HH:mm") + Environment.NewLine;
            event_log.create_event(message, EventLogEntryType.Information, 1000);
            MessageBox.Show("New Changes were successfully saved.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Restoring to Normal triggers frmMain_SizeChanged, which hides the tray icon while the
        /// window is open.
        /// </summary>
        private void notifyMain_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Disposing the icon removes it from the tray when the application closes.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            notifyMain.Dispose();
        }
        /// <summary>
        /// The form starts minimized, so this sends it to the tray at startup as well as on any
        /// later minimize.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// The tray icon is shown only while the form is minimized; toolClose_Click shows it again
        /// when the window is hidden without minimizing.
        /// </summary>
        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                notifyMain.Visible = true;
            }
            else
            {
                notifyMain.Visible = false;
            }
        }

        /// <summary>
        /// Runs every second on the UI thread, because the designer sets SynchronizingObject to the
        /// form, so controls and message boxes can be used here.
        /// </summary>
        private void timerMain_Elapsed(object sender, ElapsedEventArgs e)
        {
            // With auto restart off, no warning or restart happens and the registry is not read.
            if (!auto_restart)
            {
                return;
            }
            // The warning is due when five minutes from now is the restart time on a restart day.
            // restart_time carries the date it was read on, so only its time and the weekday count.
            DateTime warning_time = DateTime.Now.AddMinutes(5);
            // Rebuilt on each tick from the registry so that the warning and restart log entries
            // carry the stored settings.
            string settings = "AutoRestart: " + TRM_registry_current_user.GetValue("AutoRestart").ToString() + Environment.NewLine;
            settings = settings + "RestartDuration: " + TRM_registry_current_user.GetValue("RestartDuration").ToString() + Environment.NewLine;
            settings = settings + "RestartDay: " + TRM_registry_current_user.GetValue("RestartDay").ToString() + Environment.NewLine;
            settings = settings + "RestartTime: " + TRM_registry_current_user.GetValue("RestartTime").ToString() + Environment.NewLine;
            // Compared to the minute, as the restart checks below do: a restart at 03:30 matches
            // from 03:25:00 to 03:25:59, and warned_time keeps the warning to the first tick.
            if (warning_time.ToShortTimeString() == restart_time.ToShortTimeString() && (restart_duration == "D" || warning_time.DayOfWeek.ToString() == restart_day_of_week) && warned_time != warning_time.ToString("g"))
            {
                warned_time = warning_time.ToString("g");
                notifyMain.ShowBalloonTip(6000 * 10, "The Restart Manager", "Your PC will restart shortly..",ToolTipIcon.Warning);
                event_log.create_event("[Your PC will restart shortly] notification was shown to user with the following setting:" + Environment.NewLine + Environment.NewLine + settings, EventLogEntryType.Information, 1000);
            }
            // Daily mode matches on the minute alone: a restart_time of 03:30 matches any tick
            // from 03:30:00 to 03:30:59.
            if (restart_duration == "D")
            {
                if (DateTime.Now.ToShortTimeString() == restart_time.ToShortTimeString())
                {
                    try
                    {
                        event_log.create_event("The Restart Manager is restarting your PC now." + Environment.NewLine + Environment.NewLine + settings, EventLogEntryType.Information, 1000);
                        // 6 = reboot with forced closing of applications.
                        restart_now(EWX_REBOOT | EWX_FORCE);
                    }
                    catch (Exception ex)
                    {
                        event_log.create_event("Error restarting the PC." + Environment.NewLine + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + ex.Data + Environment.NewLine + Environment.NewLine + ex.StackTrace + Environment.NewLine + Environment.NewLine + ex.InnerException, EventLogEntryType.Error, 9999);
                        MessageBox.Show("Error restarting the PC!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // DayOfWeek.ToString gives English names such as "Sunday", which match the entries
                // offered in the day list.
                if (DateTime.Now.DayOfWeek.ToString() == restart_day_of_week)
                {
                    if (DateTime.Now.ToShortTimeString() == restart_time.ToShortTimeString())
                    {
                        try
                        {
                        event_log.create_event("The Restart Manager is restarting your PC now." + Environment.NewLine + Environment.NewLine + settings, EventLogEntryType.Information, 1000);
                        restart_now(EWX_REBOOT | EWX_FORCE);
                        }
                        catch (Exception ex)
                        {
                            event_log.create_event("Error restarting the PC." + Environment.NewLine + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + ex.Data + Environment.NewLine + Environment.NewLine + ex.StackTrace + Environment.NewLine + Environment.NewLine + ex.InnerException, EventLogEntryType.Error, 9999);
                            MessageBox.Show("Error restarting the PC!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }


        private void mnuAbout_Click(object sender, EventArgs e)
        {
            frmAbout about_frm = new frmAbout();
            about_frm.ShowDialog();
        }

        /// <summary>
        /// Application.Exit still raises FormClosing, so the tray icon is disposed on the way out.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            event_log.create_event("User Terminated the application.", EventLogEntryType.Information, 1000);
            Application.Exit();
        }

        private void mnuOpen_Click(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Mirror of radioRestartEvery_CheckedChanged; both keep the day list enabled only in
        /// specific-day mode.
        /// </summary>
        private void radioRestartDaily_CheckedChanged(object sender, EventArgs e)
        {
            if (radioRestartDaily.Checked)
            {
                cboRestartDay.Enabled = false;
            }
            else
            {
                cboRestartDay.Enabled = true;
            }
        }

        private void toolAbout_Click(object sender, EventArgs e)
        {
            frmAbout about_frm = new frmAbout();
            about_frm.ShowDialog();
        }

        /// <summary>
        /// Hides the window without minimizing it, so SizeChanged does not run and the tray icon is
        /// turned back on here.
        /// </summary>
        private void toolClose_Click(object sender, EventArgs e)
        {
            notifyMain.Visible = true;
            this.Hide();
        }

        /// <summary>
        /// Saves first and then rereads, so the fields the timer reads take on exactly what was
        /// written.
        /// </summary>
        private void toolSave_Click(object sender, EventArgs e)
        {   
            this.Cursor = Cursors.WaitCursor;
            apply_and_write_change_event();
            get_registry_info();
            this.Cursor = Cursors.Default;
        }

        private void toolAbout_MouseHover(object sender, EventArgs e)
        {
            toolAbout.Font = new System.Drawing.Font(toolAbout.Font, FontStyle.Bold);
            toolAbout.BackColor = Color.White;
            toolAbout.ForeColor = Color.Black;
        }

        private void toolAbout_MouseLeave(object sender, EventArgs e)
        {
            toolAbout.Font = new System.Drawing.Font(toolAbout.Font, FontStyle.Regular);
            toolAbout.BackColor = Color.Black;
            toolAbout.ForeColor = Color.White;
        }

        private void toolSave_MouseHover(object sender, EventArgs e)
        {
            toolSave.Font = new System.Drawing.Font(toolSave.Font, FontStyle.Bold);
            toolSave.BackColor = Color.White;
            toolSave.ForeColor = Color.Black;
        }

        private void toolSave_MouseLeave(object sender, EventArgs e)
        {
            toolSave.Font = new System.Drawing.Font(toolSave.Font, FontStyle.Regular);
            toolSave.BackColor = Color.Black;
            toolSave.ForeColor = Color.White;
        }

        private void toolClose_MouseLeave(object sender, EventArgs e)
        {
            toolClose.Font = new System.Drawing.Font(toolClose.Font, FontStyle.Regular);
            toolClose.BackColor = Color.Black;
            toolClose.ForeColor = Color.White;
        }

        /// <summary>
        /// Apart from the highlight, hovering writes the current update interval back into the
        /// per-user key as a DWORD.
        /// </summary>
        private void toolClose_MouseHover(object sender, EventArgs e)
        {
            TRM_registry_current_user.SetValue("UpdateInterval", timerUpdates.Interval, Microsoft.Win32.RegistryValueKind.DWord);
            toolClose.Font = new System.Drawing.Font(toolClose.Font, FontStyle.Bold);
            toolClose.BackColor = Color.White;
            toolClose.ForeColor = Color.Black;
        }

        /// <summary>
        /// Hourly by default, or every UpdateInterval milliseconds once Load has applied the stored
        /// value; it runs the same check as frmMain_Shown.
        /// </summary>
        private void timerUpdates_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (InternetGetConnectedState(ref is_internet_connected, 0))
            {
                check_new_version();
                check_for_update();
            }
        }
    }
}
