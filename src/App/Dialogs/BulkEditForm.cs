namespace App.Dialogs {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System;

    /// <summary>
    /// Edits several selected list entries at once; any field whose value differs across the
    /// selection starts in a mixed state.
    /// </summary>
    public class BulkEditForm : DialogBase, IOpenTarget {
        private ListView listView;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BulkEditForm));
            this.stateLabel = new Label();
            this.stateCombo = new ComboBox();
            this.screenLabel = new Label();
            this.screenCombo = new ComboBox();
            this.timeoutLabel = new Label();
            this.timeoutCombo = new ComboBox();
            this.timeoutButton = new Button();
            this.portableCheck = new CheckBox();
            this.adminCheck = new CheckBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.stateLabel.Location = new Point(8, 20);
            this.stateLabel.Name = Localization.StringTable.Text234();
            this.stateLabel.Size = new Size(0x5d, 0x17);
            this.stateLabel.TabIndex = 0;
            this.stateLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.stateCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.stateCombo.FormattingEnabled = true;
            this.stateCombo.Location = new Point(0x6b, 20);
            this.stateCombo.Size = new Size(0x55, 0x17);
            this.stateCombo.TabIndex = 1;
            this.screenLabel.Location = new Point(8, 0x3a);
            this.screenLabel.Name = Localization.StringTable.Text232();
            this.screenLabel.Size = new Size(0x5d, 0x17);
            this.screenLabel.TabIndex = 2;
            this.screenLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.screenCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.screenCombo.FormattingEnabled = true;
            this.screenCombo.Location = new Point(0x6b, 0x3a);
            this.screenCombo.Name = Localization.StringTable.Text233();
            this.screenCombo.Size = new Size(0x55, 0x17);
            this.screenCombo.TabIndex = 3;
            this.timeoutLabel.Location = new Point(8, 0x60);
            this.timeoutLabel.Name = Localization.StringTable.Text796();
            this.timeoutLabel.Size = new Size(0x5d, 0x17);
            this.timeoutLabel.TabIndex = 4;
            this.timeoutLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.timeoutButton.Image = (Image) ImageResources.GetBitmap4();
            this.timeoutCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.timeoutCombo.FormattingEnabled = true;
            this.timeoutCombo.Location = new Point(0x6b, 0x60);
            this.timeoutCombo.Name = Localization.StringTable.Text797();
            this.timeoutCombo.Size = new Size(0x55, 0x17);
            this.timeoutCombo.TabIndex = 5;
            this.timeoutButton.Location = new Point(0xcf, 0x5f);
            this.timeoutButton.Name = Localization.StringTable.Text798();
            this.timeoutButton.Size = new Size(0x19, 0x19);
            this.timeoutButton.TabIndex = 6;
            this.timeoutButton.UseVisualStyleBackColor = true;
            this.portableCheck.CheckAlign = ContentAlignment.MiddleRight;
            this.portableCheck.Location = new Point(8, 0x86);
            this.portableCheck.Name = Localization.StringTable.Text363();
            this.portableCheck.Size = new Size(0x73, 0x17);
            this.portableCheck.TabIndex = 7;
            this.portableCheck.UseVisualStyleBackColor = true;
            this.adminCheck.CheckAlign = ContentAlignment.MiddleRight;
            this.adminCheck.Location = new Point(8, 0xa7);
            this.adminCheck.Name = Localization.StringTable.Text816();
            this.adminCheck.Size = new Size(0x73, 0x17);
            this.adminCheck.TabIndex = 8;
            this.adminCheck.UseVisualStyleBackColor = true;
            this.okButton.Location = new Point(0x20, 210);
            this.okButton.Name = Localization.StringTable.Text2();
            this.okButton.Size = new Size(0x4b, 0x1b);
            this.okButton.TabIndex = 100;
            this.okButton.UseVisualStyleBackColor = true;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(0x75, 210);
            this.cancelButton.Name = Localization.StringTable.Text0();
            this.cancelButton.Size = new Size(0x4b, 0x1b);
            this.cancelButton.TabIndex = 0x65;
            this.cancelButton.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.cancelButton;
            base.ClientSize = new Size(0xcb, 0xf9);
            base.Controls.Add(this.screenLabel);
            base.Controls.Add(this.screenCombo);
            base.Controls.Add(this.stateLabel);
            base.Controls.Add(this.stateCombo);
            base.Controls.Add(this.timeoutLabel);
            base.Controls.Add(this.timeoutCombo);
            base.Controls.Add(this.portableCheck);
            base.Controls.Add(this.adminCheck);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.cancelButton);
            base.Font = new Font(Localization.StringTable.Text22(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = (Icon) resources.GetObject(Localization.StringTable.Text23());
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = Localization.StringTable.Text841();
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = Localization.StringTable.Text842();
            base.Load += new EventHandler(this.OnFormLoad);
            base.ResumeLayout(false);
        }
        
        private IContainer components = null;
        private bool allOptionsKnown = false;
        
        /// <summary>
        /// The list must be set before InitializeComponent and LoadChoices, and the events are
        /// wired only after the controls exist.
        /// </summary>
        public BulkEditForm(ListView items, int index) {
            this.listView = items;
            SetSettingKind(SettingKind.BulkEdit);
            SetItemIndex(index);
            this.InitializeComponent();
            this.LoadChoices();
            this.WireEvents();
        }

        /// <summary>
        /// False when any selected entry after the first has an option column that is neither of
        /// the two known texts.
        /// </summary>
        public bool CanApply() {
            return this.allOptionsKnown;
        }
        
        /// <summary>
        /// Takes the first selected entry as the reference and compares every later one against it;
        /// with fewer than two entries selected a message is shown and the form closes.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e) {
            int category;
            bool active;
            int value;
            int flag;
            bool option = false;
            bool categoryDiffers = false;
            bool activeDiffers = false;
            bool valueDiffers = false;
            bool flagDiffers = false;
            bool optionDiffers = false;
            // Category, value and flag come from sub-item tags, read as integers and used directly
            // as combo indexes.
            category = Convert.ToInt32(this.listView.SelectedItems[0].SubItems[3].Tag);
            value = Convert.ToInt32(this.listView.SelectedItems[0].SubItems[4].Tag);
            flag = Convert.ToInt32(this.listView.SelectedItems[0].SubItems[7].Tag);
            active = FileNames.IsRelative(this.listView.SelectedItems[0].SubItems[1].Text);
            option = this.listView.SelectedItems[0].SubItems[2].Text.Equals(Localization.StringTable.Text49());
            this.allOptionsKnown = true;
            if (this.listView.SelectedItems.Count > 1) {
                for (int i = 1; i < this.listView.SelectedItems.Count; i++) {
                    if (!(Convert.ToInt32(this.listView.SelectedItems[i].SubItems[3].Tag) == category)) {
                        categoryDiffers = true;
                    }
                    if (!(Convert.ToInt32(this.listView.SelectedItems[i].SubItems[4].Tag) == value)) {
                        valueDiffers = true;
                    }
                    if (!(Convert.ToInt32(this.listView.SelectedItems[i].SubItems[7].Tag) == flag)) {
                        flagDiffers = true;
                    }
                    if (!(FileNames.IsRelative(this.listView.SelectedItems[i].SubItems[1].Text) == active)) {
                        activeDiffers = true;
                    }
                    // A difference counts only when an entry shows the opposite known text; an
                    // unknown text instead clears allOptionsKnown below.
                    if ((option && this.listView.SelectedItems[i].SubItems[2].Text.Equals(Localization.StringTable.Text177())) || (!option && this.listView.SelectedItems[i].SubItems[2].Text.Equals(Localization.StringTable.Text49()))) {
                        optionDiffers = true;
                    }
                    if (!this.listView.SelectedItems[i].SubItems[2].Text.Equals(Localization.StringTable.Text177()) && !this.listView.SelectedItems[i].SubItems[2].Text.Equals(Localization.StringTable.Text49())) {
                        this.allOptionsKnown = false;
                    }
                }
                // For a mixed field, an extra item is appended and selected, so the real choices
                // keep their indexes.
                if (categoryDiffers) {
                    this.stateCombo.Items.Add(Localization.StringTable.Text37());
                    this.stateCombo.SelectedIndex = this.stateCombo.Items.Count - 1;
                } else {
                    this.stateCombo.SelectedIndex = category;
                }
                if (this.portableCheck != null) {
                    // ThreeState is set after CheckState, so it is already on when the check box
                    // shows Indeterminate.
                    if (activeDiffers) {
                        this.portableCheck.CheckState = CheckState.Indeterminate;
                        this.portableCheck.ThreeState = true;
                    } else {
                        this.portableCheck.Checked = active;
                        this.portableCheck.ThreeState = false;
                    }
                }
                if (valueDiffers) {
                    this.screenCombo.Items.Add(Localization.StringTable.Text37());
                    this.screenCombo.SelectedIndex = this.screenCombo.Items.Count - 1;
                } else {
                    this.screenCombo.SelectedIndex = value;
                }
                if (flagDiffers) {
                    this.timeoutCombo.Items.Add(Localization.StringTable.Text37());
                    this.timeoutCombo.SelectedIndex = this.timeoutCombo.Items.Count - 1;
                } else {
                    this.timeoutCombo.SelectedIndex = flag;
                }
                if (this.adminCheck != null) {
                    if (optionDiffers) {
                        this.adminCheck.CheckState = CheckState.Indeterminate;
                        this.adminCheck.ThreeState = true;
                    } else {
                        this.adminCheck.Checked = option;
                        this.adminCheck.ThreeState = false;
                    }
                }
                // Hides the option check when any option text is unknown, so the mixed state
                // cannot be edited there.
                if (!this.allOptionsKnown) {
                    this.adminCheck.Visible = false;
                } else {
                    this.adminCheck.Visible = true;
                }
            } else {
                MessageBox.Show(Localization.StringTable.Text843(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                base.Close();
            }
            this.Run();
            this.FocusActiveControl();
        }
        
        public void WireEvents() {
            this.okButton.Click += new EventHandler(this.OkButtonClick);
            this.cancelButton.Click += new EventHandler(this.CancelButtonClick);
            this.portableCheck.CheckedChanged += new EventHandler(this.PortableCheckChanged);
            this.screenCombo.SelectedIndexChanged += new EventHandler(this.ScreenComboChanged);
            this.timeoutButton.Click += new EventHandler(this.TimeoutButtonClick);
        }

        public void Run() {
            this.ApplyStyle(this);
        }
        
        /// <summary>
        /// Focuses the option check when it is shown and the active check otherwise.
        /// </summary>
        public void FocusActiveControl() {
            if (this.adminCheck.Visible) {
                this.FocusControl(this.adminCheck);
            } else {
                this.FocusControl(this.portableCheck);
            }
        }


    }
}
