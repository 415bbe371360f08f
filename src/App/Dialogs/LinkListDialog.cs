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
		public LinkListDialog(SettingKind kind, int value) {
			dy(kind);
			dy(value);
			InitializeComponent();
			el();
			WireEvents();
		}
		public void WireEvents() {
			okButton.Click += new System.EventHandler(eg);
			cancelButton.Click += new System.EventHandler(ei);
			secondCombo.SelectedIndexChanged += new System.EventHandler(OnSecondSelectionChanged);
			// The third combo is wired to OnFirstSelectionChanged and the second to
			// OnSecondSelectionChanged; both end by recomputing the layout.
			thirdCombo.SelectedIndexChanged += new System.EventHandler(OnFirstSelectionChanged);
			addButton.Click += new System.EventHandler(dy);
			removeButton.Click += new System.EventHandler(ed);
		}
		public void Run() {
			ed(this);
		}
		public string GetEditedText() {
			return editedText;
		}
		public void SetEditedText(string text) {
			editedText = text;
		}
		public void RefreshLayout() {
			// Width follows the right-most visible control plus a 16 px margin.
			if(!addButton.Visible && !removeButton.Visible) Width = thirdCombo.Left + thirdCombo.Width + 16;
			else Width = addButton.Left + addButton.Width + 16;
			if(!separatorPanel.Visible) fourthCombo.Top = thirdCombo.Top + thirdCombo.Height + 15;
			else fourthCombo.Top = separatorPanel.Top + separatorPanel.Height + 15;
			warningLabel.Top = fourthCombo.Top;
			removeButton.Top = fourthCombo.Top - 1;
			dy(fourthCombo);
		}
		public void OnFirstSelectionChanged(object sender, System.EventArgs e) {
			dx(sender, e);
			RefreshLayout();
		}
		private void OnDialogLoad(object sender, System.EventArgs e) {
			// Text114 is also the starting value of the result built in ValidateInput, so a stored
			// value equal to it opens as a new list.
			if(editedText != null && !editedText.Equals(StringTable.Text114())) {
				// Turns separators back into Text135 so each link shows on its own line for
				// editing.
				linksTextBox.Text = editedText.Replace(StringTable.Text178(), StringTable.Text135());
				Text = StringTable.Text782();
			} else {
				Text = StringTable.Text783();
			}
			ActiveControl = linksTextBox;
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
			if(valid) valid = dy();
			if(valid) {
				string link, line;
				string[] lines = linksTextBox.Lines;
				for(int i=0; i < lines.Length; i++) {
					line = lines[i];
					if(line.Length > 0) {
						// A line gets the prefix from Text491 unless it already starts with the
						// 7-char Text491 or the 8-char Text492 prefix, compared lowercased; a line
						// of 7 chars or fewer is always prefixed, even if it equals a prefix.
						if(line.Length <= 7 || (line.Length >= 7 && !line.Substring(0, 7).ToLower().Equals(StringTable.Text491()) && (line.Length >= 8 && !line.Substring(0, 8).ToLower().Equals(StringTable.Text492())))) {
							link = StringTable.Text491() + line;
						} else {
							link = line;
						}
						// Separator characters inside a link are replaced first, so the joined
						// string can be split back into the same lines.
						link = link.Replace(StringTable.Text178(), StringTable.Text785());
						result =  result + link + StringTable.Text178();
					}
				}
				// Drops the trailing one-char separator left by the loop; blank lines are skipped,
				// so an all-blank box can end with an empty result.
				if(result.Length > 0) result = result.Substring(0, result.Length-1);
				editedText = result;
			}
			return valid;
		}
		public void OnSecondSelectionChanged(object sender, System.EventArgs e) {
			eb(sender, e);
			RefreshLayout();
		}
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			linksLabel = new Label();
			linksTextBox = new TextBox();
			hintLabel = new Label();
			firstLabel = new Label();
			firstCombo = new ComboBox();
			secondLabel = new Label();
			secondCombo = new ComboBox();
			thirdLabel = new Label();
			thirdCombo = new ComboBox();
			addButton = new Button();
			separatorPanel = new Panel();
			warningIcon = new PictureBox();
			warningLabel = new Label();
			fourthCombo = new ComboBox();
			removeButton = new Button();
			okButton = new Button();
			cancelButton = new Button();
			((ISupportInitialize)(warningIcon)).BeginInit();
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
			firstLabel.Location = new System.Drawing.Point(770, 27);
			firstLabel.Name = StringTable.Text234();
			firstLabel.Size = new System.Drawing.Size(93, 23);
			firstLabel.TabIndex = 3;
			firstLabel.TextAlign = ContentAlignment.MiddleLeft;
			firstCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			firstCombo.FormattingEnabled = true;
			firstCombo.Location = new System.Drawing.Point(875, 27);
			firstCombo.Name = StringTable.Text236();
			firstCombo.Size = new System.Drawing.Size(85, 23);
			firstCombo.TabIndex = 4;
			secondLabel.Location = new System.Drawing.Point(770, 65);
			secondLabel.Name = StringTable.Text232();
			secondLabel.Size = new System.Drawing.Size(100, 23);
			secondLabel.TabIndex = 5;
			secondLabel.TextAlign = ContentAlignment.MiddleLeft;
			secondCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			secondCombo.FormattingEnabled = true;
			secondCombo.Location = new System.Drawing.Point(875, 65);
			secondCombo.Name = StringTable.Text233();
			secondCombo.Size = new System.Drawing.Size(85, 23);
			secondCombo.TabIndex = 6;
			thirdLabel.Location = new System.Drawing.Point(770, 103);
			thirdLabel.Name = StringTable.Text791();
			thirdLabel.Size = new System.Drawing.Size(100, 23);
			thirdLabel.TabIndex = 7;
			thirdLabel.TextAlign = ContentAlignment.MiddleLeft;
			thirdCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			thirdCombo.FormattingEnabled = true;
			thirdCombo.Location = new System.Drawing.Point(875, 103);
			thirdCombo.Name = StringTable.Text792();
			thirdCombo.Size = new System.Drawing.Size(85, 23);
			thirdCombo.TabIndex = 8;
			addButton.Image = ImageResources.GetBitmap4();
			addButton.Location = new System.Drawing.Point(965, 102);
			addButton.Name = StringTable.Text793();
			addButton.Size = new System.Drawing.Size(25, 25);
			addButton.TabIndex = 9;
			addButton.UseVisualStyleBackColor = true;
			separatorPanel.AutoSize = true;
			separatorPanel.BorderStyle = BorderStyle.FixedSingle;
			separatorPanel.Location = new System.Drawing.Point(875, 131);
			separatorPanel.Name = StringTable.Text794();
			separatorPanel.Size = new System.Drawing.Size(5, 5);
			separatorPanel.TabIndex = 10;
			warningIcon.Image = ImageResources.GetBitmap6();
			warningIcon.Location = new System.Drawing.Point(819, 145);
			warningIcon.Name = StringTable.Text795();
			warningIcon.Size = new System.Drawing.Size(50, 30);
			warningIcon.SizeMode = PictureBoxSizeMode.AutoSize;
			warningIcon.TabIndex = 50;
			warningIcon.TabStop = false;
			warningIcon.Visible = false;
			warningLabel.Location = new System.Drawing.Point(770, 141);
			warningLabel.Name = StringTable.Text796();
			warningLabel.Size = new System.Drawing.Size(100, 23);
			warningLabel.TabIndex = 51;
			warningLabel.TextAlign = ContentAlignment.MiddleLeft;
			fourthCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			fourthCombo.FormattingEnabled = true;
			fourthCombo.Location = new System.Drawing.Point(875, 141);
			fourthCombo.Name = StringTable.Text797();
			fourthCombo.Size = new System.Drawing.Size(85, 23);
			fourthCombo.TabIndex = 52;
			removeButton.Image = ImageResources.GetBitmap4();
			removeButton.Location = new System.Drawing.Point(965, 140);
			removeButton.Name = StringTable.Text798();
			removeButton.Size = new System.Drawing.Size(25, 25);
			removeButton.TabIndex = 53;
			removeButton.UseVisualStyleBackColor = true;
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
			Controls.Add(firstLabel);
			Controls.Add(firstCombo);
			Controls.Add(secondLabel);
			Controls.Add(secondCombo);
			Controls.Add(thirdLabel);
			Controls.Add(thirdCombo);
			Controls.Add(addButton);
			Controls.Add(separatorPanel);
			Controls.Add(warningIcon);
			Controls.Add(warningLabel);
			Controls.Add(fourthCombo);
			Controls.Add(removeButton);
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
			((ISupportInitialize)(warningIcon)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
