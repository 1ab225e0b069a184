/*
 * Drives the real window through its Apply button in ISO, USB and debug modes, then checks what
 * ran and what was produced. TestFolders builds fresh folders under the temp folder. Its static
 * setup sets the working directory, puts the repository's stubs folder first on PATH and points
 * DMWINPE_DRIVES at a drive folder. ApplyTests' constructor touches TestFolders, so that setup has
 * run before any window opens. Commands are checked through the lines logged to cmd.log under
 * Staging, which TakeLog reads and deletes, so each test sees only its own runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DMWinPE.Tests
{
    // <summary>
    //  Fresh folders under the temp folder, and the setting that Apply runs in: the output folder
    //  as working directory and the repository's stubs/ on PATH.
    // </summary>
    internal static class TestFolders
    {
        /// <summary>
        /// This folder is not created or cleaned here; only TakeLog looks inside it, for cmd.log.
        /// </summary>
        public static readonly string Staging = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DMWinPe");
        /// <summary>
        /// Static field initializers run before the static constructor body, so this folder already
        /// exists, empty, when it is published as DMWINPE_DRIVES. It is made once per test process,
        /// so drive folders made by one test stay for later ones.
        /// </summary>
        public static readonly string Drives = Make("drives");

        static TestFolders()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // The stubs folder is found five levels up from the output folder, so the path depends
            // on the build output staying that deep under the repository; a different depth puts
            // the wrong folder on PATH.
            var stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            // The stubs folder is put first, so its commands are found before any of the same name
            // later on PATH; only this process and the processes it starts see the change.
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("DMWINPE_DRIVES", Drives);
        }

        public static string Make(string name)
        {
            // Any earlier folder of this name is deleted recursively, so each call returns an
            // empty folder. Two calls with the same name wipe the first one's contents, so tests
            // that share a name rely on running one at a time.
            var path = Path.Combine(Path.GetTempPath(), "dmwinpe-tests", name);
            if (Directory.Exists(path) == true)
            {
                Directory.Delete(path, true);
            }
            Directory.CreateDirectory(path);
            return path;
        }

        // <summary>
        //  A DM folder with the executable and a config.txt.
        // </summary>
        public static string MakeDM()
        {
            // Uses the shared "dm" name, so each call replaces the DM folder of the previous test.
            var dm = Make("dm");
            File.WriteAllText(Path.Combine(dm, "DeleteMaster.exe"), "dm");
            File.WriteAllText(Path.Combine(dm, "config.txt"), "config");
            return dm;
        }

        // <summary>
        //  The lines that the cmd.exe stand-in logged since the last call.
        // </summary>
        public static string[] TakeLog()
        {
            var log = Path.Combine(Staging, "cmd.log");
            if (File.Exists(log) == false)
            {
                return new string[0];
            }
            var lines = File.ReadAllLines(log);
            // Deleting after reading makes the next call return only newer lines; with no log yet,
            // an empty array comes back instead of an exception.
            File.Delete(log);
            return lines;
        }
    }

    public class ApplyTests
    {
        public ApplyTests()
        {
            // Discards lines left by earlier tests; as the first use of TestFolders it also
            // triggers the PATH and drive setup before any window starts.
            TestFolders.TakeLog();
        }

        [Fact]
        public void IsoModeMovesTheImageToTheChosenPath()
        {
            var dm = TestFolders.MakeDM();
            var iso = Path.Combine(TestFolders.Make("iso"), "dm.iso");
            WindowHost.Run(host =>
            {
                host.Get<TextBox>("dmDirPathTextBox").Text = dm;
                host.Get<TextBox>("isoImagePathTextBox").Text = iso;
                host.Get<Button>("applyButton").PerformClick();
                // The window stays responsive while the scripts run: the label tells, and closing asks.
                Assert.Equal(WindowHost.Text("ProgressingMessageWorking"), host.Get<Label>("progressingMessageLabel").Text);
                // Answering No to the exit question keeps the window open, so the run goes on to
                // its finished message; the two messages are awaited and compared in order.
                host.MessageAnswer = DialogResult.No;
                host.Window.Close();
                host.WaitForMessages(2);
                Assert.Equal(new[] { WindowHost.Text("ConfirmExitWhenWorking"), WindowHost.Text("ProgressingMessageFinished") }, host.Messages);
                Assert.Equal(WindowHost.Text("ProgressingMessageFinished"), host.Get<Label>("progressingMessageLabel").Text);
            });

            var log = TestFolders.TakeLog();
            // One run logs two lines: deploy.bat first, then make.bat, which in ISO mode gets /ISO
            // and a trailing y.
            Assert.Equal(2, log.Length);
            Assert.Contains("deploy.bat", log[0]);
            Assert.Contains("make.bat", log[1]);
            Assert.Contains(" /ISO ", log[1]);
            Assert.EndsWith(" y", log[1]);
            // isoinfo with -f and -R lists every path in the image one per line, so the asserts
            // below find both DM files and Winpeshl.ini inside it.
            var isoinfo = Process.Start(new ProcessStartInfo("isoinfo", "-f -R -i " + iso) { UseShellExecute = false, RedirectStandardOutput = true });
            var files = isoinfo.StandardOutput.ReadToEnd();
            isoinfo.WaitForExit();
            Assert.Contains("/DeleteMaster.exe", files);
            Assert.Contains("/config.txt", files);
            Assert.Contains("/Winpeshl.ini", files);
        }

        [Fact]
        public void UsbModeWritesTheChosenOrTypedDrive()
        {
            var dm = TestFolders.MakeDM();
            // The drive letters F: and G: are written into these folders, as the asserts at the
            // end check.
            Directory.CreateDirectory(Path.Combine(TestFolders.Drives, "F"));
            Directory.CreateDirectory(Path.Combine(TestFolders.Drives, "G"));
            WindowHost.Run(host =>
            {
                host.Get<TextBox>("dmDirPathTextBox").Text = dm;
                host.Get<RadioButton>("makeBootableUSBRadioButton").Checked = true;
                var drives = host.Get<ComboBox>("choosePartitionComboBox");
                // The first run uses the picked item F: with noConfirmCheckBox unchecked, and it
                // ends with one finished message before the second run starts.
                drives.SelectedItem = "F:";
                host.Get<Button>("applyButton").PerformClick();
                host.WaitForMessages(1);

                // What the user types goes to the combo box's own text box.
                var typed = (TextBox)typeof(ComboBox).GetField("textbox_ctrl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(drives);
                // Typed text replaces the selection for the second run: the log shows G:, not F:,
                // though SelectedItem was never changed.
                typed.Text = "G:";
                host.Get<CheckBox>("noConfirmCheckBox").Checked = true;
                host.Get<Button>("applyButton").PerformClick();
                host.WaitForMessages(2);
                Assert.Equal(new[] { WindowHost.Text("ProgressingMessageFinished"), WindowHost.Text("ProgressingMessageFinished") }, host.Messages);
            });

            var log = TestFolders.TakeLog();
            // Each run logs deploy.bat and then make.bat, so the make.bat lines are entries 1 and
            // 3: unchecked confirmation gives a trailing n, checked gives y.
            Assert.EndsWith(" /UFD F: n", log[1]);
            Assert.EndsWith(" /UFD G: y", log[3]);
            Assert.True(File.Exists(Path.Combine(TestFolders.Drives, "F", "DeleteMaster.exe")));
            Assert.True(File.Exists(Path.Combine(TestFolders.Drives, "G", "Winpeshl.ini")));
        }

        [Fact]
        public void DebugModeKeepsTheConsoles()
        {
            var dm = TestFolders.MakeDM();
            var iso = Path.Combine(TestFolders.Make("iso"), "dm.iso");
            WindowHost.Run(host =>
            {
                host.Get<TextBox>("dmDirPathTextBox").Text = dm;
                host.Get<TextBox>("isoImagePathTextBox").Text = iso;
                host.Get<CheckBox>("debugModecheckBox").Checked = true;
                host.Get<Button>("applyButton").PerformClick();
                host.WaitForMessages(1);
            });

            var log = TestFolders.TakeLog();
            Assert.Equal(2, log.Length);
            // /k is cmd's switch that keeps the console open after the command, so in debug mode
            // both scripts start that way.
            Assert.StartsWith("/k ", log[0]);
            Assert.StartsWith("/k ", log[1]);
        }

        [Fact]
        public void ErrorsStopTheRun()
        {
            var dm = TestFolders.MakeDM();
            var empty = TestFolders.Make("no-dm");
            WindowHost.Run(host =>
            {
                host.Get<TextBox>("dmDirPathTextBox").Text = dm;
                // No ISO path is set, so this click fails at once. The modal warning is answered
                // by the host's timer before PerformClick returns, which is why no wait is needed.
                host.Get<Button>("applyButton").PerformClick();
                // An existing folder that lacks DeleteMaster.exe gives the DM warning.
                host.Get<TextBox>("dmDirPathTextBox").Text = empty;
                host.Get<TextBox>("isoImagePathTextBox").Text = Path.Combine(empty, "dm.iso");
                host.Get<Button>("applyButton").PerformClick();
                Assert.Equal(new[] { WindowHost.Text("InvalidISOImagePathWarning"), WindowHost.Text("NoDMFoundWarning") }, host.Messages);
                Assert.Empty(TestFolders.TakeLog());

                // A drive that is not there makes make.bat fail.
                host.Get<TextBox>("dmDirPathTextBox").Text = dm;
                host.Get<RadioButton>("makeBootableUSBRadioButton").Checked = true;
                // No H folder is made under Drives, unlike F and G.
                host.Get<ComboBox>("choosePartitionComboBox").SelectedItem = "H:";
                host.Get<Button>("applyButton").PerformClick();
                host.WaitForMessages(3);
                // The error comes third, after the two warnings, and the label names the script
                // that failed.
                Assert.Equal(WindowHost.Text("ProgressingMessageError"), host.Messages[2]);
                Assert.Contains("make.bat", host.Get<Label>("progressingMessageLabel").Text);
            });
        }
    }
}
