/*
 * Builds a WinPE environment that holds DeleteMaster.exe and writes it either to an ISO file or to
 * a drive letter. OnLoad calls RenderUI to fill in the texts and defaults. On Apply, FetchConfig
 * validates the inputs and copies them into the underscore fields. applyButton_Click then stages
 * files under the common application data folder and runs deploy.bat, then make.bat, through
 * cmd.exe. The isWorking_ flag is shared by the Apply and closing handlers, so a run in progress
 * ignores a second Apply and makes closing ask first. The two radio handlers only switch which
 * input controls are enabled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DMWinPE
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// True only from just before deploy.bat starts until the run ends, and every exit path of
        /// applyButton_Click after that point sets it back to false.
        /// </summary>
        private bool isWorking_ = false;
        private string dmDirPath_ = "";
        // <summary>
        //  ISOイメージを作成するか
        // </summary>
        private bool makeISO_ = false;
        /// <summary>
        /// Destination chosen by the user. The ISO is first built under a temporary name in the
        /// staging folder and moved here at the end.
        /// </summary>
        private string isoImagePath_ = "";
        // <summary>
        //  ブータブルディスクを作成するか
        // </summary>
        private bool makeBootableDisk_ = false;
        /// <summary>
        /// Drive string such as E: taken from the combo box text and passed to make.bat in USB
        /// mode.
        /// </summary>
        private string bootableDiskPartition_ = "";
        /// <summary>
        /// Read from the checkbox only in USB mode, because ISO mode sends y regardless of this
        /// value.
        /// </summary>
        private bool noConfirm_ = false;
        /// <summary>
        /// Switches cmd from /c to /k, caps the wait for deploy.bat and stops the exit code checks
        /// in applyButton_Click.
        /// </summary>
        private bool debugMode_ = false;

        // コンボボックスの選択肢
        private List<string> bootablePartitionList_ = new List<string>();

        public MainWindow()
        {
            InitializeComponent();
        }

        // <summary>
        //  ウィンドウ表示直前に呼び出される
        // </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after the base Load handling, when the controls exist. Calling RenderUI a
            // second time would append a second C: to Z: set to bootablePartitionList_.
            RenderUI();
        }

        // <summary>
        //  UI初期化
        // </summary>
        private void RenderUI()
        {
            if (Debugger.IsAttached == false)
            {
                // Forces Japanese UI resources when no debugger is attached. This must come before
                // the Properties.strings reads below, which look up text by the thread's current
                // UI culture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo("ja-JP");
            }

            // タイトルなどのテキスト設定
            Text = Properties.strings.ToolTitle;
            descLable.Text = Properties.strings.ToolDescription;
            openDMPathLable.Text = Properties.strings.DMDirPathDesc;
            openDMPathButton.Text = Properties.strings.OpenDMDirPath;
            debugModecheckBox.Text = Properties.strings.DebugModeDesc;

            makeISOImageRadioButton.Text = Properties.strings.MakeISOImage;
            selectISOImagePathButton.Text = Properties.strings.OpenISOImageFilePath;

            makeBootableUSBRadioButton.Text = Properties.strings.MakeBootableUSBDisk;
            noConfirmCheckBox.Text = Properties.strings.NoConfirmWarning;
            progressingMessageLabel.Text = Properties.strings.ProgressingMessageInit;

            applyButton.Text = Properties.strings.Apply;
            cancelButton.Text = Properties.strings.Cancel;

            // Debug mode starts on only when a debugger is attached, and the user can still change
            // it before pressing Apply.
            debugModecheckBox.Checked = false;
            if (Debugger.IsAttached == true)
            {
                debugModecheckBox.Checked = true;
            }

            // The Enabled lines below repeat what the CheckedChanged handlers would set, so the
            // start state does not depend on which events fire.
            makeISOImageRadioButton.Checked = true;
            selectISOImagePathButton.Enabled = true;
            isoImagePathTextBox.Enabled = true;

            makeBootableUSBRadioButton.Checked = false;
            choosePartitionComboBox.Enabled = false;
            noConfirmCheckBox.Enabled = false;

            // Produces 24 entries, C: through Z:, leaving out A: and B:.
            for (char c = 'C'; c <= 'Z'; c++)
            {
                bootablePartitionList_.Add(c.ToString() + ":");
            }
            choosePartitionComboBox.DataSource = bootablePartitionList_;
            // C: is index 0 and D: is index 1, so index 2 selects the third entry.
            choosePartitionComboBox.SelectedIndex = 2; // E:

            if (Debugger.IsAttached == true)
            {
                // With a debugger attached, both path boxes are filled in so Apply can be tried
                // without browsing.
                isoImagePathTextBox.Text = @"C:\japan_work\work\DMWinPE\DMWinPE\bin\Program Files (x86)\test.iso";
                dmDirPathTextBox.Text = @"C:\japan_work\work\DMWinPE\DMWinPE\bin\Program Files (x86)";
            }
        }

        // <summary>
        //  入力情報をデータに保存。
        //  保存に成功でtrue、失敗でfalse。
        // </summary>
        private bool FetchConfig()
        {
            // The text box can be typed into, so the folder is checked again here even when it
            // came from openDMPathButton_Click. An empty box makes Path.Combine return just
            // DeleteMaster.exe, which is then looked up in the current directory.
            dmDirPath_ = dmDirPathTextBox.Text;
            if (File.Exists(Path.Combine(dmDirPath_, "DeleteMaster.exe")) == false)
            {
                MessageBox.Show(Properties.strings.NoDMFoundWarning);
                return false;
            }

            // ISOイメージの作成か、ブータブルディスクの作成か。
            makeISO_ = false;
            makeBootableDisk_ = false;
            // Both radios sit in groupBox2, so at most one is checked. If neither is, both flags
            // stay false and applyButton_Click falls back to /UFD with E:.
            if (makeISOImageRadioButton.Checked == true)
            {
                makeISO_ = true;
            }
            else if (makeBootableUSBRadioButton.Checked == true)
            {
                makeBootableDisk_ = true;
            }

            // パスを保存、フォーマット確認設定を保存
            if (makeISO_ == true)
            {
                isoImagePath_ = isoImagePathTextBox.Text;
                // Only emptiness is checked here. The folder and the name are first used by
                // File.Move at the end of the run.
                if (string.IsNullOrEmpty(isoImagePath_) == true)
                {
                    MessageBox.Show(Properties.strings.InvalidISOImagePathWarning);
                    return false;
                }
            }
            else if (makeBootableDisk_ == true)
            {
                // The combo box is bound to this same list and can also be typed into, so its text
                // is the drive string.
                bootableDiskPartition_ = choosePartitionComboBox.Text;
                noConfirm_ = noConfirmCheckBox.Checked;
            }

            // Read in every mode, unlike the ISO path and drive fields, which keep their last
            // values when their mode is not selected.
            debugMode_ = debugModecheckBox.Checked;

            return true;
        }

        // <summary>
        //  Applyボタンが押された
        // </summary>
        private async void applyButton_Click(object sender, EventArgs e)
        {
            // The window stays responsive while the scripts run, so a second click is ignored until
            // they end.
            if (isWorking_ == true)
            {
                return;
            }

            // 各種設定取得
            if (FetchConfig() == false)
            {
                // FetchConfig has already shown the reason in a message box, so this returns
                // without another message.
                return;
            }

            // Files are staged in a DMWinPe folder under the machine-wide application data folder.
            // CreateDirectory does nothing if that folder already exists.
            var configPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            configPath = Path.Combine(configPath, "DMWinPe");
            Directory.CreateDirectory(configPath);

            var currentDir = Directory.GetCurrentDirectory();
            var dmDirPath = dmDirPath_;
            if (string.IsNullOrEmpty(dmDirPath) == true)
            {
                // FetchConfig accepts an empty path when DeleteMaster.exe is in the current
                // directory, so this makes the copy below use that directory explicitly.
                dmDirPath = currentDir;
            }

            // 設定ファイルとスクリプトを配置場所にコピー
            try
            {
                // Winpeshl.ini and both scripts are read from the process's current directory, not
                // from the DeleteMaster folder. Each copy overwrites the file left by an earlier
                // run.
                File.Copy(Path.Combine(currentDir, "Winpeshl.ini"), Path.Combine(configPath, "Winpeshl.ini"), true);
                File.Copy(Path.Combine(currentDir, "deploy.bat"), Path.Combine(configPath, "deploy.bat"), true);
                File.Copy(Path.Combine(currentDir, "make.bat"), Path.Combine(configPath, "make.bat"), true);
                File.Copy(Path.Combine(dmDirPath, "DeleteMaster.exe"), Path.Combine(configPath, "DeleteMaster.exe"), true);

                var configFilePathSource = Path.Combine(dmDirPath, "config.txt");
                var configFilePathDest = Path.Combine(configPath, "config.txt");
                // Any config.txt from an earlier run is removed first, so the staging folder holds
                // one only when the chosen DeleteMaster folder has one. File.Delete ignores a
                // missing file.
                File.Delete(configFilePathDest);
                if (File.Exists(configFilePathSource) == true)
                {
                    File.Copy(configFilePathSource, configFilePathDest, true);
                }
            }
            catch (Exception ex)
            {
                // The exception text goes to the label, while the dialog shows only the generic
                // error message.
                isWorking_ = false;
                progressingMessageLabel.Text = ex.Message;
                MessageBox.Show(Properties.strings.ProgressingMessageError);
                return;
            }

            {
                // Winpe関係
                var winpeWorkDir = Path.Combine(configPath, "WinPE_x86");
                // These are the values used when neither mode flag is set.
                var makeParam = "/UFD";
                var makeParam2 = "E:";

                if (makeISO_ == true)
                {
                    // isoイメージ作成
                    makeParam = "/ISO";
                    var dateTime = DateTime.Now;
                    // The temporary name joins hour, minute and second without padding, so
                    // 14:05:09 gives 1459.iso in the staging folder.
                    makeParam2 = Path.Combine(configPath, string.Format("{0}{1}{2}.iso", dateTime.Hour, dateTime.Minute, dateTime.Second));
                    // Removes a file left at the same name by an earlier run.
                    File.Delete(makeParam2);
                }
                else if (makeBootableDisk_ == true)
                {
                    // ブートディスク作成
                    makeParam = "/UFD";
                    makeParam2 = bootableDiskPartition_;
                }

                var execParam = "/c";
                if (debugMode_ == true)
                {
                    // cmd /k keeps the console open after the script so its output can be read,
                    // while /c closes it when the script ends.
                    execParam = "/k";
                }

                // Set only now, after all validation and copying, just before the first script is
                // launched.
                isWorking_ = true;
                progressingMessageLabel.Text = Properties.strings.ProgressingMessageWorking;

                // フォーマット確認を省略する場合は y を渡す
                var noConfirmParam = "n";
                // ISO mode always sends y, and in USB mode the checkbox decides.
                if (noConfirm_ == true || makeISO_ == true)
                {
                    noConfirmParam = "y";
                }

                // deploy.bat gets the staging folder and the WinPE_x86 work folder. make.bat gets
                // those two, then /ISO or /UFD, the temporary ISO path or the drive, and y or n.
                // All are joined with single spaces and passed without quotes.
                var makeWinpeOption = execParam + " " + Path.Combine(configPath, "deploy.bat") + " " + configPath + " " + winpeWorkDir;
                var makeIsoOption = execParam + " " + Path.Combine(configPath, "make.bat") + " " + configPath + " " + winpeWorkDir + " " + makeParam + " " + makeParam2 + " " + noConfirmParam;

                // Winpe作成
                var psi = new ProcessStartInfo();
                psi.CreateNoWindow = false;
                psi.FileName = "cmd.exe";
                // The runas verb asks Windows to run cmd.exe elevated, and the same is done for
                // the second script.
                psi.Verb = "runas";
                psi.Arguments = makeWinpeOption;

                try
                {
                    using (Process process = new Process())
                    {
                        process.StartInfo = psi;
                        process.Start();
                        if (debugMode_ == true)
                        {
                            // In debug mode the /k console stays open, so this waits at most 5000
                            // ms and then goes on to make.bat whether or not that window has
                            // closed. The exit code is not read in this case.
                            await Task.Run(() => process.WaitForExit(5000));
                        }
                        else
                        {
                            // The WinPE tree must be complete before make.bat reads it, so this waits
                            // without a time limit, off the UI thread.
                            await Task.Run(() => process.WaitForExit());
                            // A nonzero exit code becomes an exception, so the catch below reports
                            // it the same way as a failure to start.
                            if (process.ExitCode != 0)
                            {
                                throw new Exception("deploy.bat exited with code " + process.ExitCode);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    isWorking_ = false;
                    progressingMessageLabel.Text = ex.Message;
                    MessageBox.Show(Properties.strings.ProgressingMessageError);
                    return;
                }

                // isoイメージかブータブルディスクを作成
                var psi2 = new ProcessStartInfo();
                psi2.CreateNoWindow = false;
                psi2.FileName = "cmd.exe";
                psi2.Verb = "runas";
                psi2.Arguments = makeIsoOption;

                try
                {
                    using (Process process = new Process())
                    {
                        process.StartInfo = psi2;
                        process.Start();
                        // Waits without a time limit on a pool thread, so the form keeps handling
                        // messages even while a debug console is left open.
                        await Task.Run(() => process.WaitForExit());
                        // In debug mode the user closes the console, so its exit code tells nothing.
                        if (debugMode_ == false && process.ExitCode != 0)
                        {
                            throw new Exception("make.bat exited with code " + process.ExitCode);
                        }
                    }
                }
                catch (Exception ex)
                {
                    isWorking_ = false;
                    progressingMessageLabel.Text = ex.Message;
                    MessageBox.Show(Properties.strings.ProgressingMessageError);
                    return;
                }

                if (makeISO_ == true)
                {
                    try
                    {
                        // File.Move does not overwrite, so an existing file at the chosen path is
                        // deleted first. The built image then leaves the staging folder under the
                        // user's name.
                        if (File.Exists(isoImagePath_) == true)
                        {
                            File.Delete(isoImagePath_);
                        }
                        File.Move(makeParam2, isoImagePath_);
                    }
                    catch (Exception ex)
                    {
                        isWorking_ = false;
                        progressingMessageLabel.Text = ex.Message;
                        MessageBox.Show(Properties.strings.ProgressingMessageError);
                        return;
                    }
                }
            }

            // Reached only when every step has succeeded, and both the label and a dialog show the
            // finished message.
            isWorking_ = false;
            progressingMessageLabel.Text = Properties.strings.ProgressingMessageFinished;
            MessageBox.Show(Properties.strings.ProgressingMessageFinished);
        }

        // <summary>
        //  ファイル選択画面を起動し、ISOイメージの出力パスを設定用のテキストボックスに反映する
        // </summary>
        private void selectISOImagePathButton_Click(object sender, EventArgs e)
        {
            using (var sfd = new SaveFileDialog())
            {
                sfd.Filter = "ISO Image|*.iso";
                sfd.Title = Properties.strings.SelectISOImageTitle;
                // This only records the chosen name, and nothing is written until a successful ISO
                // run ends. A cancelled dialog or a blank name leaves the text box unchanged.
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK && string.IsNullOrWhiteSpace(sfd.FileName) == false)
                {
                    isoImagePathTextBox.Text = sfd.FileName;
                }
            }
        }

        // <summary>
        //  ディレクトリ選択画面を起動し、DMのインストール先を設定用のテキストボックスに反映する
        // </summary>
        private void openDMPathButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderSelectDialog = new FolderBrowserDialog())
            {
                if (folderSelectDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && string.IsNullOrWhiteSpace(folderSelectDialog.SelectedPath) == false)
                {
                    // A folder without DeleteMaster.exe is rejected with a warning, and the text
                    // box keeps its previous value.
                    if (File.Exists(Path.Combine(folderSelectDialog.SelectedPath, "DeleteMaster.exe")) == false)
                    {
                        MessageBox.Show(Properties.strings.NoDMFoundWarning);
                    }
                    else
                    {
                        dmDirPathTextBox.Text = folderSelectDialog.SelectedPath;
                    }
                }
            }
        }

        // <summary>
        //  ISOイメージ作成側の項目の有効無効を切り替える
        // </summary>
        private void makeISOImageRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio handler enables only its own mode's controls. Checking the other radio
            // clears this one and fires this handler, which disables them.
            if (makeISOImageRadioButton.Checked == true)
            {
                selectISOImagePathButton.Enabled = true;
                isoImagePathTextBox.Enabled = true;
            }
            else
            {
                selectISOImagePathButton.Enabled = false;
                isoImagePathTextBox.Enabled = false;
            }
        }

        // <summary>
        //  ブータブルディスク作成側の項目の有効無効を切り替える
        // </summary>
        private void makeBootableUSBRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (makeBootableUSBRadioButton.Checked == true)
            {
                choosePartitionComboBox.Enabled = true;
                noConfirmCheckBox.Enabled = true;
            }
            else
            {
                choosePartitionComboBox.Enabled = false;
                noConfirmCheckBox.Enabled = false;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Also reached with the Esc key, because the designer sets this button as the form's
            // CancelButton. Close goes through MainWindow_FormClosing.
            Close();
        }

        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While a run is in progress, answering No cancels the close. This handler does not
            // stop scripts that have already started.
            if (isWorking_ == true)
            {
                if (MessageBox.Show(Properties.strings.ConfirmExitWhenWorking, "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
    }
}
