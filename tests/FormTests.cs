/*
 * Drives the builder form through xUnit facts. Each fact sets combo boxes and a check box by
 * control name, clicks buttons with PerformClick, and checks the output text box. It also checks
 * setup.log, which the scripts that the form starts write into the kit folder. Open clears that
 * log after showing the form, and WaitForLog polls it for the lines a fact expects. The facts
 * share the kit folder and its log, so the fact that moves the folder away puts it back in a
 * finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SyleLia.Tests
{
    // Runs in the folder that stubs/run-on-pc lays the stand-in PC out for.
    public class FormTests
    {
        const string Kit = "/Users/telririo install/Desktop/New PC Setup";
        /// <summary>
        /// Read once, when the class is first used, and trimmed of its trailing newline so it
        /// compares equal to the serial the form prints.
        /// </summary>
        static readonly string Serial = File.ReadAllText("/etc/machine-id").Trim();

        static frmTelriRioPCBuilder Open()
        {
            var form = new frmTelriRioPCBuilder();
            form.Show();
            // File.Delete does not throw when the file is absent, so the first run works; lines
            // left by earlier facts are gone before any click.
            File.Delete(Kit + "/setup.log");
            return form;
        }

        /// <summary>
        /// Searches only the form's top-level controls by Name; a control of another type makes the
        /// cast throw.
        /// </summary>
        static T Get<T>(Form form, string name) where T : Control => (T)form.Controls[name];

        /// <summary>
        /// PerformClick returns after the handler, so the output text is final, while started
        /// scripts may still be running.
        /// </summary>
        static void Click(Form form, string name) => Get<Button>(form, name).PerformClick();

        static string[] WaitForLog(params string[] lines)
        {
            var log = new string[0];
            // Stops once every expected line is present as a whole line, or after 300 waits of 100
            // ms (about 30 seconds); order and duplicates are ignored.
            for (int i = 0; i < 300 && lines.Except(log).Any(); i++)
            {
                Thread.Sleep(100);
                // The log appears only when a script first writes, so a missing file just means
                // keep waiting.
                if (File.Exists(Kit + "/setup.log"))
                    log = File.ReadAllLines(Kit + "/setup.log");
            }
            // Lists whichever expected lines never arrived; the full log is returned for further
            // checks.
            Assert.Empty(lines.Except(log));
            return log;
        }

        [Fact]
        public void StartsWithWorkstationOptionalAndFortiClientFree()
        {
            var form = new frmTelriRioPCBuilder();
            Assert.Equal("TelriRio PC Builder 2.6", form.Text);
            Assert.Equal("Workstation", Get<ComboBox>(form, "dlComputer").Text);
            Assert.Equal("Optional", Get<ComboBox>(form, "dlStore").Text);
            Assert.False(Get<CheckBox>(form, "cbRemote").Checked);
            Assert.True(Get<CheckBox>(form, "cbRemote").Enabled);
        }

        [Fact]
        public void SignAndDownDeskClearAndDisableFortiClient()
        {
            var form = new frmTelriRioPCBuilder();
            var computer = Get<ComboBox>(form, "dlComputer");
            var remote = Get<CheckBox>(form, "cbRemote");
            foreach (var kind in new[] { "Sign", "Down Desk" })
            {
                // Checking the box before switching shows that the kind itself clears it;
                // switching back shows enabling follows the kind.
                remote.Checked = true;
                computer.Text = kind;
                Assert.False(remote.Checked);
                Assert.False(remote.Enabled);
                computer.Text = "MOB";
                Assert.True(remote.Enabled);
            }
        }

        [Fact]
        public void BuildSignInSanDiegoWritesSerialToDirectoryAndRunsItsScripts()
        {
            var form = Open();
            Get<ComboBox>(form, "dlComputer").Text = "Sign";
            Get<ComboBox>(form, "dlStore").Text = "San Diego";
            Click(form, "btnBuild");

            string output = Get<TextBox>(form, "tbOutput").Text;
            Assert.StartsWith("IMPORTANT: Update URL of chrome links", output);
            Assert.Contains("Move " + Environment.MachineName + " from Computers", output);
            // The serial follows a blank line at the very end of the output.
            Assert.EndsWith("\r\n\r\nS/N: " + Serial, output);
            string adSetup = "Set-ADComputer " + Environment.MachineName + " -Description \"S/N: " + Serial + "\"";
            Assert.Equal(adSetup, File.ReadAllText(@"C:\Users\telririo install\Desktop\New PC Setup\Batches\ADSetup.ps1").Trim());
            // The AD line in the log shows the written script also ran, not just that it was
            // saved.
            WaitForLog("ShellSetup/AllowPSScripts.ps1", "TimeZone/PacificStandard.bat", "Sign.bat", adSetup);
        }

        [Fact]
        public void BuildRemoteWorkstationWithOptionalStoreKeepsTimeZone()
        {
            var form = Open();
            Get<CheckBox>(form, "cbRemote").Checked = true;
            Click(form, "btnBuild");

            Assert.StartsWith("Reminder:", Get<TextBox>(form, "tbOutput").Text);
            var log = WaitForLog("RemoteWorkstation.bat", "Set-ADComputer " + Environment.MachineName + " -Description \"S/N: " + Serial + "\"");
            // With the optional store, no time-zone script is started.
            Assert.DoesNotContain(log, line => line.StartsWith("TimeZone/"));
        }

        [Fact]
        public void GetSystemInfoShowsNameSerialOsRamAndTimeZone()
        {
            var form = Open();
            Click(form, "btnGetSysInfo");

            // Empty entries are kept so the line indexes stay fixed.
            var lines = Get<TextBox>(form, "tbOutput").Text.Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal("Device Name: " + Environment.MachineName, lines[0]);
            Assert.Equal("S/N: " + Serial, lines[1]);
            Assert.Equal("OS: " + new Microsoft.VisualBasic.Devices.ComputerInfo().OSFullName, lines[2]);
            // Accepts a whole number or one with up to two decimals, such as "RAM: 16 GB" or "RAM:
            // 15.88 GB".
            Assert.Matches(@"^RAM: \d+(\.\d\d?)? GB$", lines[3]);
            Assert.Equal("Time Zone: " + TimeZone.CurrentTimeZone.StandardName, lines[4]);
        }

        [Fact]
        public void DismRunsItsScript()
        {
            var form = Open();
            Click(form, "btnDISM");

            Assert.Equal("Running DISM.", Get<TextBox>(form, "tbOutput").Text);
            WaitForLog("DISM.bat");
        }

        [Fact]
        public void DismAndBuildWithoutTheKitAskToCopyIt()
        {
            const string askToCopy = "Log into 'telririo install' account, copy entire 'New PC Setup' folder to desktop";
            var form = Open();
            var output = Get<TextBox>(form, "tbOutput");
            // Renaming the folder makes the form find no kit; the finally block restores it even
            // if an assert fails.
            Directory.Move(Kit, Kit + ".away");
            try
            {
                Click(form, "btnDISM");
                Assert.StartsWith(askToCopy, output.Text);
                Click(form, "btnBuild");
                Assert.StartsWith(askToCopy, output.Text);
                // Build still adds its reminder after the copy prompt.
                Assert.Contains("Reminder:", output.Text);
            }
            finally
            {
                // the scripts Build started find no kit, and so leave no lines for the other tests
                foreach (var process in Process.GetProcesses())
                    try { if (process.ProcessName.EndsWith("pwsh")) process.WaitForExit(); } catch (InvalidOperationException) { }
                Directory.Move(Kit + ".away", Kit);
            }
        }
    }
}
