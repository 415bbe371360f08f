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
            this.CategoryLabel = new Label();
            this.CategoryCombo = new ComboBox();
            this.ValueLabel = new Label();
            this.ValueCombo = new ComboBox();
            this.FlagLabel = new Label();
            this.FlagCombo = new ComboBox();
            this.BrowseIconButton = new Button();
            this.ActiveCheck = new CheckBox();
            this.OptionCheck = new CheckBox();
            this.ApplyButton = new Button();
            this.CloseButton = new Button();
            this.SuspendLayout();
            this.CategoryLabel.Location = new Point(8, 20);
            this.CategoryLabel.Name = Localization.StringTable.Text234();
            this.CategoryLabel.Size = new Size(0x5d, 0x17);
            this.CategoryLabel.TabIndex = 0;
            this.CategoryLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.CategoryCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CategoryCombo.FormattingEnabled = true;
            this.CategoryCombo.Location = new Point(0x6b, 20);
            this.CategoryCombo.Size = new Size(0x55, 0x17);
            this.CategoryCombo.TabIndex = 1;
            this.ValueLabel.Location = new Point(8, 0x3a);
            this.ValueLabel.Name = Localization.StringTable.Text232();
            this.ValueLabel.Size = new Size(0x5d, 0x17);
            this.ValueLabel.TabIndex = 2;
            this.ValueLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.ValueCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ValueCombo.FormattingEnabled = true;
            this.ValueCombo.Location = new Point(0x6b, 0x3a);
            this.ValueCombo.Name = Localization.StringTable.Text233();
            this.ValueCombo.Size = new Size(0x55, 0x17);
            this.ValueCombo.TabIndex = 3;
            this.FlagLabel.Location = new Point(8, 0x60);
            this.FlagLabel.Name = Localization.StringTable.Text796();
            this.FlagLabel.Size = new Size(0x5d, 0x17);
            this.FlagLabel.TabIndex = 4;
            this.FlagLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.BrowseIconButton.Image = (Image) ImageResources.GetBitmap4();
            this.FlagCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FlagCombo.FormattingEnabled = true;
            this.FlagCombo.Location = new Point(0x6b, 0x60);
            this.FlagCombo.Name = Localization.StringTable.Text797();
            this.FlagCombo.Size = new Size(0x55, 0x17);
            this.FlagCombo.TabIndex = 5;
            this.BrowseIconButton.Location = new Point(0xcf, 0x5f);
            this.BrowseIconButton.Name = Localization.StringTable.Text798();
            this.BrowseIconButton.Size = new Size(0x19, 0x19);
            this.BrowseIconButton.TabIndex = 6;
            this.BrowseIconButton.UseVisualStyleBackColor = true;
            this.ActiveCheck.CheckAlign = ContentAlignment.MiddleRight;
            this.ActiveCheck.Location = new Point(8, 0x86);
            this.ActiveCheck.Name = Localization.StringTable.Text363();
            this.ActiveCheck.Size = new Size(0x73, 0x17);
            this.ActiveCheck.TabIndex = 7;
            this.ActiveCheck.UseVisualStyleBackColor = true;
            this.OptionCheck.CheckAlign = ContentAlignment.MiddleRight;
            this.OptionCheck.Location = new Point(8, 0xa7);
            this.OptionCheck.Name = Localization.StringTable.Text816();
            this.OptionCheck.Size = new Size(0x73, 0x17);
            this.OptionCheck.TabIndex = 8;
            this.OptionCheck.UseVisualStyleBackColor = true;
            this.ApplyButton.Location = new Point(0x20, 210);
            this.ApplyButton.Name = Localization.StringTable.Text2();
            this.ApplyButton.Size = new Size(0x4b, 0x1b);
            this.ApplyButton.TabIndex = 100;
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.CloseButton.DialogResult = DialogResult.Cancel;
            this.CloseButton.Location = new Point(0x75, 210);
            this.CloseButton.Name = Localization.StringTable.Text0();
            this.CloseButton.Size = new Size(0x4b, 0x1b);
            this.CloseButton.TabIndex = 0x65;
            this.CloseButton.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.CloseButton;
            base.ClientSize = new Size(0xcb, 0xf9);
            base.Controls.Add(this.ValueLabel);
            base.Controls.Add(this.ValueCombo);
            base.Controls.Add(this.CategoryLabel);
            base.Controls.Add(this.CategoryCombo);
            base.Controls.Add(this.FlagLabel);
            base.Controls.Add(this.FlagCombo);
            base.Controls.Add(this.ActiveCheck);
            base.Controls.Add(this.OptionCheck);
            base.Controls.Add(this.ApplyButton);
            base.Controls.Add(this.CloseButton);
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
                    this.CategoryCombo.Items.Add(Localization.StringTable.Text37());
                    this.CategoryCombo.SelectedIndex = this.CategoryCombo.Items.Count - 1;
                } else {
                    this.CategoryCombo.SelectedIndex = category;
                }
                if (this.ActiveCheck != null) {
                    // ThreeState is set after CheckState, so it is already on when the check box
                    // shows Indeterminate.
                    if (activeDiffers) {
                        this.ActiveCheck.CheckState = CheckState.Indeterminate;
                        this.ActiveCheck.ThreeState = true;
                    } else {
                        this.ActiveCheck.Checked = active;
                        this.ActiveCheck.ThreeState = false;
                    }
                }
                if (valueDiffers) {
                    this.ValueCombo.Items.Add(Localization.StringTable.Text37());
                    this.ValueCombo.SelectedIndex = this.ValueCombo.Items.Count - 1;
                } else {
                    this.ValueCombo.SelectedIndex = value;
                }
                if (flagDiffers) {
                    this.FlagCombo.Items.Add(Localization.StringTable.Text37());
                    this.FlagCombo.SelectedIndex = this.FlagCombo.Items.Count - 1;
                } else {
                    this.FlagCombo.SelectedIndex = flag;
                }
                if (this.OptionCheck != null) {
                    if (optionDiffers) {
                        this.OptionCheck.CheckState = CheckState.Indeterminate;
                        this.OptionCheck.ThreeState = true;
                    } else {
                        this.OptionCheck.Checked = option;
                        this.OptionCheck.ThreeState = false;
                    }
                }
                // Hides the option check when any option text is unknown, so the mixed state
                // cannot be edited there.
                if (!this.allOptionsKnown) {
                    this.OptionCheck.Visible = false;
                } else {
                    this.OptionCheck.Visible = true;
                }
            } else {
                MessageBox.Show(Localization.StringTable.Text843(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                base.Close();
            }
            this.Run();
            this.FocusActiveControl();
        }
        
        public void WireEvents() {
            this.ApplyButton.Click += new EventHandler(this.ApplyButtonClick);
            this.CloseButton.Click += new EventHandler(this.CloseButtonClick);
            this.ActiveCheck.CheckedChanged += new EventHandler(this.ActiveCheckChanged);
            this.ValueCombo.SelectedIndexChanged += new EventHandler(this.ValueComboChanged);
            this.BrowseIconButton.Click += new EventHandler(this.BrowseIconClick);
        }

        public void Run() {
            this.ApplyStyle(this);
        }
        
        /// <summary>
        /// Focuses the option check when it is shown and the active check otherwise.
        /// </summary>
        public void FocusActiveControl() {
            if (this.OptionCheck.Visible) {
                this.FocusControl(this.OptionCheck);
            } else {
                this.FocusControl(this.ActiveCheck);
            }
        }


    }
}
