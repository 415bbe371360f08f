/*
 * Edits a list of links, one per line, together with state, screen, position and timeout choices
 * whose handlers come from DialogBase. The constructor stores the setting kind and index, builds
 * the controls, fills the choices and attaches handlers. On load the stored text fills the box,
 * and ValidateInput rebuilds the stored text from the box's lines.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Localization;

namespace App.Dialogs {
	public class LinkListDialog:DialogBase, IOpenTarget {
		private string editedText;
		private TextBox linksTextBox;
		private Label linksLabel;
		private Label hintLabel;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// LoadChoices and WireEvents use controls that InitializeComponent creates, so they must
		/// run after it.
		/// </summary>
		public LinkListDialog(SettingKind kind, int value) {
			SetSettingKind(kind);
			SetItemIndex(value);
			InitializeComponent();
			LoadChoices();
			WireEvents();
		}
		public void WireEvents() {
			okButton.Click += new System.EventHandler(OkButtonClick);
			cancelButton.Click += new System.EventHandler(CancelButtonClick);
			screenCombo.SelectedIndexChanged += new System.EventHandler(OnScreenChanged);
			// The position combo is wired to OnPositionChanged and the screen combo to
			// OnScreenChanged; both end by recomputing the layout.
			positionCombo.SelectedIndexChanged += new System.EventHandler(OnPositionChanged);
			positionButton.Click += new System.EventHandler(PositionButtonClick);
			timeoutButton.Click += new System.EventHandler(TimeoutButtonClick);
		}
		public void Run() {
			ApplyStyle(this);
		}
		public string GetEditedText() {
			return editedText;
		}
		public void SetEditedText(string text) {
			editedText = text;
		}
		/// <summary>
		/// Width example: both buttons hidden gives 875 + 85 + 16 = 976, otherwise 965 + 25 + 16 =
		/// 1006. The timeout row sits 15 pixels below the grid when it shows, else below the combo
		/// (103 + 23 + 15 = 141).
		/// </summary>
		public void RefreshLayout() {
			if(!positionButton.Visible && !timeoutButton.Visible) Width = positionCombo.Left + positionCombo.Width + 16;
			else Width = positionButton.Left + positionButton.Width + 16;
			if(!positionGrid.Visible) timeoutCombo.Top = positionCombo.Top + positionCombo.Height + 15;
			else timeoutCombo.Top = positionGrid.Top + positionGrid.Height + 15;
			timeoutLabel.Top = timeoutCombo.Top;
			timeoutButton.Top = timeoutCombo.Top - 1;
			PlaceButtonsBelow(timeoutCombo);
		}
		public void OnPositionChanged(object sender, System.EventArgs e) {
			PositionComboChanged(sender, e);
			RefreshLayout();
		}
		private void OnDialogLoad(object sender, System.EventArgs e) {
			// A null text, or one equal to Text114, gets the Text783 title and an empty box.
			if(editedText != null && !editedText.Equals(StringTable.Text114())) {
				linksTextBox.Text = editedText.Replace(StringTable.Text178(), StringTable.Text135());
				Text = StringTable.Text782();
			} else {
				Text = StringTable.Text783();
			}
			ActiveControl = linksTextBox;
			// Puts the caret at the end with nothing selected.
			linksTextBox.SelectionStart = linksTextBox.Text.Length;
			linksTextBox.SelectionLength = 0;
			Run();
			RefreshLayout();
		}
		public override bool ValidateInput() {
			bool valid = true;
			string result = StringTable.Text114();
			if(linksTextBox.Text.Length == 0) {
				MessageBox.Show(StringTable.Text784(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				valid = false;
			}
			if(valid) valid = ValidateChoices();
			if(valid) {
				string link, line;
				string[] lines = linksTextBox.Lines;
				for(int i=0; i < lines.Length; i++) {
					line = lines[i];
					if(line.Length > 0) {
						// Text491 is put in front unless the line is over seven characters and its
						// lowercased start matches Text491 or Text492; a seven-character line is
						// always prefixed.
						if(line.Length <= 7 || (line.Length >= 7 && !line.Substring(0, 7).ToLower().Equals(StringTable.Text491()) && (line.Length >= 8 && !line.Substring(0, 8).ToLower().Equals(StringTable.Text492())))) {
							link = StringTable.Text491() + line;
						} else {
							link = line;
						}
						link = link.Replace(StringTable.Text178(), StringTable.Text785());
						result =  result + link + StringTable.Text178();
					}
				}
				if(result.Length > 0) result = result.Substring(0, result.Length-1);
				// A failed check leaves editedText unchanged.
				editedText = result;
			}
			return valid;
		}
		public void OnScreenChanged(object sender, System.EventArgs e) {
			ScreenComboChanged(sender, e);
			RefreshLayout();
		}
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Controls get fixed pixel positions here; RefreshLayout later moves the timeout row and
		/// buttons.
		/// </summary>
		private void InitializeComponent() {
			linksLabel = new Label();
			linksTextBox = new TextBox();
			hintLabel = new Label();
			stateLabel = new Label();
			stateCombo = new ComboBox();
			screenLabel = new Label();
			screenCombo = new ComboBox();
			positionLabel = new Label();
			positionCombo = new ComboBox();
			positionButton = new Button();
			positionGrid = new Panel();
			positionIcon = new PictureBox();
			timeoutLabel = new Label();
			timeoutCombo = new ComboBox();
			timeoutButton = new Button();
			okButton = new Button();
			cancelButton = new Button();
			((ISupportInitialize)(positionIcon)).BeginInit();
			SuspendLayout();
			linksLabel.Location = new System.Drawing.Point(8, 10);
			linksLabel.Name = StringTable.Text786();
			linksLabel.Size = new System.Drawing.Size(198, 15);
			linksLabel.TabIndex = 0;
			linksLabel.Text = StringTable.Text787();
			linksTextBox.Location = new System.Drawing.Point(8, 27);
			linksTextBox.MaxLength = 1000;
			linksTextBox.Multiline = true;
			linksTextBox.Name = StringTable.Text788();
			linksTextBox.ScrollBars = ScrollBars.Both;
			linksTextBox.Size = new System.Drawing.Size(720, 137);
			linksTextBox.TabIndex = 1;
			hintLabel.Location = new System.Drawing.Point(8, 168);
			hintLabel.Name = StringTable.Text789();
			hintLabel.Size = new System.Drawing.Size(311, 15);
			hintLabel.TabIndex = 2;
			hintLabel.Text = StringTable.Text790();
			stateLabel.Location = new System.Drawing.Point(770, 27);
			stateLabel.Name = StringTable.Text234();
			stateLabel.Size = new System.Drawing.Size(93, 23);
			stateLabel.TabIndex = 3;
			stateLabel.TextAlign = ContentAlignment.MiddleLeft;
			stateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			stateCombo.FormattingEnabled = true;
			stateCombo.Location = new System.Drawing.Point(875, 27);
			stateCombo.Name = StringTable.Text236();
			stateCombo.Size = new System.Drawing.Size(85, 23);
			stateCombo.TabIndex = 4;
			screenLabel.Location = new System.Drawing.Point(770, 65);
			screenLabel.Name = StringTable.Text232();
			screenLabel.Size = new System.Drawing.Size(100, 23);
			screenLabel.TabIndex = 5;
			screenLabel.TextAlign = ContentAlignment.MiddleLeft;
			screenCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			screenCombo.FormattingEnabled = true;
			screenCombo.Location = new System.Drawing.Point(875, 65);
			screenCombo.Name = StringTable.Text233();
			screenCombo.Size = new System.Drawing.Size(85, 23);
			screenCombo.TabIndex = 6;
			positionLabel.Location = new System.Drawing.Point(770, 103);
			positionLabel.Name = StringTable.Text791();
			positionLabel.Size = new System.Drawing.Size(100, 23);
			positionLabel.TabIndex = 7;
			positionLabel.TextAlign = ContentAlignment.MiddleLeft;
			positionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			positionCombo.FormattingEnabled = true;
			positionCombo.Location = new System.Drawing.Point(875, 103);
			positionCombo.Name = StringTable.Text792();
			positionCombo.Size = new System.Drawing.Size(85, 23);
			positionCombo.TabIndex = 8;
			positionButton.Image = ImageResources.GetBitmap4();
			positionButton.Location = new System.Drawing.Point(965, 102);
			positionButton.Name = StringTable.Text793();
			positionButton.Size = new System.Drawing.Size(25, 25);
			positionButton.TabIndex = 9;
			positionButton.UseVisualStyleBackColor = true;
			positionGrid.AutoSize = true;
			positionGrid.BorderStyle = BorderStyle.FixedSingle;
			positionGrid.Location = new System.Drawing.Point(875, 131);
			positionGrid.Name = StringTable.Text794();
			positionGrid.Size = new System.Drawing.Size(5, 5);
			positionGrid.TabIndex = 10;
			positionIcon.Image = ImageResources.GetBitmap6();
			positionIcon.Location = new System.Drawing.Point(819, 145);
			positionIcon.Name = StringTable.Text795();
			positionIcon.Size = new System.Drawing.Size(50, 30);
			positionIcon.SizeMode = PictureBoxSizeMode.AutoSize;
			positionIcon.TabIndex = 50;
			positionIcon.TabStop = false;
			positionIcon.Visible = false;
			timeoutLabel.Location = new System.Drawing.Point(770, 141);
			timeoutLabel.Name = StringTable.Text796();
			timeoutLabel.Size = new System.Drawing.Size(100, 23);
			timeoutLabel.TabIndex = 51;
			timeoutLabel.TextAlign = ContentAlignment.MiddleLeft;
			timeoutCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			timeoutCombo.FormattingEnabled = true;
			timeoutCombo.Location = new System.Drawing.Point(875, 141);
			timeoutCombo.Name = StringTable.Text797();
			timeoutCombo.Size = new System.Drawing.Size(85, 23);
			timeoutCombo.TabIndex = 52;
			timeoutButton.Image = ImageResources.GetBitmap4();
			timeoutButton.Location = new System.Drawing.Point(965, 140);
			timeoutButton.Name = StringTable.Text798();
			timeoutButton.Size = new System.Drawing.Size(25, 25);
			timeoutButton.TabIndex = 53;
			timeoutButton.UseVisualStyleBackColor = true;
			okButton.Location = new System.Drawing.Point(800, 184);
			okButton.Name = StringTable.Text2();
			okButton.Size = new System.Drawing.Size(75, 27);
			okButton.TabIndex = 100;
			okButton.UseVisualStyleBackColor = true;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new System.Drawing.Point(885, 184);
			cancelButton.Name = StringTable.Text0();
			cancelButton.Size = new System.Drawing.Size(75, 27);
			cancelButton.TabIndex = 101;
			cancelButton.UseVisualStyleBackColor = true;
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = cancelButton;
			ClientSize = new System.Drawing.Size(990, 225);
			Controls.Add(linksLabel);
			Controls.Add(linksTextBox);
			Controls.Add(hintLabel);
			Controls.Add(stateLabel);
			Controls.Add(stateCombo);
			Controls.Add(screenLabel);
			Controls.Add(screenCombo);
			Controls.Add(positionLabel);
			Controls.Add(positionCombo);
			Controls.Add(positionButton);
			Controls.Add(positionGrid);
			Controls.Add(positionIcon);
			Controls.Add(timeoutLabel);
			Controls.Add(timeoutCombo);
			Controls.Add(timeoutButton);
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			Font = new System.Drawing.Font(StringTable.Text22(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = StringTable.Text799();
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = StringTable.Text431();
			Load += new EventHandler(OnDialogLoad);
			((ISupportInitialize)(positionIcon)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
