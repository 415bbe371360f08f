/*
 * Edits one setting made of a program file path, an ordered list of parameters and a working
 * folder, plus an admin flag. In Edit mode LoadFromSelectedItem passes the list row's text to
 * LoadValue, which splits it into the two path boxes and the parameter list. In Add mode the Load
 * handler opens the file browser at once. BuildValue joins the three parts back into one string.
 * The text boxes hold paths in full form, and the portable checkbox decides at read time whether
 * GetFilePath and GetFolderPath hand them out in portable or full form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Localization;

namespace App.Dialogs
{
    public partial class PathSettingsDialog : DialogBase, IOpenTarget
    {
        /// <summary>
        /// Kind and index are stored before InitializeComponent. LoadChoices and WireEvents come
        /// after it because they reach controls that only exist once InitializeComponent has run.
        /// </summary>
        public PathSettingsDialog(SettingKind _mode, int _handle) {
            #region UI & init
            SetSettingKind(_mode);
            SetItemIndex(_handle);

            // init UI component
            this.InitializeComponent();
            LoadChoices();
            // bind event handler
            WireEvents();
            #endregion
        }

        #region Value accessors

        /// <summary>
        /// Walks the list in display order and puts Text178 between items, so parameters P1, P2, P3
        /// become P1+Text178+P2+Text178+P3. The result is file path, Text246, parameters, Text246,
        /// folder path, which is the layout LoadValue splits.
        /// </summary>
        public string BuildValue() {
            string item = StringTable.Text114();
            string parameters = StringTable.Text114();
            int count = parametersListBox.Items.Count;

            for (int i = 0; i < count; i++)
            {
                item = parametersListBox.Items[i].ToString();

                // A parameter is wrapped only when it contains the Text178 separator and is not
                // already wrapped by Text214 at its first and its last character, the same test
                // that adding a parameter makes.
                bool needsQuotes = item.IndexOf(StringTable.Text178()) > -1
                    && (!item.Substring(0, 1).Equals(StringTable.Text214())
                        || !item.Substring(item.Length - 1, 1).Equals(StringTable.Text214()));
                if (needsQuotes)
                    item = StringTable.Text214() + item + StringTable.Text214();

                // No separator follows the last item, and with zero items the parameter part stays
                // at its starting Text114.
                parameters += (i < count - 1) ? item + StringTable.Text178() : item;
            }

            // Both paths go through the getters, so the saved form follows the portable checkbox
            // rather than what the text boxes show.
            return string.Concat(GetFilePath(), StringTable.Text246(), parameters, StringTable.Text246(), GetFolderPath());
        }

        /// <summary>
        /// Splits on the first and the last Text246, so any Text246 between them is left to the
        /// parameter text and does not move either path. With fewer than two separators the whole
        /// value is treated as a bare file path.
        /// </summary>
        public void LoadValue(string value) {
            string separator = StringTable.Text246();
            int first = value.IndexOf(separator);
            int last = value.LastIndexOf(separator);

            if (first > -1 && last > first)
            {
                SetFilePath(value.Substring(0, first));
                SetFolderPath(value.Substring(last + separator.Length));
                // The parameters come from the whole value and are appended to the existing items.
                // Unlike the else branch, this branch does not clear the list first.
                parametersListBox.Items.AddRange(ItemParser.ParameterList(value));
            }
            else
            {
                filePathTextBox.Text = value;
                folderPathTextBox.Text = null;
                // With no separator pair, the folder box and the parameter list are emptied, so
                // earlier content does not survive.
                parametersListBox.Items.Clear();
            }
        }

        public string GetFilePath() {
            string path = filePathTextBox.Text;
            // When the portable box is checked, the path is stored in its portable form. Otherwise
            // a portable path is turned back into its full form, so the stored form always follows
            // the checkbox and not the text box.
            if (portableCheck.Checked)
            {
                if (!FileNames.IsRelative(path))
                    path = FileNames.ToPortablePath(path);
            }
            else if (FileNames.IsRelative(path))
            {
                path = FileNames.ToFullPath(path);
            }
            return path;
        }

        /// <summary>
        /// The box always shows the full form. GetFilePath converts back to portable form only when
        /// it is read.
        /// </summary>
        public void SetFilePath(string path) {
            filePathTextBox.Text = FileNames.IsRelative(path) ? FileNames.ToFullPath(path) : path;
        }

        /// <summary>
        /// Same checkbox-driven conversion as GetFilePath, applied to the folder box.
        /// </summary>
        public string GetFolderPath() {
            string path = folderPathTextBox.Text;
            if (portableCheck.Checked)
            {
                if (!FileNames.IsRelative(path))
                    path = FileNames.ToPortablePath(path);
            }
            else if (FileNames.IsRelative(path))
            {
                path = FileNames.ToFullPath(path);
            }
            return path;
        }

        /// <summary>
        /// Like SetFilePath, this stores the full form so the folder browser and the display never
        /// see a portable path.
        /// </summary>
        public void SetFolderPath(string path) {
            folderPathTextBox.Text = FileNames.IsRelative(path) ? FileNames.ToFullPath(path) : path;
        }

        public bool GetFlag() {
            return adminCheck.Checked;
        }

        public void SetFlag(bool value) {
            adminCheck.Checked = value;
        }

        #endregion
        
        #region Form event handlers

        /// <summary>
        /// In Add mode the file browser opens before the dialog is shown. If no file is picked, the
        /// text stays null or Text114 and the dialog closes. Otherwise focus moves to OK so the
        /// user can confirm at once.
        /// </summary>
        private void PathSettingsDialog_Load(object sender, System.EventArgs e) {
            parametersLabel.Text = StringTable.Text820();
            if (GetSettingKind() == SettingKind.Add)
            {
                this.Text = StringTable.Text821();
                browseFileButton.PerformClick();

                if(filePathTextBox.Text != null && filePathTextBox.Text != StringTable.Text114())
                {
                    okButton.Focus();
                    this.ActiveControl = okButton;
                }
                else
                {
                    this.Close();
                }
            }
            else
            {
                this.Text = StringTable.Text822();
            }

            // Styling and restacking happen in both modes, after the title is set.
            Run();
            PositionControls();
        }

        /// <summary>
        /// The grid may change with the position choice, so the combo handler runs first and the
        /// rows below are restacked afterwards.
        /// </summary>
        public void OnPositionChanged(object sender, System.EventArgs e) { PositionComboChanged(sender, e); PositionControls(); }
        
        /// <summary>
        /// Keeps the text before the last Text133. If the value has no Text133, the folder box is
        /// left unchanged.
        /// </summary>
        private void SetFolderFromFilePath(string value) {
            int last = value.LastIndexOf(StringTable.Text133());
            if (last > -1)
                folderPathTextBox.Text = value.Substring(0, last);
        }        

        private void addParameterButton_Click(object sender, System.EventArgs e) {

            string text = null;

            // InputBox fills text through ref. A cancel, a null or Text114 adds nothing.
            if (InputBox.Show(this, StringTable.Text823(), StringTable.Text824(), ref text) == DialogResult.OK)
            {
                if (text != null && text != StringTable.Text114())
                {
                    // This test checks single Text214 characters at each end, as BuildValue does.
                    if (text.IndexOf(StringTable.Text178()) > -1 && (text.Substring(0, 1) != StringTable.Text214() || text.Substring(text.Length - 1, 1) != StringTable.Text214()))
                        text = StringTable.Text214() + text + StringTable.Text214();
                                        
                    parametersListBox.Items.Add(text);
                }
            }
        }        

        /// <summary>
        /// Removes the lowest selected item until no selection remains, so index ends at the
        /// position of the last removal. For example, with A,B,C,D and B and D selected, B goes
        /// (index 1), then D at index 2, leaving A,C. Index 2 is now past the end, so the last item
        /// C is selected.
        /// </summary>
        private void removeParameterButton_Click(object sender, System.EventArgs e) {

            int index = -1;

            if (parametersListBox.SelectedItems.Count > 0)
            {
                while (parametersListBox.SelectedItems.Count > 0)
                {
                    index = parametersListBox.SelectedIndex;
                    parametersListBox.Items.RemoveAt(index);
                }

                // Reselecting keeps a selection in place for repeated removes. An empty list gets
                // no selection.
                if (parametersListBox.Items.Count > 0)
                {
                    if (index >= 0 && index < parametersListBox.Items.Count)
                    {
                        parametersListBox.SetSelected(index, true);
                    }
                    else
                    {
                        parametersListBox.SetSelected(parametersListBox.Items.Count - 1, true);
                    }
                }

            }
            else
            {
                // With nothing selected, only an information message is shown.
                System.Windows.Forms.MessageBox.Show(StringTable.Text504(), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }

        private void browseFolderButton_Click(object sender, System.EventArgs e) {

            FolderBrowserDialog dlg = new FolderBrowserDialog();

            dlg.ShowNewFolderButton = false;

            if (folderPathTextBox.Text != null && folderPathTextBox.Text.Length > 0)
            {
                // The browser is seeded with the full form of the current folder. An empty box
                // leaves its default start.
                if (FileNames.IsRelative(folderPathTextBox.Text))
                    dlg.SelectedPath = FileNames.ToFullPath(folderPathTextBox.Text);
                else
                    dlg.SelectedPath = folderPathTextBox.Text;
            }

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen path is stored as returned, so it is full until GetFolderPath
                // converts it.
                folderPathTextBox.Text = dlg.SelectedPath;
            }
            dlg.Dispose();
        }

        private void browseFileButton_Click(object sender, System.EventArgs e) {

            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Multiselect = false;
            dlg.Filter = StringTable.Text825();
            dlg.Title = this.Text;

            int index;

            // The current path is split at its last Text133 into start directory and file name. A
            // separator at position 0 or none at all keeps the dialog defaults, because the test
            // is index > 0.
            if (filePathTextBox.Text != null && filePathTextBox.Text.Length > 0)
            {
                index = filePathTextBox.Text.LastIndexOf(StringTable.Text133());
                if (index > 0)
                {
                    if (FileNames.IsRelative(filePathTextBox.Text))
                        dlg.InitialDirectory = FileNames.ToFullPath(filePathTextBox.Text.Substring(0, index));
                    else
                        dlg.InitialDirectory = filePathTextBox.Text.Substring(0, index);
                    dlg.FileName = filePathTextBox.Text.Substring(index + 1);
                }
            }

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Picking a file also replaces the folder with that file's directory, overwriting
                // any folder set earlier.
                filePathTextBox.Text = dlg.FileName;
                SetFolderFromFilePath(filePathTextBox.Text);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Each selected item moves one place down by inserting a copy two places below, selecting
        /// it and removing the original. With A,B,C and B selected: insert at 3 gives A,B,C,B, then
        /// removing index 1 gives A,C,B. The loop runs from the bottom up so a moved item is not
        /// met again, and starts at Count-2, so a selected last item stays put.
        /// </summary>
        private void moveDownButton_Click(object sender, System.EventArgs e) {

            System.Windows.Forms.ListBox.SelectedIndexCollection selectedIndices = parametersListBox.SelectedIndices;

            if (selectedIndices.Count > 0)
            {
                for (int i = parametersListBox.Items.Count - 2; i >= 0; i--)
                {
                    if (selectedIndices.Contains(i))
                    {
                        parametersListBox.Items.Insert(i + 2, parametersListBox.Items[i]);
                        parametersListBox.SetSelected(i + 2, true);
                        parametersListBox.Items.RemoveAt(i);
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringTable.Text505(), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Mirror of moving down. A copy goes in at i-1 and the original, now pushed to i+1, is
        /// removed. With A,B,C and B selected: B,A,B,C becomes B,A,C. The loop starts at 1, so a
        /// selected first item stays put.
        /// </summary>
        private void moveUpButton_Click(object sender, System.EventArgs e) {

            System.Windows.Forms.ListBox.SelectedIndexCollection selectedIndices = parametersListBox.SelectedIndices;

            if (selectedIndices.Count > 0)
            {
                for (int i = 1; i < parametersListBox.Items.Count; i++)
                {
                    if (selectedIndices.Contains(i))
                    {
                        parametersListBox.Items.Insert(i - 1, parametersListBox.Items[i]);
                        parametersListBox.SetSelected(i - 1, true);
                        parametersListBox.Items.RemoveAt(i + 1);
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(StringTable.Text506(), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

        }

        #endregion

        /// <summary>
        /// Edit mode reads the selected row: sub item 1 holds the combined value and sub item 2 is
        /// compared with Text49 to tick admin. This needs a selected row with at least three sub
        /// items. A non-match leaves admin as it was rather than clearing it.
        /// </summary>
        public override void LoadFromSelectedItem(System.Windows.Forms.ListView lv) {
            base.LoadFromSelectedItem(lv);

            if (GetSettingKind() == SettingKind.Edit)
            {
                LoadValue(lv.SelectedItems[0].SubItems[1].Text);

                if (lv.SelectedItems[0].SubItems[2].Text.Equals(StringTable.Text49()))
                    this.adminCheck.Checked = true;
            }
        }

        /// <summary>
        /// Handlers not attached in InitializeComponent are added here. Calling this a second time
        /// would attach each one twice.
        /// </summary>
        public void WireEvents() {
            okButton.Click += this.OkButtonClick;
            cancelButton.Click += this.CancelButtonClick;
            adminCheck.CheckedChanged += this.AdminCheckChanged;
            portableCheck.CheckedChanged += this.PortableCheckChanged;
            screenCombo.SelectedIndexChanged += this.ScreenComboChanged;
            positionCombo.SelectedIndexChanged += this.OnPositionChanged;
            positionButton.Click += this.PositionButtonClick;
            timeoutButton.Click += this.TimeoutButtonClick;
        }

        public void Run() {
            ApplyStyle(this);        
        }

        /// <summary>
        /// Rows below the position combo are restacked because the grid may be hidden or resized.
        /// The timeout combo sits 15 pixels under the grid when it is visible, otherwise 15 pixels
        /// under the position combo, and the portable and admin boxes follow at 15 and 10 pixel gaps.
        /// </summary>
        public void PositionControls() {
            // layout
            if (positionGrid.Visible)
                timeoutCombo.Top = positionGrid.Top + positionGrid.Height + 15;
            else
                timeoutCombo.Top = positionCombo.Top + positionCombo.Height + 15;
            // The label shares the combo's top, and the 25-pixel button sits one pixel higher, as
            // in the designer layout (318 against 319).
            timeoutLabel.Top = timeoutCombo.Top;
            timeoutButton.Top = timeoutCombo.Top - 1;

            portableCheck.Top = timeoutCombo.Top + timeoutCombo.Height + 15;
            adminCheck.Top = portableCheck.Top + portableCheck.Height + 10;

            PlaceButtonsBelow(adminCheck);          
        }
    }
}
