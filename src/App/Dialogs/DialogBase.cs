using System;
using System.Drawing;
using System.Windows.Forms;
using Localization;

namespace App.Dialogs {
    /// <summary>
    /// The lower section that the item dialogs share: state, screen, position (with its location
    /// grid) and wait-time choices, the portable and admin boxes, OK and Cancel. The dialogs create
    /// the controls in their InitializeComponent under three naming schemes; each control is
    /// declared once, and the other names refer to it. A dialog may leave out the position row or
    /// the two boxes.
    /// </summary>
    public class DialogBase : Form {
        protected internal Label CategoryLabel;
        protected internal ComboBox CategoryCombo;
        protected internal Label ValueLabel;
        protected internal ComboBox ValueCombo;
        protected internal Label thirdLabel;
        protected internal ComboBox thirdCombo;
        protected internal Button addButton;
        protected internal Panel separatorPanel;
        protected internal PictureBox warningIcon;
        protected internal Label FlagLabel;
        protected internal ComboBox FlagCombo;
        protected internal Button BrowseIconButton;
        protected internal CheckBox ActiveCheck;
        protected internal CheckBox OptionCheck;
        protected internal Button ApplyButton;
        protected internal Button CloseButton;

        protected internal Label da { get { return CategoryLabel; } set { CategoryLabel = value; } }
        protected internal Label firstLabel { get { return CategoryLabel; } set { CategoryLabel = value; } }
        protected internal ComboBox db { get { return CategoryCombo; } set { CategoryCombo = value; } }
        protected internal ComboBox firstCombo { get { return CategoryCombo; } set { CategoryCombo = value; } }
        protected internal Label dc { get { return ValueLabel; } set { ValueLabel = value; } }
        protected internal Label secondLabel { get { return ValueLabel; } set { ValueLabel = value; } }
        protected internal ComboBox dd { get { return ValueCombo; } set { ValueCombo = value; } }
        protected internal ComboBox secondCombo { get { return ValueCombo; } set { ValueCombo = value; } }
        protected internal Label de { get { return thirdLabel; } set { thirdLabel = value; } }
        protected internal ComboBox df { get { return thirdCombo; } set { thirdCombo = value; } }
        protected internal Button dg { get { return addButton; } set { addButton = value; } }
        protected internal Panel dh { get { return separatorPanel; } set { separatorPanel = value; } }
        protected internal PictureBox dj { get { return warningIcon; } set { warningIcon = value; } }
        protected internal Label dk { get { return FlagLabel; } set { FlagLabel = value; } }
        protected internal Label warningLabel { get { return FlagLabel; } set { FlagLabel = value; } }
        protected internal ComboBox dl { get { return FlagCombo; } set { FlagCombo = value; } }
        protected internal ComboBox fourthCombo { get { return FlagCombo; } set { FlagCombo = value; } }
        protected internal Button dm { get { return BrowseIconButton; } set { BrowseIconButton = value; } }
        protected internal Button removeButton { get { return BrowseIconButton; } set { BrowseIconButton = value; } }
        protected internal CheckBox dn { get { return ActiveCheck; } set { ActiveCheck = value; } }
        protected internal CheckBox dp { get { return OptionCheck; } set { OptionCheck = value; } }
        protected internal Button dq { get { return ApplyButton; } set { ApplyButton = value; } }
        protected internal Button okButton { get { return ApplyButton; } set { ApplyButton = value; } }
        protected internal Button dr { get { return CloseButton; } set { CloseButton = value; } }
        protected internal Button cancelButton { get { return CloseButton; } set { CloseButton = value; } }

        /// <summary>The seventh value's default: index 2 of LevelCatalog.Levels.</summary>
        private const int DefaultLevel = 2;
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

        public SettingKind dz() {
            return settingKind;
        }

        /// <summary>
        /// Fills the choices: Catalog states, ModeNames screens, the default position and the
        /// PositionMode names, and the LevelCatalog wait times.
        /// </summary>
        public void LoadChoices() {
            foreach (Catalog.Item item in Catalog.Items) CategoryCombo.Items.Add(item.Name);
            CategoryCombo.SelectedIndex = 0;
            ValueCombo.Items.AddRange(ModeNames.Names);
            ValueCombo.SelectedIndex = 0;
            if (thirdCombo != null) {
                thirdCombo.Items.Add(ListFileSettingNames.DefaultKey);
                thirdCombo.Items.AddRange(Enum.GetNames(typeof(PositionMode)));
                thirdCombo.SelectedIndex = 0;
                separatorPanel.Size = new Size(45, 45);
                separatorPanel.Visible = false;
                separatorPanel.Paint += DrawPositionGrid;
            }
            foreach (LevelCatalog.LevelInfo level in LevelCatalog.Levels) FlagCombo.Items.Add(level.Label);
            FlagCombo.SelectedIndex = DefaultLevel;
        }

        public void ApplyStyle(Form form) {
            CategoryLabel.Text = StringTable.Text235();
            ValueLabel.Text = StringTable.Text40();
            if (thirdLabel != null) thirdLabel.Text = "Position:";
            FlagLabel.Text = "Wait:";
            if (ActiveCheck != null) ActiveCheck.Text = "Portable paths";
            if (OptionCheck != null) OptionCheck.Text = "Run as administrator";
            ApplyButton.Text = StringTable.Text3();
            CloseButton.Text = StringTable.Text1();
        }

        /// <summary>
        /// Takes the list and, in Edit, loads the selected item's shared values.
        /// </summary>
        public void dy(ListView list) {
            if (settingKind != SettingKind.Edit || list.SelectedItems.Count == 0) return;
            ListViewItem item = list.SelectedItems[0];
            SelectIndex(CategoryCombo, item.SubItems[3].Tag);
            SelectIndex(ValueCombo, item.SubItems[4].Tag);
            PositionLocation = Convert.ToInt32(item.SubItems[6].Tag);
            SelectIndex(thirdCombo, item.SubItems[5].Tag);
            SelectIndex(FlagCombo, item.SubItems[7].Tag);
            if (ActiveCheck != null) ActiveCheck.Checked = FileNames.IsRelative(item.SubItems[1].Text);
        }

        private static void SelectIndex(ComboBox combo, object tag) {
            int index = Convert.ToInt32(tag);
            if (combo != null && index >= 0 && index < combo.Items.Count) combo.SelectedIndex = index;
        }

        public virtual void LoadFromSelectedItem(ListView list) {
            dy(list);
        }

        /// <summary>
        /// Places the OK and Cancel row under the given control and fits the dialog to it.
        /// </summary>
        public void dy(Control above) {
            ApplyButton.Top = above.Bottom + 20;
            CloseButton.Top = ApplyButton.Top;
            ClientSize = new Size(ClientSize.Width, ApplyButton.Bottom + 12);
        }

        /// <summary>
        /// Checks the shared fields: each choice present must be made.
        /// </summary>
        public bool dy() {
            return CategoryCombo.SelectedIndex > -1 && ValueCombo.SelectedIndex > -1 && FlagCombo.SelectedIndex > -1
                && (thirdCombo == null || thirdCombo.SelectedIndex > -1);
        }

        public virtual bool ValidateInput() {
            return dy();
        }

        public void FocusControl(Control control) {
            control.Focus();
            ActiveControl = control;
        }

        public void ApplyButtonClick(object sender, EventArgs e) {
            if (ValidateInput()) {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        public void CloseButtonClick(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// A box that showed the mixed state of a bulk edit leaves it once the user changes it.
        /// </summary>
        public void ActiveCheckChanged(object sender, EventArgs e) {
            if (ActiveCheck.CheckState != CheckState.Indeterminate) ActiveCheck.ThreeState = false;
        }

        public void ea(object sender, EventArgs e) {
            if (OptionCheck.CheckState != CheckState.Indeterminate) OptionCheck.ThreeState = false;
        }

        /// <summary>
        /// The location grid shows while a position other than the default is chosen.
        /// </summary>
        public void dx(object sender, EventArgs e) {
            separatorPanel.Visible = thirdCombo.SelectedIndex > 0;
        }

        /// <summary>
        /// A screen other than the default moves the window there; the grid is drawn anew for it.
        /// </summary>
        public void ValueComboChanged(object sender, EventArgs e) {
            if (separatorPanel != null) separatorPanel.Invalidate();
        }

        /// <summary>
        /// The position button moves the location to the grid's next cell.
        /// </summary>
        public void dy(object sender, EventArgs e) {
            PositionLocation = (PositionLocation + 1) % 9;
            separatorPanel.Invalidate();
        }

        /// <summary>
        /// The button beside the wait time sets it back to the default.
        /// </summary>
        public void BrowseIconClick(object sender, EventArgs e) {
            FlagCombo.SelectedIndex = DefaultLevel;
        }

        private void DrawPositionGrid(object sender, PaintEventArgs e) {
            int cell = separatorPanel.ClientSize.Width / 3;
            for (int i = 0; i < 9; i++) {
                Rectangle rect = new Rectangle(i % 3 * cell, i / 3 * cell, cell - 2, cell - 2);
                if (i == PositionLocation) e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
                else e.Graphics.DrawRectangle(SystemPens.ControlDark, rect);
            }
        }

        public void dy(SettingKind kind) { SetSettingKind(kind); }
        public void dy(int index) { SetItemIndex(index); }
        public void el() { LoadChoices(); }
        public void ed(Form form) { ApplyStyle(form); }
        public void eg(object sender, EventArgs e) { ApplyButtonClick(sender, e); }
        public void ei(object sender, EventArgs e) { CloseButtonClick(sender, e); }
        public void dz(object sender, EventArgs e) { ActiveCheckChanged(sender, e); }
        public void eb(object sender, EventArgs e) { ValueComboChanged(sender, e); }
        public void ed(object sender, EventArgs e) { BrowseIconClick(sender, e); }
    }
}
