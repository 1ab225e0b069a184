using System.Windows.Forms;

namespace DMWinPE
{
    partial class MainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button applyButton;
        private Label descLable;
        private Label openDMPathLable;
        private Button openDMPathButton;
        private RadioButton makeISOImageRadioButton;
        private RadioButton makeBootableUSBRadioButton;
        private CheckBox debugModecheckBox;
        private TextBox isoImagePathTextBox;
        private Button cancelButton;
        private ComboBox choosePartitionComboBox;
        private CheckBox noConfirmCheckBox;
        private Button selectISOImagePathButton;
        private Label progressingMessageLabel;
        private TextBox dmDirPathTextBox;
        private GroupBox groupBox1;
        private GroupBox groupBox2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.applyButton = new System.Windows.Forms.Button();
            this.descLable = new System.Windows.Forms.Label();
            this.openDMPathLable = new System.Windows.Forms.Label();
            this.openDMPathButton = new System.Windows.Forms.Button();
            this.makeISOImageRadioButton = new System.Windows.Forms.RadioButton();
            this.makeBootableUSBRadioButton = new System.Windows.Forms.RadioButton();
            this.debugModecheckBox = new System.Windows.Forms.CheckBox();
            this.isoImagePathTextBox = new System.Windows.Forms.TextBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.choosePartitionComboBox = new System.Windows.Forms.ComboBox();
            this.noConfirmCheckBox = new System.Windows.Forms.CheckBox();
            this.selectISOImagePathButton = new System.Windows.Forms.Button();
            this.progressingMessageLabel = new System.Windows.Forms.Label();
            this.dmDirPathTextBox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(297, 378);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 0;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // descLable
            // 
            this.descLable.AutoSize = true;
            this.descLable.Location = new System.Drawing.Point(12, 18);
            this.descLable.MaximumSize = new System.Drawing.Size(750, 0);
            this.descLable.Name = "descLable";
            this.descLable.Size = new System.Drawing.Size(71, 12);
            this.descLable.TabIndex = 1;
            this.descLable.Text = "description";
            // 
            // openDMPathLable
            // 
            this.openDMPathLable.AutoSize = true;
            this.openDMPathLable.Location = new System.Drawing.Point(7, 17);
            this.openDMPathLable.MaximumSize = new System.Drawing.Size(600, 0);
            this.openDMPathLable.Name = "openDMPathLable";
            this.openDMPathLable.Size = new System.Drawing.Size(77, 12);
            this.openDMPathLable.TabIndex = 2;
            this.openDMPathLable.Text = "open dm path";
            // 
            // openDMPathButton
            // 
            this.openDMPathButton.Location = new System.Drawing.Point(6, 59);
            this.openDMPathButton.Name = "openDMPathButton";
            this.openDMPathButton.Size = new System.Drawing.Size(206, 23);
            this.openDMPathButton.TabIndex = 3;
            this.openDMPathButton.Text = "open dm dir path";
            this.openDMPathButton.UseVisualStyleBackColor = true;
            this.openDMPathButton.Click += new System.EventHandler(this.openDMPathButton_Click);
            // 
            // makeISOImageRadioButton
            // 
            this.makeISOImageRadioButton.AutoSize = true;
            this.makeISOImageRadioButton.Location = new System.Drawing.Point(7, 21);
            this.makeISOImageRadioButton.Name = "makeISOImageRadioButton";
            this.makeISOImageRadioButton.Size = new System.Drawing.Size(107, 16);
            this.makeISOImageRadioButton.TabIndex = 4;
            this.makeISOImageRadioButton.TabStop = true;
            this.makeISOImageRadioButton.Text = "make iso image";
            this.makeISOImageRadioButton.UseVisualStyleBackColor = true;
            this.makeISOImageRadioButton.CheckedChanged += new System.EventHandler(this.makeISOImageRadioButton_CheckedChanged);
            // 
            // makeBootableUSBRadioButton
            // 
            this.makeBootableUSBRadioButton.AutoSize = true;
            this.makeBootableUSBRadioButton.Location = new System.Drawing.Point(5, 77);
            this.makeBootableUSBRadioButton.Name = "makeBootableUSBRadioButton";
            this.makeBootableUSBRadioButton.Size = new System.Drawing.Size(155, 16);
            this.makeBootableUSBRadioButton.TabIndex = 5;
            this.makeBootableUSBRadioButton.TabStop = true;
            this.makeBootableUSBRadioButton.Text = "make bootable usb disk";
            this.makeBootableUSBRadioButton.UseVisualStyleBackColor = true;
            this.makeBootableUSBRadioButton.CheckedChanged += new System.EventHandler(this.makeBootableUSBRadioButton_CheckedChanged);
            // 
            // debugModecheckBox
            // 
            this.debugModecheckBox.AutoSize = true;
            this.debugModecheckBox.Location = new System.Drawing.Point(14, 295);
            this.debugModecheckBox.Name = "debugModecheckBox";
            this.debugModecheckBox.Size = new System.Drawing.Size(84, 16);
            this.debugModecheckBox.TabIndex = 6;
            this.debugModecheckBox.Text = "debug mode";
            this.debugModecheckBox.UseVisualStyleBackColor = true;
            // 
            // isoImagePathTextBox
            // 
            this.isoImagePathTextBox.Location = new System.Drawing.Point(250, 43);
            this.isoImagePathTextBox.Name = "isoImagePathTextBox";
            this.isoImagePathTextBox.Size = new System.Drawing.Size(458, 21);
            this.isoImagePathTextBox.TabIndex = 7;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(431, 378);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // choosePartitionComboBox
            // 
            this.choosePartitionComboBox.FormattingEnabled = true;
            this.choosePartitionComboBox.Location = new System.Drawing.Point(39, 101);
            this.choosePartitionComboBox.Name = "choosePartitionComboBox";
            this.choosePartitionComboBox.Size = new System.Drawing.Size(52, 20);
            this.choosePartitionComboBox.TabIndex = 9;
            // 
            // noConfirmCheckBox
            // 
            this.noConfirmCheckBox.AutoSize = true;
            this.noConfirmCheckBox.Location = new System.Drawing.Point(123, 103);
            this.noConfirmCheckBox.Name = "noConfirmCheckBox";
            this.noConfirmCheckBox.Size = new System.Drawing.Size(180, 16);
            this.noConfirmCheckBox.TabIndex = 11;
            this.noConfirmCheckBox.Text = "no confirm when formatting";
            this.noConfirmCheckBox.UseVisualStyleBackColor = true;
            // 
            // selectISOImagePathButton
            // 
            this.selectISOImagePathButton.Location = new System.Drawing.Point(37, 43);
            this.selectISOImagePathButton.Name = "selectISOImagePathButton";
            this.selectISOImagePathButton.Size = new System.Drawing.Size(182, 23);
            this.selectISOImagePathButton.TabIndex = 12;
            this.selectISOImagePathButton.Text = "select iso image path";
            this.selectISOImagePathButton.UseVisualStyleBackColor = true;
            this.selectISOImagePathButton.Click += new System.EventHandler(this.selectISOImagePathButton_Click);
            // 
            // progressingMessageLabel
            // 
            this.progressingMessageLabel.AutoSize = true;
            this.progressingMessageLabel.Location = new System.Drawing.Point(12, 325);
            this.progressingMessageLabel.Name = "progressingMessageLabel";
            this.progressingMessageLabel.Size = new System.Drawing.Size(119, 12);
            this.progressingMessageLabel.TabIndex = 13;
            this.progressingMessageLabel.Text = "progressing message";
            // 
            // dmDirPathTextBox
            // 
            this.dmDirPathTextBox.Location = new System.Drawing.Point(243, 61);
            this.dmDirPathTextBox.Name = "dmDirPathTextBox";
            this.dmDirPathTextBox.Size = new System.Drawing.Size(458, 21);
            this.dmDirPathTextBox.TabIndex = 14;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dmDirPathTextBox);
            this.groupBox1.Controls.Add(this.openDMPathButton);
            this.groupBox1.Controls.Add(this.openDMPathLable);
            this.groupBox1.Location = new System.Drawing.Point(12, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(862, 92);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.selectISOImagePathButton);
            this.groupBox2.Controls.Add(this.makeISOImageRadioButton);
            this.groupBox2.Controls.Add(this.makeBootableUSBRadioButton);
            this.groupBox2.Controls.Add(this.isoImagePathTextBox);
            this.groupBox2.Controls.Add(this.noConfirmCheckBox);
            this.groupBox2.Controls.Add(this.choosePartitionComboBox);
            this.groupBox2.Location = new System.Drawing.Point(12, 143);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(862, 137);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(885, 427);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.progressingMessageLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.debugModecheckBox);
            this.Controls.Add(this.descLable);
            this.Controls.Add(this.applyButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainWindow";
            this.Text = "Delete Master WinPE Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
