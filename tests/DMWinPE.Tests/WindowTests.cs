/*
 * Checks the window's state at start, how the mode radio buttons enable controls, when Cancel asks
 * before closing, and what the two browse buttons accept. Each test runs inside WindowHost.Run,
 * reads private fields by name and answers common dialogs through DialogAnswer.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DMWinPE.Tests
{
    public class WindowTests
    {
        [Fact]
        public void StartFillsTextsModeAndDrives()
        {
            WindowHost.Run(host =>
            {
                // The title is compared with a fixed Japanese text, while the description is
                // compared with the ja-JP resource.
                Assert.Equal("WinPE作成ツール", host.Window.Text);
                Assert.Equal(WindowHost.Text("ToolDescription"), host.Get<Label>("descLable").Text);
                Assert.NotNull(host.Window.Icon);
                Assert.True(host.Get<RadioButton>("makeISOImageRadioButton").Checked);
                var drives = host.Get<ComboBox>("choosePartitionComboBox");
                // Drive letters run from C: to Z:; that is 26 letters less A and B, which gives 24
                // items, and E: is picked at start.
                Assert.Equal(24, drives.Items.Count);
                Assert.Equal("C:", drives.Items[0]);
                Assert.Equal("Z:", drives.Items[23]);
                Assert.Equal("E:", drives.SelectedItem);
            });
        }

        [Fact]
        public void ModeSwitchEnablesOnlyTheChosenSide()
        {
            WindowHost.Run(host =>
            {
                // Only the controls of the chosen mode are enabled, and switching back reverses
                // each one.
                host.Get<RadioButton>("makeBootableUSBRadioButton").Checked = true;
                Assert.True(host.Get<ComboBox>("choosePartitionComboBox").Enabled);
                Assert.True(host.Get<CheckBox>("noConfirmCheckBox").Enabled);
                Assert.False(host.Get<TextBox>("isoImagePathTextBox").Enabled);
                Assert.False(host.Get<Button>("selectISOImagePathButton").Enabled);

                host.Get<RadioButton>("makeISOImageRadioButton").Checked = true;
                Assert.False(host.Get<ComboBox>("choosePartitionComboBox").Enabled);
                Assert.False(host.Get<CheckBox>("noConfirmCheckBox").Enabled);
                Assert.True(host.Get<TextBox>("isoImagePathTextBox").Enabled);
                Assert.True(host.Get<Button>("selectISOImagePathButton").Enabled);
            });
        }

        [Fact]
        public void CancelClosesButAsksFirstWhileWorking()
        {
            WindowHost.Run(host =>
            {
                // Setting the flag directly makes the window act as though Apply were running,
                // without starting any script; answering No keeps it visible.
                host.Set("isWorking_", true);
                host.MessageAnswer = DialogResult.No;
                host.Get<Button>("cancelButton").PerformClick();
                Assert.Equal(new[] { WindowHost.Text("ConfirmExitWhenWorking") }, host.Messages);
                Assert.True(host.Window.Visible);

                // Without the flag, Cancel closes with no question, which Assert.Single confirms.
                // Closing may leave the window disposed or only hidden.
                host.Set("isWorking_", false);
                host.Get<Button>("cancelButton").PerformClick();
                Assert.True(host.Window.IsDisposed || host.Window.Visible == false);
                Assert.Single(host.Messages);
            });
        }

        [Fact]
        public void BrowseDMFolderNeedsTheExecutable()
        {
            // Make leaves the folder empty, so the first browse finds no DeleteMaster.exe.
            var folder = TestFolders.Make("browse-dm");
            WindowHost.Run(host =>
            {
                // The dialog is modal, so the answer sets the path and clicks the dialog's own OK
                // button through its non-public field.
                host.DialogAnswer = (dialog, form) =>
                {
                    ((FolderBrowserDialog)dialog).SelectedPath = folder;
                    WindowHost.DialogPart<Button>(dialog, typeof(FolderBrowserDialog), "okButton").PerformClick();
                };
                var browse = host.Get<Button>("openDMPathButton");
                browse.PerformClick();
                // A folder without the executable is refused with a warning, and the text box
                // stays empty.
                Assert.Equal(new[] { WindowHost.Text("NoDMFoundWarning") }, host.Messages);
                Assert.Equal("", host.Get<TextBox>("dmDirPathTextBox").Text);

                // Once the executable exists, the same folder is accepted with no further message.
                File.WriteAllText(Path.Combine(folder, "DeleteMaster.exe"), "dm");
                browse.PerformClick();
                Assert.Equal(folder, host.Get<TextBox>("dmDirPathTextBox").Text);
                Assert.Single(host.Messages);
            });
        }

        [Fact]
        public void BrowseISOPathFillsTheBox()
        {
            var iso = Path.Combine(TestFolders.Make("browse-iso"), "out.iso");
            var filter = "";
            WindowHost.Run(host =>
            {
                host.DialogAnswer = (dialog, form) =>
                {
                    // The filter is captured here and checked after Run returns.
                    filter = ((SaveFileDialog)dialog).Filter;
                    // The path is typed into the dialog's file name box before its save button is
                    // clicked.
                    WindowHost.DialogPart<ComboBox>(dialog, typeof(FileDialog), "fileNameComboBox").Text = iso;
                    WindowHost.DialogPart<Button>(dialog, typeof(FileDialog), "openSaveButton").PerformClick();
                };
                host.Get<Button>("selectISOImagePathButton").PerformClick();
                Assert.Equal(iso, host.Get<TextBox>("isoImagePathTextBox").Text);
            });
            Assert.Equal("ISO Image|*.iso", filter);
        }
    }
}
