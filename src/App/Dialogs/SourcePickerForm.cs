namespace App.Dialogs {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;


    /// <summary>
    /// Lets the user choose between the default source and a custom file; the choice and the path
    /// are both kept in the registry under the same key.
    /// </summary>
    public class SourcePickerForm : Form {
        // Methods
        public SourcePickerForm() {
            this.InitializeComponent();
        }


        private void OnBrowseClick(object sender, EventArgs e) {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = Localization.StringTable.Text525();
            dialog.Title = Localization.StringTable.Text526();
            if (dialog.ShowDialog(this) == DialogResult.OK) {
                this.pathTextBox.Text = dialog.FileName;
            }
        }
        
        private void OnCustomCheckedChanged(object sender, EventArgs e) {
            this.UpdateControlStates();
        }
        
        /// <summary>
        /// The path box and browse button are usable only while the custom option is checked.
        /// </summary>
        private void UpdateControlStates() {
            if (this.customRadio.Checked) {
                this.browseButton.Enabled = true;
                this.pathTextBox.Enabled = true;
            } else {
                this.browseButton.Enabled = false;
                this.pathTextBox.Enabled = false;
            }
        }
        
        /// <summary>
        /// Runs the state update before the radios are set; setting customRadio afterwards raises
        /// CheckedChanged, which runs it again with the loaded choice.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e) {
            this.UpdateControlStates();
            bool useDefault;
            // A missing or unparsable stored flag falls back to the default source.
            if (!ItemParser.TryParseBoolean(RegistryHelper.ReadRegistryValue(Localization.StringTable.Text26(), Localization.StringTable.Text241(), true), out useDefault)) {
                useDefault = true;
            }
            this.defaultRadio.Checked = useDefault;
            this.customRadio.Checked = !useDefault;
            string path = RegistryHelper.ReadRegistryValue(Localization.StringTable.Text26(), Localization.StringTable.Text242(), Localization.StringTable.Text114()).ToString();
            // An empty stored path is shown as an empty box rather than kept as a blank string.
            if (path.Length == 0) {
                path = null;
            }
            this.pathTextBox.Text = path;
        }
        
        private void OnCancelClick(object sender, EventArgs e) {
            this.Close();
        }
        
        /// <summary>
        /// The custom option needs a path; without one nothing is saved and the dialog stays open.
        /// </summary>
        private void OnOkClick(object sender, EventArgs e) {
            if (this.customRadio.Checked && (this.pathTextBox.Text.Length == 0)) {
                MessageBox.Show(Localization.StringTable.Text527(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } else {
                RegistryHelper.WriteRegistryValue(Localization.StringTable.Text26(), Localization.StringTable.Text241(), this.defaultRadio.Checked);
                // The path is saved even when the default source is chosen, so switching back
                // later keeps the last custom file.
                RegistryHelper.WriteRegistryValue(Localization.StringTable.Text26(), Localization.StringTable.Text242(), this.pathTextBox.Text);
                this.Close();
            }
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SourcePickerForm));
            this.pathTextBox = new TextBox();
            this.browseButton = new Button();
            this.customRadio = new RadioButton();
            this.defaultRadio = new RadioButton();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.SuspendLayout();
            this.pathTextBox.Location = new Point(0x25, 0x44);
            this.pathTextBox.Name = Localization.StringTable.Text437();
            this.pathTextBox.ReadOnly = true;
            this.pathTextBox.Size = new Size(0x12b, 0x17);
            this.pathTextBox.TabIndex = 2;
            this.browseButton.Location = new Point(0x158, 0x44);
            this.browseButton.Name = Localization.StringTable.Text528();
            this.browseButton.Size = new Size(70, 0x17);
            this.browseButton.TabIndex = 3;
            this.browseButton.Text = Localization.StringTable.Text529();
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new EventHandler(this.OnBrowseClick);
            this.customRadio.AutoSize = true;
            this.customRadio.Location = new Point(14, 0x2a);
            this.customRadio.Name = Localization.StringTable.Text530();
            this.customRadio.Size = new Size(0x3f, 0x13);
            this.customRadio.TabIndex = 1;
            this.customRadio.TabStop = true;
            this.customRadio.Text = Localization.StringTable.Text531();
            this.customRadio.UseVisualStyleBackColor = true;
            this.customRadio.CheckedChanged += new EventHandler(this.OnCustomCheckedChanged);
            this.defaultRadio.AutoSize = true;
            this.defaultRadio.Location = new Point(14, 14);
            this.defaultRadio.Name = Localization.StringTable.Text532();
            this.defaultRadio.Size = new Size(0x68, 0x13);
            this.defaultRadio.TabIndex = 0;
            this.defaultRadio.TabStop = true;
            this.defaultRadio.Text = Localization.StringTable.Text533();
            this.defaultRadio.UseVisualStyleBackColor = true;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(0x14e, 0x75);
            this.cancelButton.Name = Localization.StringTable.Text0();
            this.cancelButton.Size = new Size(80, 0x1b);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = Localization.StringTable.Text1();
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.OnCancelClick);
            this.okButton.Location = new Point(0xf6, 0x75);
            this.okButton.Name = Localization.StringTable.Text2();
            this.okButton.Size = new Size(80, 0x1b);
            this.okButton.TabIndex = 4;
            this.okButton.Text = Localization.StringTable.Text3();
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.OnOkClick);
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(0x1ac, 0x9f);
            this.Controls.Add(this.pathTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.customRadio);
            this.Controls.Add(this.defaultRadio);
            this.Font = new Font(Localization.StringTable.Text22(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon) resources.GetObject(Localization.StringTable.Text23());
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Localization.StringTable.Text534();
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Localization.StringTable.Text535();
            this.Load += new EventHandler(this.OnFormLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Fields
        private Button browseButton;
        private RadioButton customRadio;
        private RadioButton defaultRadio;
        private Button cancelButton;
        private Button okButton;
        private IContainer components = null;
        private TextBox pathTextBox;
    }
}
