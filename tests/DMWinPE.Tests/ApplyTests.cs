using System;
using System.Diagnostics;
using System.IO;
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
        public static readonly string Staging = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DMWinPe");
        public static readonly string Drives = Make("drives");

        static TestFolders()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            var stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("DMWINPE_DRIVES", Drives);
        }

        public static string Make(string name)
        {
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
            File.Delete(log);
            return lines;
        }
    }

    public class ApplyTests
    {
        public ApplyTests()
        {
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
                Assert.Equal(new[] { WindowHost.Text("ProgressingMessageFinished") }, host.Messages);
                Assert.Equal(WindowHost.Text("ProgressingMessageFinished"), host.Get<Label>("progressingMessageLabel").Text);
            });

            var log = TestFolders.TakeLog();
            Assert.Equal(2, log.Length);
            Assert.Contains("deploy.bat", log[0]);
            Assert.Contains("make.bat", log[1]);
            Assert.Contains(" /ISO ", log[1]);
            Assert.EndsWith(" y", log[1]);
            var isoinfo = Process.Start(new ProcessStartInfo("isoinfo", "-f -R -i " + iso) { UseShellExecute = false, RedirectStandardOutput = true });
            var files = isoinfo.StandardOutput.ReadToEnd();
            isoinfo.WaitForExit();
            Assert.Contains("/DeleteMaster.exe", files);
            Assert.Contains("/config.txt", files);
            Assert.Contains("/Winpeshl.ini", files);
        }

        [Fact]
        public void UsbModeWritesTheChosenDrive()
        {
            var dm = TestFolders.MakeDM();
            WindowHost.Run(host =>
            {
                host.Get<TextBox>("dmDirPathTextBox").Text = dm;
                host.Get<RadioButton>("makeBootableUSBRadioButton").Checked = true;
                host.Get<ComboBox>("choosePartitionComboBox").SelectedItem = "F:";
                host.Get<Button>("applyButton").PerformClick();
                Assert.Equal(new[] { WindowHost.Text("ProgressingMessageFinished") }, host.Messages);
            });

            var log = TestFolders.TakeLog();
            Assert.EndsWith(" /UFD F: n", log[1]);
            Assert.True(File.Exists(Path.Combine(TestFolders.Drives, "F", "DeleteMaster.exe")));
            Assert.True(File.Exists(Path.Combine(TestFolders.Drives, "F", "Winpeshl.ini")));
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
            });

            var log = TestFolders.TakeLog();
            Assert.Equal(2, log.Length);
            Assert.StartsWith("/k ", log[0]);
            Assert.StartsWith("/k ", log[1]);
        }

        [Fact]
        public void ErrorsStopBeforeOrWhileStaging()
        {
            var dm = TestFolders.MakeDM();
            var empty = TestFolders.Make("no-dm");
            WindowHost.Run(host =>
            {
                host.Get<TextBox>("dmDirPathTextBox").Text = dm;
                host.Get<Button>("applyButton").PerformClick();
                Assert.Equal(new[] { WindowHost.Text("InvalidISOImagePathWarning") }, host.Messages);

                host.Messages.Clear();
                host.Get<TextBox>("dmDirPathTextBox").Text = empty;
                host.Get<TextBox>("isoImagePathTextBox").Text = Path.Combine(empty, "dm.iso");
                host.Get<Button>("applyButton").PerformClick();
                Assert.Equal(new[] { WindowHost.Text("ProgressingMessageError") }, host.Messages);
                Assert.Contains("DeleteMaster.exe", host.Get<Label>("progressingMessageLabel").Text);
            });
            Assert.Empty(TestFolders.TakeLog());
        }
    }
}
