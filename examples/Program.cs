using System;
using System.Windows.Forms;
using App.Dialogs;
using Localization;

namespace Example {
    /// <summary>
    /// Hosts the four item dialogs as a list editor would: a list of items, each dialog opened on
    /// it in turn, and what each returned printed.
    /// </summary>
    static class Program {
        /// <summary>
        /// Columns 3 to 7 hold their value in Tag, not Text. The dialogs read them from there: the
        /// 2 in column 7 shows up as timeout index 2, and a differing Tag in column 3 makes the
        /// state mixed.
        /// </summary>
        static void Add(ListView items, string location, string type) {
            ListViewItem item = items.Items.Add((items.Items.Count + 1).ToString());
            item.SubItems.Add(location);
            item.SubItems.Add(type);
            for (int i = 3; i < 8; i++) item.SubItems.Add(new ListViewItem.ListViewSubItem { Tag = i == 7 ? 2 : 0 });
        }

        static void Print(string name, DialogResult result, DialogBase dialog, string value) {
            // positionCombo is null on dialogs that have no position setting, so position and
            // PositionLocation are printed only when it exists.
            Console.WriteLine(name + ": " + result + " " + value + " | " + dialog.stateCombo.SelectedItem + ", " + dialog.screenCombo.SelectedItem
                + (dialog.positionCombo != null ? ", " + dialog.positionCombo.SelectedItem + " " + dialog.PositionLocation : "") + ", " + dialog.timeoutCombo.SelectedItem);
        }

        /// <summary>
        /// WinForms dialogs and the common file dialogs they open need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            string separator = StringTable.Text246();
            ListView items = new ListView { View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill, HideSelection = false };
            // Eight columns so that subitems 0 to 7 exist for every row.
            for (int i = 0; i < 8; i++) items.Columns.Add(i.ToString());
            Add(items, "/usr/bin/env" + separator + "-i \"GREETING=hello there\"" + separator + "/tmp", OpenerTypeNames.ProgramName);
            Add(items, "http://example.org/a%20b https://example.com", OpenerTypeNames.InternetName);
            Add(items, "/etc/hostname", "txt");
            Form host = new Form { Text = "Example", Width = 700, Height = 200 };
            host.Controls.Add(items);
            host.Show();

            // Index -1 with Add: no row is being edited, so nothing selected is read back.
            PathSettingsDialog add = new PathSettingsDialog(SettingKind.Add, -1);
            add.LoadFromSelectedItem(items);
            Print("Add program", add.ShowDialog(host), add, add.BuildValue());

            // Edit loads from the selected row, so the selection must be set before
            // LoadFromSelectedItem.
            items.Items[0].Selected = true;
            PathSettingsDialog edit = new PathSettingsDialog(SettingKind.Edit, 0);
            edit.LoadFromSelectedItem(items);
            Print("Edit program", edit.ShowDialog(host), edit, edit.BuildValue() + " admin " + edit.GetFlag());

            // Cleared so that only row 1 is selected when the link dialog loads.
            items.SelectedItems.Clear();
            items.Items[1].Selected = true;
            LinkListDialog links = new LinkListDialog(SettingKind.Edit, 1);
            links.SetEditedText(items.Items[1].SubItems[1].Text);
            links.LoadFromSelectedItem(items);
            Print("Edit links", links.ShowDialog(host), links, links.GetEditedText());

            foreach (ListViewItem item in items.Items) item.Selected = true;
            BulkEditForm bulk = new BulkEditForm(items, 0);
            Print("Bulk edit", bulk.ShowDialog(host), bulk, "portable " + bulk.portableCheck.CheckState + " admin " + bulk.adminCheck.CheckState);

            // The last arguments are the defaults when the value is absent: true for the
            // default-browser flag, empty for the custom path.
            Console.WriteLine("Browser: " + new SourcePickerForm().ShowDialog(host) + " default "
                + RegistryHelper.ReadRegistryValue(StringTable.Text26(), StringTable.Text241(), true) + " custom "
                + RegistryHelper.ReadRegistryValue(StringTable.Text26(), StringTable.Text242(), StringTable.Text114()));
        }
    }
}
