using System.ComponentModel;
using System.Windows.Forms;
using Localization;

namespace App.Dialogs
{
    partial class PathSettingsDialog
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.filePathLabel = new Label();
            this.filePathTextBox = new TextBox();
            this.browseFileButton = new Button();
            this.parametersLabel = new Label();
            this.addParameterButton = new Button();
            this.parametersListBox = new ListBox();
            this.removeParameterButton = new Button();
            this.moveDownButton = new Button();
            this.moveUpButton = new Button();
            this.folderPathLabel = new Label();
            this.folderPathTextBox = new TextBox();
            this.browseFolderButton = new Button();
            this.stateLabel = new Label();
            this.stateCombo = new ComboBox();
            this.screenLabel = new Label();
            this.screenCombo = new ComboBox();
            this.positionLabel = new Label();
            this.positionCombo = new ComboBox();
            this.positionButton = new Button();
            this.positionGrid = new Panel();
            this.positionIcon = new PictureBox();
            this.timeoutLabel = new Label();
            this.timeoutCombo = new ComboBox();
            this.timeoutButton = new Button();
            this.portableCheck = new CheckBox();
            this.adminCheck = new CheckBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            ((ISupportInitialize)(this.positionIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // filePathLabel
            // 
            this.filePathLabel.Location = new System.Drawing.Point(8, 20);
            this.filePathLabel.Name = StringTable.Text800();
            this.filePathLabel.Size = new System.Drawing.Size(74, 23);
            this.filePathLabel.TabIndex = 0;
            this.filePathLabel.Text = StringTable.Text801();
            this.filePathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // filePathTextBox
            // 
            this.filePathTextBox.Location = new System.Drawing.Point(114, 20);
            this.filePathTextBox.Name = StringTable.Text802();
            this.filePathTextBox.ReadOnly = true;
            this.filePathTextBox.Size = new System.Drawing.Size(320, 23);
            this.filePathTextBox.TabIndex = 1;
            // 
            // browseFileButton
            // 
            this.browseFileButton.Location = new System.Drawing.Point(439, 20);
            this.browseFileButton.Name = StringTable.Text803();
            this.browseFileButton.Size = new System.Drawing.Size(65, 23);
            this.browseFileButton.TabIndex = 2;
            this.browseFileButton.Text = StringTable.Text529();
            this.browseFileButton.UseVisualStyleBackColor = true;
            this.browseFileButton.Click += this.browseFileButton_Click;
            // 
            // parametersLabel
            // 
            this.parametersLabel.Location = new System.Drawing.Point(8, 58);
            this.parametersLabel.Name = StringTable.Text804();
            this.parametersLabel.Size = new System.Drawing.Size(74, 94);
            this.parametersLabel.TabIndex = 3;
            this.parametersLabel.Text = StringTable.Text805();
            // 
            // addParameterButton
            // 
            this.addParameterButton.Location = new System.Drawing.Point(309, 58);
            this.addParameterButton.Name = StringTable.Text806();
            this.addParameterButton.Size = new System.Drawing.Size(60, 23);
            this.addParameterButton.TabIndex = 4;
            this.addParameterButton.Text = StringTable.Text807();
            this.addParameterButton.UseVisualStyleBackColor = true;
            this.addParameterButton.Click += this.addParameterButton_Click;
            // 
            // parametersListBox
            // 
            this.parametersListBox.FormattingEnabled = true;
            this.parametersListBox.ItemHeight = 15;
            this.parametersListBox.Location = new System.Drawing.Point(114, 58);
            this.parametersListBox.Name = StringTable.Text808();
            this.parametersListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.parametersListBox.Size = new System.Drawing.Size(190, 94);
            this.parametersListBox.TabIndex = 5;
            // 
            // removeParameterButton
            // 
            this.removeParameterButton.Location = new System.Drawing.Point(309, 86);
            this.removeParameterButton.Name = StringTable.Text809();
            this.removeParameterButton.Size = new System.Drawing.Size(60, 23);
            this.removeParameterButton.TabIndex = 6;
            this.removeParameterButton.Text = StringTable.Text439();
            this.removeParameterButton.UseVisualStyleBackColor = true;
            this.removeParameterButton.Click += this.removeParameterButton_Click;
            // 
            // moveDownButton
            // 
            this.moveDownButton.Image = ImageResources.GetBitmap2();
            this.moveDownButton.Location = new System.Drawing.Point(309, 114);
            this.moveDownButton.Name = StringTable.Text810();
            this.moveDownButton.Size = new System.Drawing.Size(23, 23);
            this.moveDownButton.TabIndex = 7;
            this.moveDownButton.UseVisualStyleBackColor = true;
            this.moveDownButton.Click += this.moveDownButton_Click;
            // 
            // moveUpButton
            // 
            this.moveUpButton.Image = ImageResources.GetBitmap8();
            this.moveUpButton.Location = new System.Drawing.Point(346, 114);
            this.moveUpButton.Name = StringTable.Text811();
            this.moveUpButton.Size = new System.Drawing.Size(23, 23);
            this.moveUpButton.TabIndex = 8;
            this.moveUpButton.UseVisualStyleBackColor = true;
            this.moveUpButton.Click += this.moveUpButton_Click;
            // 
            // folderPathLabel
            // 
            this.folderPathLabel.Location = new System.Drawing.Point(8, 167);
            this.folderPathLabel.Name = StringTable.Text812();
            this.folderPathLabel.Size = new System.Drawing.Size(83, 23);
            this.folderPathLabel.TabIndex = 9;
            this.folderPathLabel.Text = StringTable.Text813();
            this.folderPathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // folderPathTextBox
            // 
            this.folderPathTextBox.Location = new System.Drawing.Point(114, 167);
            this.folderPathTextBox.Name = StringTable.Text814();
            this.folderPathTextBox.ReadOnly = true;
            this.folderPathTextBox.Size = new System.Drawing.Size(318, 23);
            this.folderPathTextBox.TabIndex = 10;
            // 
            // browseFolderButton
            // 
            this.browseFolderButton.Location = new System.Drawing.Point(439, 167);
            this.browseFolderButton.Name = StringTable.Text815();
            this.browseFolderButton.Size = new System.Drawing.Size(65, 23);
            this.browseFolderButton.TabIndex = 11;
            this.browseFolderButton.Text = StringTable.Text529();
            this.browseFolderButton.UseVisualStyleBackColor = true;
            this.browseFolderButton.Click += this.browseFolderButton_Click;
            // 
            // stateLabel
            // 
            this.stateLabel.Location = new System.Drawing.Point(8, 205);
            this.stateLabel.Name = StringTable.Text234();
            this.stateLabel.Size = new System.Drawing.Size(84, 23);
            this.stateLabel.TabIndex = 12;
            this.stateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stateCombo
            // 
            this.stateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stateCombo.FormattingEnabled = true;
            this.stateCombo.Location = new System.Drawing.Point(114, 205);
            this.stateCombo.Name = StringTable.Text236();
            this.stateCombo.Size = new System.Drawing.Size(85, 23);
            this.stateCombo.TabIndex = 13;
            // 
            // screenLabel
            // 
            this.screenLabel.Location = new System.Drawing.Point(8, 243);
            this.screenLabel.Name = StringTable.Text232();
            this.screenLabel.Size = new System.Drawing.Size(100, 23);
            this.screenLabel.TabIndex = 14;
            this.screenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // screenCombo
            // 
            this.screenCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.screenCombo.FormattingEnabled = true;
            this.screenCombo.Location = new System.Drawing.Point(114, 243);
            this.screenCombo.Name = StringTable.Text233();
            this.screenCombo.Size = new System.Drawing.Size(85, 23);
            this.screenCombo.TabIndex = 15;
            // 
            // positionLabel
            // 
            this.positionLabel.Location = new System.Drawing.Point(8, 281);
            this.positionLabel.Name = StringTable.Text791();
            this.positionLabel.Size = new System.Drawing.Size(100, 23);
            this.positionLabel.TabIndex = 16;
            this.positionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // positionCombo
            // 
            this.positionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.positionCombo.FormattingEnabled = true;
            this.positionCombo.Location = new System.Drawing.Point(114, 281);
            this.positionCombo.Name = StringTable.Text792();
            this.positionCombo.Size = new System.Drawing.Size(85, 23);
            this.positionCombo.TabIndex = 17;
            // 
            // positionButton
            // 
            this.positionButton.Image = ImageResources.GetBitmap4();
            this.positionButton.Location = new System.Drawing.Point(204, 280);
            this.positionButton.Name = StringTable.Text793();
            this.positionButton.Size = new System.Drawing.Size(25, 25);
            this.positionButton.TabIndex = 18;
            this.positionButton.UseVisualStyleBackColor = true;
            // 
            // positionGrid
            // 
            this.positionGrid.AutoSize = true;
            this.positionGrid.BorderStyle = BorderStyle.FixedSingle;
            this.positionGrid.Location = new System.Drawing.Point(114, 309);
            this.positionGrid.Name = StringTable.Text794();
            this.positionGrid.Size = new System.Drawing.Size(5, 5);
            this.positionGrid.TabIndex = 19;
            // 
            // positionIcon
            // 
            this.positionIcon.Image = ImageResources.GetBitmap6();
            this.positionIcon.Location = new System.Drawing.Point(63, 319);
            this.positionIcon.Name = StringTable.Text795();
            this.positionIcon.Size = new System.Drawing.Size(50, 30);
            this.positionIcon.SizeMode = PictureBoxSizeMode.AutoSize;
            this.positionIcon.TabIndex = 50;
            this.positionIcon.TabStop = false;
            this.positionIcon.Visible = false;
            // 
            // timeoutLabel
            // 
            this.timeoutLabel.Location = new System.Drawing.Point(8, 319);
            this.timeoutLabel.Name = StringTable.Text796();
            this.timeoutLabel.Size = new System.Drawing.Size(93, 23);
            this.timeoutLabel.TabIndex = 51;
            this.timeoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timeoutCombo
            // 
            this.timeoutCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeoutCombo.FormattingEnabled = true;
            this.timeoutCombo.Location = new System.Drawing.Point(114, 319);
            this.timeoutCombo.Name = StringTable.Text797();
            this.timeoutCombo.Size = new System.Drawing.Size(85, 23);
            this.timeoutCombo.TabIndex = 52;
            // 
            // timeoutButton
            // 
            this.timeoutButton.Image = ImageResources.GetBitmap4();
            this.timeoutButton.Location = new System.Drawing.Point(204, 318);
            this.timeoutButton.Name = StringTable.Text798();
            this.timeoutButton.Size = new System.Drawing.Size(25, 25);
            this.timeoutButton.TabIndex = 53;
            this.timeoutButton.UseVisualStyleBackColor = true;
            // 
            // portableCheck
            // 
            this.portableCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.portableCheck.Location = new System.Drawing.Point(8, 357);
            this.portableCheck.Name = StringTable.Text363();
            this.portableCheck.Size = new System.Drawing.Size(120, 23);
            this.portableCheck.TabIndex = 54;
            this.portableCheck.UseVisualStyleBackColor = true;
            // 
            // adminCheck
            // 
            this.adminCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.adminCheck.Location = new System.Drawing.Point(8, 390);
            this.adminCheck.Name = StringTable.Text816();
            this.adminCheck.Size = new System.Drawing.Size(120, 23);
            this.adminCheck.TabIndex = 55;
            this.adminCheck.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(344, 433);
            this.okButton.Name = StringTable.Text2();
            this.okButton.Size = new System.Drawing.Size(75, 27);
            this.okButton.TabIndex = 100;
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(429, 433);
            this.cancelButton.Name = StringTable.Text0();
            this.cancelButton.Size = new System.Drawing.Size(75, 27);
            this.cancelButton.TabIndex = 101;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // PathSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(515, 475);
            this.Controls.Add(this.filePathLabel);
            this.Controls.Add(this.filePathTextBox);
            this.Controls.Add(this.browseFileButton);
            this.Controls.Add(this.parametersLabel);
            this.Controls.Add(this.parametersListBox);
            this.Controls.Add(this.removeParameterButton);
            this.Controls.Add(this.addParameterButton);
            this.Controls.Add(this.moveDownButton);
            this.Controls.Add(this.moveUpButton);
            this.Controls.Add(this.folderPathLabel);
            this.Controls.Add(this.folderPathTextBox);
            this.Controls.Add(this.browseFolderButton);
            this.Controls.Add(this.stateLabel);
            this.Controls.Add(this.stateCombo);
            this.Controls.Add(this.screenLabel);
            this.Controls.Add(this.screenCombo);
            this.Controls.Add(this.positionLabel);
            this.Controls.Add(this.positionCombo);
            this.Controls.Add(this.positionButton);
            this.Controls.Add(this.positionGrid);
            this.Controls.Add(this.positionIcon);
            this.Controls.Add(this.timeoutLabel);
            this.Controls.Add(this.timeoutCombo);
            this.Controls.Add(this.timeoutButton);
            this.Controls.Add(this.portableCheck);
            this.Controls.Add(this.adminCheck);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font(StringTable.Text22(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.Text817();
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.Text818();
            this.Load += this.PathSettingsDialog_Load;
            ((ISupportInitialize)(this.positionIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion

        private System.Windows.Forms.TextBox filePathTextBox;
        private System.Windows.Forms.ListBox parametersListBox;
        private System.Windows.Forms.TextBox folderPathTextBox;
        private System.Windows.Forms.Label filePathLabel;
        private System.Windows.Forms.Label folderPathLabel;
        private System.Windows.Forms.Label parametersLabel;
        private System.Windows.Forms.Button addParameterButton;
        private System.Windows.Forms.Button removeParameterButton;
        private System.Windows.Forms.Button browseFolderButton;
        private System.Windows.Forms.Button browseFileButton;
        private System.Windows.Forms.Button moveDownButton;
        private System.Windows.Forms.Button moveUpButton;
        private IContainer components = null;
    }
}
