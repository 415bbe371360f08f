using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Dialogs;
using Localization;
using Xunit;
using static Tests.Helpers;

namespace Tests {
    /// <summary>The four item dialogs, hosted as a caller hosts them, with a list of items.</summary>
    public class DialogTests {
        /// <summary>
        /// The same program-value separator the dialogs split on.
        /// </summary>
        static readonly string Separator = StringTable.Text246();

        /// <summary>A shown list of items: location, type, state, screen and portable or not.</summary>
        static ListView Items(params string[] locationsAndTypes) {
            ListView list = new ListView();
            for (int i = 0; i < locationsAndTypes.Length; i += 2) {
                ListViewItem item = new ListViewItem((i / 2 + 1).ToString());
                item.SubItems.Add(locationsAndTypes[i]);
                item.SubItems.Add(locationsAndTypes[i + 1]);
                // Tags as Program sets them: column 3 is the state and column 7 the timeout index,
                // here 0 and 2.
                for (int j = 3; j < 8; j++) item.SubItems.Add(new ListViewItem.ListViewSubItem { Tag = j == 7 ? 2 : 0 });
                list.Items.Add(item);
            }
            // The list is shown on a form so that its selection is live and FindForm can act as
            // the owner of the boxes the dialogs raise.
            Form host = new Form();
            host.Controls.Add(list);
            host.Show();
            return list;
        }

        [Fact]
        public void PathSettingsAddOpensTheFileBrowserAndClosesWhenNothingIsPicked() {
            PathSettingsDialog dialog = new PathSettingsDialog(SettingKind.Add, 0);
            // Add opens the file browser as soon as it is shown. Closing the browser with nothing
            // picked cancels and hides the whole dialog.
            Answer(browser => browser.Close(), dialog);
            Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
            Assert.False(dialog.Visible);
            Assert.Equal("", Field<TextBox>(dialog, "filePathTextBox").Text);
        }

        [Fact]
        public void PathSettingsEditsParametersAndJoinsThemWithFileAndFolder() {
            string value = "/bin/prog" + Separator + "-x \"a b\"" + Separator + "/tmp";
            ListView list = Items(value, OpenerTypeNames.AdminProgramName);
            list.Items[0].Selected = true;
            PathSettingsDialog dialog = new PathSettingsDialog(SettingKind.Edit, 0);
            dialog.LoadFromSelectedItem(list);
            dialog.Show();
            ListBox parameters = Field<ListBox>(dialog, "parametersListBox");
            // Parameters split on spaces except inside quotes, and the quotes are kept.
            Assert.Equal(new object[] { "-x", "\"a b\"" }, parameters.Items.Cast<object>());
            Assert.True(dialog.GetFlag());
            Assert.Equal(value, dialog.BuildValue());

            // "c d" is typed unquoted and comes back quoted because it contains a space.
            Answer(box => { box.Controls.OfType<TextBox>().First().Text = "c d"; Click(box, DialogResult.OK); }, dialog, list.FindForm());
            Field<Button>(dialog, "addParameterButton").PerformClick();
            // The new parameter is added at the end, index 2. Moving it up gives -x, "c d", "a b".
            // Moving index 0 down then gives "c d", -x, "a b", and removing index 2 leaves "c d"
            // -x.
            parameters.SetSelected(2, true);
            Field<Button>(dialog, "moveUpButton").PerformClick();
            Assert.Equal(new object[] { "-x", "\"c d\"", "\"a b\"" }, parameters.Items.Cast<object>());
            parameters.ClearSelected();
            parameters.SetSelected(0, true);
            Field<Button>(dialog, "moveDownButton").PerformClick();
            parameters.ClearSelected();
            parameters.SetSelected(2, true);
            Field<Button>(dialog, "removeParameterButton").PerformClick();
            Assert.Equal("/bin/prog" + Separator + "\"c d\" -x" + Separator + "/tmp", dialog.BuildValue());
            dialog.Close();
        }

        [Fact]
        public void PathSettingsPortableBoxStoresPathsInsideTheProgramFolderRelatively() {
            string file = Path.Combine(Application.StartupPath, "prog");
            PathSettingsDialog dialog = new PathSettingsDialog(SettingKind.Edit, 0);
            // ToPortablePath and LoadValue round-trip to the full path. Checking portable makes
            // BuildValue write "./prog" again.
            dialog.LoadValue(FileNames.ToPortablePath(file) + Separator + Separator + "/tmp");
            Assert.Equal(file, dialog.GetFilePath());
            dialog.portableCheck.Checked = true;
            Assert.Equal("." + Path.DirectorySeparatorChar + "prog" + Separator + Separator + "/tmp", dialog.BuildValue());
        }

        [Fact]
        public void LinkListWarnsOnEmptyAndReturnsPrefixedEscapedLinks() {
            LinkListDialog dialog = new LinkListDialog(SettingKind.Add, 0);
            dialog.Show();
            // With no links, OK raises a warning (answered here) and the dialog stays open.
            Answer(box => Click(box, DialogResult.OK), dialog);
            dialog.okButton.PerformClick();
            Assert.True(dialog.Visible);

            Field<TextBox>(dialog, "linksTextBox").Text = "example.org/a b" + Environment.NewLine + Environment.NewLine + "https://secure.org" + Environment.NewLine + "http://";
            dialog.okButton.PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            string links = dialog.GetEditedText();
            Assert.Equal("http://example.org/a%20b https://secure.org http://http://", links);

            LinkListDialog edit = new LinkListDialog(SettingKind.Edit, 0);
            edit.SetEditedText(links);
            edit.Show();
            // Edit splits the stored value on spaces, one link per line.
            Assert.Equal(links.Split(' '), Field<TextBox>(edit, "linksTextBox").Lines);
            edit.Close();
        }

        [Fact]
        public void BulkEditShowsSharedValuesAndMixedStates() {
            string portable = "." + Path.DirectorySeparatorChar + "a";
            // Two of the three share a portable location and one is an administrator program, so
            // both checks are mixed. State 1 against 0 makes the state read Text37.
            ListView list = Items(portable, OpenerTypeNames.ProgramName, "/b", OpenerTypeNames.AdminProgramName, portable, OpenerTypeNames.ProgramName);
            list.Items[1].SubItems[3].Tag = 1;
            foreach (ListViewItem item in list.Items) item.Selected = true;
            BulkEditForm dialog = new BulkEditForm(list, 0);
            dialog.Show();
            Assert.Equal(StringTable.Text37(), dialog.stateCombo.SelectedItem);
            Assert.Equal(0, dialog.screenCombo.SelectedIndex);
            Assert.Equal(2, dialog.timeoutCombo.SelectedIndex);
            Assert.Equal(CheckState.Indeterminate, dialog.portableCheck.CheckState);
            Assert.Equal(CheckState.Indeterminate, dialog.adminCheck.CheckState);
            Assert.True(dialog.adminCheck.Visible);
            dialog.Close();

            // One item that is not a program hides the administrator box.
            list.Items[2].SubItems[2].Text = "txt";
            dialog = new BulkEditForm(list, 0);
            dialog.Show();
            Assert.False(dialog.adminCheck.Visible);
            dialog.Close();

            list.Items[0].Selected = false;
            list.Items[1].Selected = false;
            dialog = new BulkEditForm(list, 0);
            Answer(box => Click(box, DialogResult.OK), dialog, list.FindForm());
            dialog.ShowDialog();
            Assert.True(dialog.IsDisposed || !dialog.Visible);
        }

        [Fact]
        public void SourcePickerStoresTheBrowserAndShowsItAgain() {
            try {
                SourcePickerForm picker = new SourcePickerForm();
                picker.Show();
                Field<RadioButton>(picker, "customRadio").Checked = true;
                // An empty custom path warns and keeps the picker open.
                Field<TextBox>(picker, "pathTextBox").Text = "";
                Answer(box => Click(box, DialogResult.OK), picker);
                Field<Button>(picker, "okButton").PerformClick();
                Assert.True(picker.Visible);
                Field<TextBox>(picker, "pathTextBox").Text = "/usr/bin/browser";
                Field<Button>(picker, "okButton").PerformClick();
                Assert.False(picker.Visible);
                Assert.Equal("/usr/bin/browser", ItemParser.DefaultBrowser());

                SourcePickerForm again = new SourcePickerForm();
                again.Show();
                Assert.True(Field<RadioButton>(again, "customRadio").Checked);
                Assert.Equal("/usr/bin/browser", Field<TextBox>(again, "pathTextBox").Text);
                again.Close();
            } finally {
                // Restores the default-browser flag so that other tests and runs open links as
                // before.
                RegistryHelper.WriteRegistryValue(StringTable.Text26(), StringTable.Text241(), true);
            }
        }
    }
}
