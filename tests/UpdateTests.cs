/*
 * Points UpdateURL at a local update file written by RunningProgram.UpdateFile, or leaves it
 * deleted, then starts the program. The tests check the prompt window and the event-log entries
 * that the update check produces.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace The_Restart_Manager.Tests
{
    public class UpdateTests
    {
        const string Prompt = "New version Available";

        [Theory]
        [InlineData("2.0.0.0", true)]
        [InlineData("1.0.0.0", false)]
        public void Update_check_at_start_asks_only_for_a_newer_version(string version, bool asks)
        {
            RunningProgram.ImportSettings();
            RunningProgram.UpdateFile(version);
            using (var program = new RunningProgram())
            {
                if (asks)
                    Assert.True(program.Answer(Prompt, DialogResult.No));
                else
                    Assert.False(program.IsOpen(Prompt));
                // The detection entry is expected exactly when the prompt appeared.
                Assert.Equal(asks, RunningProgram.Logged().Any(entry => entry.Contains("The Restart Manager detected new version.")));
            }
        }

        /// <summary>
        /// "not a version" goes into the file's version element, while null leaves UpdateURL as
        /// ImportSettings deleted it. Both cases expect the InstanceID 9999 problem entry and no
        /// prompt.
        /// </summary>
        [Theory]
        [InlineData("not a version")]
        [InlineData(null)]
        public void Update_check_logs_a_bad_file_or_a_missing_UpdateURL_as_a_problem(string version)
        {
            RunningProgram.ImportSettings();
            if (version != null)
                RunningProgram.UpdateFile(version);
            using (var program = new RunningProgram())
            {
                Assert.False(program.IsOpen(Prompt));
                Assert.Contains(RunningProgram.Logged(), entry => entry.Contains("InstanceID: 9999") && entry.Contains("Problem while checking for updates."));
            }
        }

        [Fact]
        public void Update_check_runs_again_every_UpdateInterval()
        {
            RunningProgram.ImportSettings();
            RunningProgram.UpdateFile("1.0.0.0");
            // With UpdateInterval set to 500, at least two checks are expected within WaitFor's 15
            // seconds.
            Registry.SetValue(RunningProgram.UserKey, "UpdateInterval", 500);
            using (var program = new RunningProgram())
            {
                Assert.True(RunningProgram.WaitFor(() => RunningProgram.Logged().Count(entry => entry.Contains("The Restart Manager is looking for updates.")) >= 2));
            }
        }
    }
}
