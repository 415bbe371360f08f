using System;
using System.Drawing;
using System.Windows.Forms;
using Localization;

namespace App.Dialogs {
    /// <summary>
    /// The lower section that the item dialogs share: state, screen, position (with its location
    /// grid) and wait-time choices, the portable and admin boxes, OK and Cancel. The dialogs create
    /// the controls in their InitializeComponent; a dialog may leave out the position row or the
    /// two boxes.
    /// </summary>
    public class DialogBase : Form {
        protected internal Label stateLabel;
        protected internal ComboBox stateCombo;
        protected internal Label screenLabel;
        protected internal ComboBox screenCombo;
        protected internal Label positionLabel;
        protected internal ComboBox positionCombo;
        protected internal Button positionButton;
        protected internal Panel positionGrid;
        protected internal PictureBox positionIcon;
        protected internal Label timeoutLabel;
        protected internal ComboBox timeoutCombo;
        protected internal Button timeoutButton;
        protected internal CheckBox portableCheck;
        protected internal CheckBox adminCheck;
        protected internal Button okButton;
        protected internal Button cancelButton;

        /// <summary>The wait time's default: index 2 of LevelCatalog.Levels.</summary>
        internal const int DefaultLevel = 2;
        private SettingKind settingKind;
        private int itemIndex;
        /// <summary>The position's cell in a 3 by 3 grid of the screen, 0 to 8 (sub-item 6).</summary>
        protected internal int PositionLocation;

        public void SetSettingKind(SettingKind kind) {
            settingKind = kind;
        }

        public void SetItemIndex(int index) {
            itemIndex = index;
        }

        public SettingKind GetSettingKind() {
            return settingKind;
        }

        /// <summary>
        /// Fills the choices: Catalog states, ModeNames screens, the default position and the
        /// PositionMode names, and the LevelCatalog wait times.
        /// </summary>
        public void LoadChoices() {
            foreach (Catalog.Item item in Catalog.Items) stateCombo.Items.Add(item.Name);
            stateCombo.SelectedIndex = 0;
            screenCombo.Items.AddRange(ModeNames.Names);
            screenCombo.SelectedIndex = 0;
            if (positionCombo != null) {
                positionCombo.Items.Add(ListFileSettingNames.DefaultKey);
                positionCombo.Items.AddRange(Enum.GetNames(typeof(PositionMode)));
                positionCombo.SelectedIndex = 0;
                positionGrid.Size = new Size(45, 45);
                positionGrid.Visible = false;
                positionGrid.Paint += DrawPositionGrid;
            }
            foreach (LevelCatalog.LevelInfo level in LevelCatalog.Levels) timeoutCombo.Items.Add(level.Label);
            timeoutCombo.SelectedIndex = DefaultLevel;
        }

        public void ApplyStyle(Form form) {
            stateLabel.Text = StringTable.Text235();
            screenLabel.Text = StringTable.Text40();
            if (positionLabel != null) positionLabel.Text = "Position:";
            timeoutLabel.Text = "Wait:";
            if (portableCheck != null) portableCheck.Text = "Portable paths";
            if (adminCheck != null) adminCheck.Text = "Run as administrator";
            okButton.Text = StringTable.Text3();
            cancelButton.Text = StringTable.Text1();
        }

        /// <summary>
        /// Takes the list and, in Edit, loads the selected item's shared values.
        /// </summary>
        public virtual void LoadFromSelectedItem(ListView list) {
            if (settingKind != SettingKind.Edit || list.SelectedItems.Count == 0) return;
            ListViewItem item = list.SelectedItems[0];
            SelectIndex(stateCombo, item.SubItems[3].Tag);
            SelectIndex(screenCombo, item.SubItems[4].Tag);
            PositionLocation = Convert.ToInt32(item.SubItems[6].Tag);
            SelectIndex(positionCombo, item.SubItems[5].Tag);
            SelectIndex(timeoutCombo, item.SubItems[7].Tag);
            if (portableCheck != null) portableCheck.Checked = FileNames.IsRelative(item.SubItems[1].Text);
        }

        private static void SelectIndex(ComboBox combo, object tag) {
            int index = Convert.ToInt32(tag);
            if (combo != null && index >= 0 && index < combo.Items.Count) combo.SelectedIndex = index;
        }

        /// <summary>
        /// Places the OK and Cancel row under the given control and fits the dialog to it.
        /// </summary>
        public void PlaceButtonsBelow(Control above) {
            okButton.Top = above.Bottom + 20;
            cancelButton.Top = okButton.Top;
            ClientSize = new Size(ClientSize.Width, okButton.Bottom + 12);
        }

        /// <summary>
        /// Checks the shared fields: each choice present must be made.
        /// </summary>
        public bool ValidateChoices() {
            return stateCombo.SelectedIndex > -1 && screenCombo.SelectedIndex > -1 && timeoutCombo.SelectedIndex > -1
                && (positionCombo == null || positionCombo.SelectedIndex > -1);
        }

        public virtual bool ValidateInput() {
            return ValidateChoices();
        }

        public void FocusControl(Control control) {
            control.Focus();
            ActiveControl = control;
        }

        public void OkButtonClick(object sender, EventArgs e) {
            if (ValidateInput()) {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        public void CancelButtonClick(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// A box that showed the mixed state of a bulk edit leaves it once the user changes it.
        /// </summary>
        public void PortableCheckChanged(object sender, EventArgs e) {
            if (portableCheck.CheckState != CheckState.Indeterminate) portableCheck.ThreeState = false;
        }

        public void AdminCheckChanged(object sender, EventArgs e) {
            if (adminCheck.CheckState != CheckState.Indeterminate) adminCheck.ThreeState = false;
        }

        /// <summary>
        /// The location grid shows while a position other than the default is chosen.
        /// </summary>
        public void PositionComboChanged(object sender, EventArgs e) {
            positionGrid.Visible = positionCombo.SelectedIndex > 0;
        }

        /// <summary>
        /// A screen other than the default moves the window there; the grid is drawn anew for it.
        /// </summary>
        public void ScreenComboChanged(object sender, EventArgs e) {
            if (positionGrid != null) positionGrid.Invalidate();
        }

        /// <summary>
        /// The position button moves the location to the grid's next cell.
        /// </summary>
        public void PositionButtonClick(object sender, EventArgs e) {
            PositionLocation = (PositionLocation + 1) % 9;
            positionGrid.Invalidate();
        }

        /// <summary>
        /// The button beside the wait time sets it back to the default.
        /// </summary>
        public void TimeoutButtonClick(object sender, EventArgs e) {
            timeoutCombo.SelectedIndex = DefaultLevel;
        }

        private void DrawPositionGrid(object sender, PaintEventArgs e) {
            int cell = positionGrid.ClientSize.Width / 3;
            for (int i = 0; i < 9; i++) {
                Rectangle rect = new Rectangle(i % 3 * cell, i / 3 * cell, cell - 2, cell - 2);
                if (i == PositionLocation) e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
                else e.Graphics.DrawRectangle(SystemPens.ControlDark, rect);
            }
        }
    }
}
