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
            this.stateLabel.Size = new Size(93, 23);
            this.stateLabel.TabIndex = 0;
            this.stateLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.stateCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.stateCombo.FormattingEnabled = true;
            this.stateCombo.Location = new Point(107, 20);
            this.stateCombo.Size = new Size(85, 23);
            this.stateCombo.TabIndex = 1;
            this.screenLabel.Location = new Point(8, 58);
            this.screenLabel.Name = Localization.StringTable.Text232();
            this.screenLabel.Size = new Size(93, 23);
            this.screenLabel.TabIndex = 2;
            this.screenLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.screenCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.screenCombo.FormattingEnabled = true;
            this.screenCombo.Location = new Point(107, 58);
            this.screenCombo.Name = Localization.StringTable.Text233();
            this.screenCombo.Size = new Size(85, 23);
            this.screenCombo.TabIndex = 3;
            this.timeoutLabel.Location = new Point(8, 96);
            this.timeoutLabel.Name = Localization.StringTable.Text796();
            this.timeoutLabel.Size = new Size(93, 23);
            this.timeoutLabel.TabIndex = 4;
            this.timeoutLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.timeoutButton.Image = ImageResources.GetBitmap4();
            this.timeoutCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.timeoutCombo.FormattingEnabled = true;
            this.timeoutCombo.Location = new Point(107, 96);
            this.timeoutCombo.Name = Localization.StringTable.Text797();
            this.timeoutCombo.Size = new Size(85, 23);
            this.timeoutCombo.TabIndex = 5;
            this.timeoutButton.Location = new Point(207, 95);
            this.timeoutButton.Name = Localization.StringTable.Text798();
            this.timeoutButton.Size = new Size(25, 25);
            this.timeoutButton.TabIndex = 6;
            this.timeoutButton.UseVisualStyleBackColor = true;
            this.portableCheck.CheckAlign = ContentAlignment.MiddleRight;
            this.portableCheck.Location = new Point(8, 134);
            this.portableCheck.Name = Localization.StringTable.Text363();
            this.portableCheck.Size = new Size(115, 23);
            this.portableCheck.TabIndex = 7;
            this.portableCheck.UseVisualStyleBackColor = true;
            this.adminCheck.CheckAlign = ContentAlignment.MiddleRight;
            this.adminCheck.Location = new Point(8, 167);
            this.adminCheck.Name = Localization.StringTable.Text816();
            this.adminCheck.Size = new Size(115, 23);
            this.adminCheck.TabIndex = 8;
            this.adminCheck.UseVisualStyleBackColor = true;
            this.okButton.Location = new Point(32, 210);
            this.okButton.Name = Localization.StringTable.Text2();
            this.okButton.Size = new Size(75, 27);
            this.okButton.TabIndex = 100;
            this.okButton.UseVisualStyleBackColor = true;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(117, 210);
            this.cancelButton.Name = Localization.StringTable.Text0();
            this.cancelButton.Size = new Size(75, 27);
            this.cancelButton.TabIndex = 101;
            this.cancelButton.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.cancelButton;
            base.ClientSize = new Size(203, 249);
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
            int state;
            bool portable;
            int screen;
            int timeout;
            bool admin = false;
            bool stateDiffers = false;
            bool portableDiffers = false;
            bool screenDiffers = false;
            bool timeoutDiffers = false;
            bool adminDiffers = false;
            // State, screen and timeout come from sub-item tags, read as integers and used directly
            // as combo indexes.
            state = Convert.ToInt32(this.listView.SelectedItems[0].SubItems[3].Tag);
            screen = Convert.ToInt32(this.listView.SelectedItems[0].SubItems[4].Tag);
            timeout = Convert.ToInt32(this.listView.SelectedItems[0].SubItems[7].Tag);
            portable = FileNames.IsRelative(this.listView.SelectedItems[0].SubItems[1].Text);
            admin = this.listView.SelectedItems[0].SubItems[2].Text.Equals(Localization.StringTable.Text49());
            this.allOptionsKnown = true;
            if (this.listView.SelectedItems.Count > 1) {
                for (int i = 1; i < this.listView.SelectedItems.Count; i++) {
                    if (!(Convert.ToInt32(this.listView.SelectedItems[i].SubItems[3].Tag) == state)) {
                        stateDiffers = true;
                    }
                    if (!(Convert.ToInt32(this.listView.SelectedItems[i].SubItems[4].Tag) == screen)) {
                        screenDiffers = true;
                    }
                    if (!(Convert.ToInt32(this.listView.SelectedItems[i].SubItems[7].Tag) == timeout)) {
                        timeoutDiffers = true;
                    }
                    if (!(FileNames.IsRelative(this.listView.SelectedItems[i].SubItems[1].Text) == portable)) {
                        portableDiffers = true;
                    }
                    // A difference counts only when an entry shows the opposite known text; an
                    // unknown text instead clears allOptionsKnown below.
                    if ((admin && this.listView.SelectedItems[i].SubItems[2].Text.Equals(Localization.StringTable.Text177())) || (!admin && this.listView.SelectedItems[i].SubItems[2].Text.Equals(Localization.StringTable.Text49()))) {
                        adminDiffers = true;
                    }
                    if (!this.listView.SelectedItems[i].SubItems[2].Text.Equals(Localization.StringTable.Text177()) && !this.listView.SelectedItems[i].SubItems[2].Text.Equals(Localization.StringTable.Text49())) {
                        this.allOptionsKnown = false;
                    }
                }
                // For a mixed field, an extra item is appended and selected, so the real choices
                // keep their indexes.
                if (stateDiffers) {
                    this.stateCombo.Items.Add(Localization.StringTable.Text37());
                    this.stateCombo.SelectedIndex = this.stateCombo.Items.Count - 1;
                } else {
                    this.stateCombo.SelectedIndex = state;
                }
                if (this.portableCheck != null) {
                    // ThreeState is set after CheckState, so it is already on when the check box
                    // shows Indeterminate.
                    if (portableDiffers) {
                        this.portableCheck.CheckState = CheckState.Indeterminate;
                        this.portableCheck.ThreeState = true;
                    } else {
                        this.portableCheck.Checked = portable;
                        this.portableCheck.ThreeState = false;
                    }
                }
                if (screenDiffers) {
                    this.screenCombo.Items.Add(Localization.StringTable.Text37());
                    this.screenCombo.SelectedIndex = this.screenCombo.Items.Count - 1;
                } else {
                    this.screenCombo.SelectedIndex = screen;
                }
                if (timeoutDiffers) {
                    this.timeoutCombo.Items.Add(Localization.StringTable.Text37());
                    this.timeoutCombo.SelectedIndex = this.timeoutCombo.Items.Count - 1;
                } else {
                    this.timeoutCombo.SelectedIndex = timeout;
                }
                if (this.adminCheck != null) {
                    if (adminDiffers) {
                        this.adminCheck.CheckState = CheckState.Indeterminate;
                        this.adminCheck.ThreeState = true;
                    } else {
                        this.adminCheck.Checked = admin;
                        this.adminCheck.ThreeState = false;
                    }
                }
                // Hides the admin check when any type text is unknown, so the mixed state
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
        /// Focuses the admin check when it is shown and the portable check otherwise.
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
