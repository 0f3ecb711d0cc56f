/*
 * Drives the real program end to end through RunningProgram: every test imports the shipped
 * settings, may override registry values, and starts the program on its own thread. The tests then
 * read controls on that thread, click toolbar and menu items, and answer the modal dialogs those
 * clicks open. Results are checked in the form's state, the registry values and the event-log
 * entries written since the start.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace The_Restart_Manager.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void Start_shows_the_settings_in_the_hidden_window_and_logs_them()
        {
            RunningProgram.ImportSettings();
            // The test expects "S" to show as radioRestartEvery checked. AutoRestart and
            // RestartTime are left as the shipped settings give them, which the assertions below
            // take to be 1 and 03:30.
            Registry.SetValue(RunningProgram.UserKey, "RestartDuration", "S");
            Registry.SetValue(RunningProgram.UserKey, "RestartDay", "Tuesday");
            using (var program = new RunningProgram())
            {
                // All five values are read in one Do call on the program's thread and packed into
                // a tuple, so one Assert.Equal compares them together.
                var shown = program.Do(() => Tuple.Create(program.Form.Visible, program.Field<CheckBox>("chkAutoRestart").Checked, program.Field<RadioButton>("radioRestartEvery").Checked, program.Field<ComboBox>("cboRestartDay").Text, Convert.ToDateTime(program.Field<DevExpress.XtraEditors.TimeEdit>("timeRestart").EditValue).ToString("HH:mm")));
                // The window starts hidden, and chkAutoRestart is unchecked even though the log
                // reports AutoRestart: 1.
                Assert.Equal(Tuple.Create(false, false, true, "Tuesday", "03:30"), shown);
                Assert.Contains(RunningProgram.Logged(), entry => entry.Contains("was started successfully") && entry.Contains("AutoRestart: 1") && entry.Contains("RestartDay: Tuesday") && entry.Contains("RestartTime: 03:30"));
            }
        }

        [Fact]
        public void Tray_menu_Open_shows_the_window_and_toolbar_Close_hides_it()
        {
            RunningProgram.ImportSettings();
            using (var program = new RunningProgram())
            {
                // Click does not wait, but the Do below is queued on the same thread behind the
                // click, so it sees the click's effect.
                program.Click("mnuOpen");
                Assert.True(program.Do(() => program.Form.Visible && program.Form.WindowState == FormWindowState.Normal));
                program.Click("toolClose");
                // Closing from the toolbar only hides the window, and the tray icon stays visible.
                Assert.True(program.Do(() => !program.Form.Visible && program.Field<NotifyIcon>("notifyMain").Visible));
            }
        }

        [Fact]
        public void Save_writes_the_schedule_logs_it_and_reads_it_back()
        {
            RunningProgram.ImportSettings();
            using (var program = new RunningProgram())
            {
                program.Click("mnuOpen");
                program.Do(() =>
                {
                    program.Field<RadioButton>("radioRestartEvery").Checked = true;
                    program.Field<ComboBox>("cboRestartDay").Text = "Monday";
                    // Only the hour and minute matter, since the registry keeps RestartTime as
                    // "HH:mm", here 04:15.
                    program.Field<DevExpress.XtraEditors.TimeEdit>("timeRestart").EditValue = new DateTime(2020, 1, 1, 4, 15, 0);
                });
                program.Click("toolSave");
                // Answer waits up to 15 seconds for a window titled "Save" and closes it with OK,
                // returning false if none opens.
                Assert.True(program.Answer("Save", DialogResult.OK));
                // AutoRestart comes back as an int and the other three as strings, and
                // radioRestartEvery is saved as "S".
                Assert.Equal(new object[] { 1, "S", "Monday", "04:15" }, new[] { "AutoRestart", "RestartDuration", "RestartDay", "RestartTime" }.Select(name => Registry.GetValue(RunningProgram.UserKey, name, null)));
                Assert.Contains(RunningProgram.Logged(), entry => entry.Contains("Restart options were changed") && entry.Contains("Every Monday") && entry.Contains("Restart Time: 04:15"));
                // The saved schedule reaches restart_time some time after the dialog closes, so
                // the field is polled rather than read once.
                Assert.True(RunningProgram.WaitFor(() => program.Do(() => program.Form.restart_time).ToString("HH:mm") == "04:15"));

                Assert.False(program.Do(() =>
                {
                    // Checking the box is expected to disable groupRestart, so the schedule cannot
                    // be edited while it is checked.
                    program.Field<CheckBox>("chkAutoRestart").Checked = true;
                    return program.Field<GroupBox>("groupRestart").Enabled;
                }));
                program.Click("toolSave");
                Assert.True(program.Answer("Save", DialogResult.OK));
                // A checked chkAutoRestart is saved as AutoRestart 0, the reverse of the box's
                // state.
                Assert.Equal(0, Registry.GetValue(RunningProgram.UserKey, "AutoRestart", null));
                Assert.True(RunningProgram.WaitFor(() => !program.Do(() => program.Form.auto_restart)));
            }
        }

        [Fact]
        public void About_opens_the_about_dialog()
        {
            RunningProgram.ImportSettings();
            using (var program = new RunningProgram())
            {
                program.Click("toolAbout");
                Assert.True(program.Answer("About The Restart Manager", DialogResult.OK));
            }
        }

        [Fact]
        public void Tray_menu_Exit_logs_and_ends_the_program()
        {
            RunningProgram.ImportSettings();
            using (var program = new RunningProgram())
            {
                program.Click("mnuExit");
                // Exited waits up to 15 seconds for the program thread to end, which happens once
                // Main returns from Application.Run.
                Assert.True(program.Exited());
                Assert.Contains(RunningProgram.Logged(), entry => entry.Contains("User Terminated the application."));
            }
        }
    }
}
