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
            this.da = new Label();
            this.db = new ComboBox();
            this.dc = new Label();
            this.dd = new ComboBox();
            this.de = new Label();
            this.df = new ComboBox();
            this.dg = new Button();
            this.dh = new Panel();
            this.dj = new PictureBox();
            this.dk = new Label();
            this.dl = new ComboBox();
            this.dm = new Button();
            this.dn = new CheckBox();
            this.dp = new CheckBox();
            this.dq = new Button();
            this.dr = new Button();
            ((ISupportInitialize)(this.dj)).BeginInit();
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
            // da
            // 
            this.da.Location = new System.Drawing.Point(8, 205);
            this.da.Name = StringTable.Text234();
            this.da.Size = new System.Drawing.Size(84, 23);
            this.da.TabIndex = 12;
            this.da.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // db
            // 
            this.db.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.db.FormattingEnabled = true;
            this.db.Location = new System.Drawing.Point(114, 205);
            this.db.Name = StringTable.Text236();
            this.db.Size = new System.Drawing.Size(85, 23);
            this.db.TabIndex = 13;
            // 
            // dc
            // 
            this.dc.Location = new System.Drawing.Point(8, 243);
            this.dc.Name = StringTable.Text232();
            this.dc.Size = new System.Drawing.Size(100, 23);
            this.dc.TabIndex = 14;
            this.dc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dd
            // 
            this.dd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dd.FormattingEnabled = true;
            this.dd.Location = new System.Drawing.Point(114, 243);
            this.dd.Name = StringTable.Text233();
            this.dd.Size = new System.Drawing.Size(85, 23);
            this.dd.TabIndex = 15;
            // 
            // de
            // 
            this.de.Location = new System.Drawing.Point(8, 281);
            this.de.Name = StringTable.Text791();
            this.de.Size = new System.Drawing.Size(100, 23);
            this.de.TabIndex = 16;
            this.de.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // df
            // 
            this.df.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.df.FormattingEnabled = true;
            this.df.Location = new System.Drawing.Point(114, 281);
            this.df.Name = StringTable.Text792();
            this.df.Size = new System.Drawing.Size(85, 23);
            this.df.TabIndex = 17;
            // 
            // dg
            // 
            this.dg.Image = ImageResources.GetBitmap4();
            this.dg.Location = new System.Drawing.Point(204, 280);
            this.dg.Name = StringTable.Text793();
            this.dg.Size = new System.Drawing.Size(25, 25);
            this.dg.TabIndex = 18;
            this.dg.UseVisualStyleBackColor = true;
            // 
            // dh
            // 
            this.dh.AutoSize = true;
            this.dh.BorderStyle = BorderStyle.FixedSingle;
            this.dh.Location = new System.Drawing.Point(114, 309);
            this.dh.Name = StringTable.Text794();
            this.dh.Size = new System.Drawing.Size(5, 5);
            this.dh.TabIndex = 19;
            // 
            // dj
            // 
            this.dj.Image = ImageResources.GetBitmap6();
            this.dj.Location = new System.Drawing.Point(63, 319);
            this.dj.Name = StringTable.Text795();
            this.dj.Size = new System.Drawing.Size(50, 30);
            this.dj.SizeMode = PictureBoxSizeMode.AutoSize;
            this.dj.TabIndex = 50;
            this.dj.TabStop = false;
            this.dj.Visible = false;
            // 
            // dk
            // 
            this.dk.Location = new System.Drawing.Point(8, 319);
            this.dk.Name = StringTable.Text796();
            this.dk.Size = new System.Drawing.Size(93, 23);
            this.dk.TabIndex = 51;
            this.dk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dl
            // 
            this.dl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dl.FormattingEnabled = true;
            this.dl.Location = new System.Drawing.Point(114, 319);
            this.dl.Name = StringTable.Text797();
            this.dl.Size = new System.Drawing.Size(85, 23);
            this.dl.TabIndex = 52;
            // 
            // dm
            // 
            this.dm.Image = ImageResources.GetBitmap4();
            this.dm.Location = new System.Drawing.Point(204, 318);
            this.dm.Name = StringTable.Text798();
            this.dm.Size = new System.Drawing.Size(25, 25);
            this.dm.TabIndex = 53;
            this.dm.UseVisualStyleBackColor = true;
            // 
            // dn
            // 
            this.dn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dn.Location = new System.Drawing.Point(8, 357);
            this.dn.Name = StringTable.Text363();
            this.dn.Size = new System.Drawing.Size(120, 23);
            this.dn.TabIndex = 54;
            this.dn.UseVisualStyleBackColor = true;
            // 
            // dp
            // 
            this.dp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dp.Location = new System.Drawing.Point(8, 390);
            this.dp.Name = StringTable.Text816();
            this.dp.Size = new System.Drawing.Size(120, 23);
            this.dp.TabIndex = 55;
            this.dp.UseVisualStyleBackColor = true;
            // 
            // dq
            // 
            this.dq.Location = new System.Drawing.Point(344, 433);
            this.dq.Name = StringTable.Text2();
            this.dq.Size = new System.Drawing.Size(75, 27);
            this.dq.TabIndex = 100;
            this.dq.UseVisualStyleBackColor = true;
            // 
            // dr
            // 
            this.dr.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.dr.Location = new System.Drawing.Point(429, 433);
            this.dr.Name = StringTable.Text0();
            this.dr.Size = new System.Drawing.Size(75, 27);
            this.dr.TabIndex = 101;
            this.dr.UseVisualStyleBackColor = true;
            // 
            // PathSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.dr;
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
            this.Controls.Add(this.da);
            this.Controls.Add(this.db);
            this.Controls.Add(this.dc);
            this.Controls.Add(this.dd);
            this.Controls.Add(this.de);
            this.Controls.Add(this.df);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.dh);
            this.Controls.Add(this.dj);
            this.Controls.Add(this.dk);
            this.Controls.Add(this.dl);
            this.Controls.Add(this.dm);
            this.Controls.Add(this.dn);
            this.Controls.Add(this.dp);
            this.Controls.Add(this.dq);
            this.Controls.Add(this.dr);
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
            ((ISupportInitialize)(this.dj)).EndInit();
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
