/*
 * Writes a restart schedule relative to the current time into the registry, starts the program,
 * and lets its timer act on that schedule. The tests then read the ExitWindowsEx record and the
 * event log to see whether the program restarted, warned, or did neither.
 */
using System;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace The_Restart_Manager.Tests
{
    public class RestartTests
    {
        /// <summary>
        /// The shipped settings with this schedule.
        /// </summary>
        static void Schedule(int autoRestart, string duration, string day, DateTime time)
        {
            RunningProgram.ImportSettings();
            Registry.SetValue(RunningProgram.UserKey, "AutoRestart", autoRestart);
            Registry.SetValue(RunningProgram.UserKey, "RestartDuration", duration);
            Registry.SetValue(RunningProgram.UserKey, "RestartDay", day);
            Registry.SetValue(RunningProgram.UserKey, "RestartTime", time.ToString("HH:mm"));
        }

        /// <summary>
        /// Now, with some seconds left in the minute: the restart time is a whole minute.
        /// </summary>
        static DateTime NotNearAMinuteEnd()
        {
            // In the last ten seconds of a minute this waits for the next one. For example, at
            // 12:03:55 the stored 12:03 would be a minute in the past by the time the timer
            // looked, so the test waits until 12:04:00.
            while (DateTime.Now.Second >= 50)
                Thread.Sleep(500);
            return DateTime.Now;
        }

        /// <summary>
        /// With "S" the day must match: tomorrow's day gives no restart. AutoRestart 0 gives none
        /// even at the set time.
        /// </summary>
        [Theory]
        [InlineData(1, "D", 0, true)]
        [InlineData(1, "S", 0, true)]
        [InlineData(1, "S", 1, false)]
        [InlineData(0, "D", 0, false)]
        public void Timer_restarts_at_the_set_time_on_the_set_day_only_when_auto_restart_is_on(int autoRestart, string duration, int daysAhead, bool restarts)
        {
            DateTime now = NotNearAMinuteEnd();
            // The restart time is the current minute, since "HH:mm" drops the seconds, and the day
            // is today's or tomorrow's name.
            Schedule(autoRestart, duration, now.AddDays(daysAhead).DayOfWeek.ToString(), now);
            using (var program = new RunningProgram())
            {
                if (restarts)
                {
                    Assert.True(RunningProgram.WaitFor(() => RunningProgram.ExitWindowsCalls().Length > 0));
                    // The first line of the record file named by WINAPI_STUB_LOG must be exactly
                    // this call with these arguments.
                    Assert.Equal("ExitWindowsEx 6 0", RunningProgram.ExitWindowsCalls()[0]);
                    Assert.Contains(RunningProgram.Logged(), entry => entry.Contains("The Restart Manager is restarting your PC now."));
                }
                else
                {
                    // No event marks a restart that does not happen, so the test waits a fixed
                    // three seconds and then expects no call.
                    Thread.Sleep(3000);
                    Assert.Empty(RunningProgram.ExitWindowsCalls());
                }
            }
        }

        /// <summary>
        /// The warning is expected 5 minutes before the restart but not 66 minutes before, and not
        /// on a day other than the "S" day.
        /// </summary>
        [Theory]
        [InlineData(5, "D", 0, true)]
        [InlineData(66, "D", 0, false)]
        [InlineData(5, "S", 1, false)]
        public void Timer_warns_once_five_minutes_before_the_restart_on_a_restart_day(int minutesAhead, string duration, int daysAhead, bool warns)
        {
            DateTime restart = NotNearAMinuteEnd().AddMinutes(minutesAhead);
            Schedule(1, duration, restart.AddDays(daysAhead).DayOfWeek.ToString(), restart);
            using (var program = new RunningProgram())
            {
                Thread.Sleep(3000);
                // The count must be exactly one, so the warning is not logged again on later timer
                // ticks within these three seconds.
                Assert.Equal(warns ? 1 : 0, RunningProgram.Logged().Count(entry => entry.Contains("[Your PC will restart shortly] notification was shown")));
                // The restart itself is still minutes away, so no ExitWindowsEx call may appear.
                Assert.Empty(RunningProgram.ExitWindowsCalls());
            }
        }
    }
}
