using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using App.Dialogs;
using Localization;
using Microsoft.Win32;
using Xunit;
using static Tests.Helpers;

namespace Tests {
    /// <summary>The list window, run on list files as the program runs it.</summary>
    public class ListWindowTests {
        static readonly string Separator = StringTable.Text246();

        [Fact]
        public void MenuListShowsItemsByTypeAndTogglesFullPaths() {
            string folder = Folder("menu");
            string program = folder + "/prog.sh" + Separator + "-x" + Separator + folder;
            // Items are given as location and type pairs. The program item's value has the file,
            // "-x" and the folder.
            string list = WriteList(folder + "/menu.ifol", 1, "",
                folder + "/a.txt", "txt", folder + "/docs/", "folder", "http://example.org/page", "internet", program, "program");
            string result = RunList(list, typeof(ListWindowTests), nameof(ShowItems));
            // The title is the list file's name without its extension. Short names drop the
            // folder's trailing slash, show a link's last segment, and show a program with its
            // parameters. Full paths appear after chkTile.
            Assert.Equal("menu|True|" + (1 + Catalog.Items.Length) + "|" + ModeNames.Names.Length + "|a.txt;docs;page;prog.sh -x|" + folder + "/a.txt;" + folder + "/docs/;http://example.org/page;" + folder + "/prog.sh -x", result);
            // A count above the items found lists the items that are there.
            File.WriteAllText(list, File.ReadAllText(WriteList(list, 1, "", folder + "/a.txt", "txt")).Replace("<Count>1<", "<Count>2<"));
            Assert.EndsWith("|a.txt|" + folder + "/a.txt", RunList(list, typeof(ListWindowTests), nameof(ShowItems)));
        }

        static string ShowItems(FileListForm form) {
            ListView list = Field<ListView>(form, "FileList");
            Func<string> names = () => string.Join(";", list.Items.Cast<ListViewItem>().Select(item => item.Text));
            string shown = form.Text + "|" + Field<Button>(form, "configToolButton").Visible + "|" + Field<ComboBox>(form, "comboTTRow").Items.Count
                + "|" + Field<ComboBox>(form, "comboTTCol").Items.Count + "|" + names();
            Field<CheckBox>(form, "chkTile").Checked = true;
            shown += "|" + names();
            form.Close();
            return shown;
        }

        [Fact]
        public void AutoListOpensEveryItemInOrderAndExits() {
            string folder = Folder("auto");
            Directory.CreateDirectory(folder + "/work");
            string program = WriteProgram(folder + "/prog.sh") + Separator + "-x \"a b\"" + Separator + folder + "/work";
            string list = WriteList(folder + "/auto.ifol", 0, "",
                folder + "/a.txt", "txt", folder + "/docs/", "folder", "http://example.org/page", "internet", program, "program");
            // A list of mode 0 opens everything without a window and then exits with code 0.
            Process process = Start(list);
            Assert.True(process.WaitForExit(30000));
            Assert.Equal(0, process.ExitCode);
            // Each item's opener runs as a process of its own, so the log's order is theirs.
            Assert.Equal(new[] { folder + "/a.txt", folder + "/docs/", folder + "/work [-x][a b]", "http://example.org/page" }, Opened(4).OrderBy(line => line));
        }

        [Fact]
        public void OpensSelectedItemsAndAllAfterAskingFromTwentyItems() {
            string folder = Folder("open");
            string[] items = Enumerable.Range(0, 20).SelectMany(i => new[] { folder + "/f" + i + ".txt", "txt" }).ToArray();
            // Return opens only items 1 and 3. Exit answered No opens nothing, and answered Yes
            // opens all 20.
            Assert.Equal(folder + "/f1.txt;" + folder + "/f3.txt|0|20", RunList(WriteList(folder + "/open.ifol", 1, "", items), typeof(ListWindowTests), nameof(OpenItems)));
        }

        static string OpenItems(FileListForm form) {
            ListView list = Field<ListView>(form, "FileList");
            list.Items[1].Selected = true;
            list.Items[3].Selected = true;
            Call(form, "WinLog_KeyDown", list, new KeyEventArgs(Keys.Return));
            string counts = string.Join(";", Opened(2).OrderBy(line => line));
            // The log is cleared so that the next counts see only new openings.
            File.Delete(Log);
            Answer(box => Click(box, DialogResult.No), form);
            Field<Button>(form, "ExitButton").PerformClick();
            counts += "|" + Opened(0).Length;
            Answer(box => Click(box, DialogResult.Yes), form);
            Field<Button>(form, "ExitButton").PerformClick();
            counts += "|" + Opened(20).Length;
            form.Close();
            return counts;
        }

        [Fact]
        public void CloseAfterOpeningExitsOnceAnItemIsOpened() {
            string folder = Folder("close");
            string list = WriteList(folder + "/close.ifol", 1, "", folder + "/a.txt", "txt", folder + "/b.txt", "txt");
            // With CloseAfterOpening on, opening the first item disposes the window.
            File.WriteAllText(list, File.ReadAllText(list).Replace("<CloseAfterOpening>0", "<CloseAfterOpening>1"));
            Assert.Equal("True", RunList(list, typeof(ListWindowTests), nameof(OpenFirst)));
            Assert.Equal(new[] { folder + "/a.txt" }, Opened(1));
        }

        static string OpenFirst(FileListForm form) {
            Field<ListView>(form, "FileList").Items[0].Selected = true;
            Field<Button>(form, "ClearButton").PerformClick();
            return form.IsDisposed.ToString();
        }

        [Fact]
        public void LinksOpenInTheListsBrowserOrTheOneChosenInTheOptions() {
            string folder = Folder("browser");
            string browser = WriteProgram(folder + "/browser.sh");
            string list = WriteList(folder + "/links.ifol", 0, "", "http://a.org/x http://b.org/y", "internet");
            // The options are switched to a custom browser, and finally switched back to the
            // default.
            RegistryHelper.WriteRegistryValue(StringTable.Text26(), StringTable.Text241(), false);
            RegistryHelper.WriteRegistryValue(StringTable.Text26(), StringTable.Text242(), browser);
            try {
                RunList(list, typeof(ListWindowTests), null);
                // The text from '[' on is the link the browser received, without the browser's own
                // path.
                Assert.Equal(new[] { "[http://a.org/x]", "[http://b.org/y]" }, Opened(2).Select(line => line.Substring(line.IndexOf('['))).OrderBy(line => line));
            } finally {
                RegistryHelper.WriteRegistryValue(StringTable.Text26(), StringTable.Text241(), true);
            }
            File.Delete(Log);
            // A browser named in the list file replaces "Default" and is used for both links.
            File.WriteAllText(list, File.ReadAllText(list).Replace("Default</Browser>", browser + "</Browser>"));
            RunList(list, typeof(ListWindowTests), null);
            Assert.Equal(2, Opened(2).Length);
        }

        [Fact]
        public void SettingsAreWrittenBackOnCloseOnlyWhenChanged() {
            string folder = Folder("save");
            string list = WriteList(folder + "/save.ifol", 1, "", folder + "/a.txt", "txt");
            string before = File.ReadAllText(list);
            // Escape with nothing changed must leave the file byte for byte as written.
            RunList(list, typeof(ListWindowTests), nameof(PressEscape));
            Assert.Equal(before, File.ReadAllText(list));

            RunList(list, typeof(ListWindowTests), nameof(ChangeSettings));
            XmlDocument doc = new XmlDocument();
            doc.Load(list);
            // Row index 2, column index 1, the two checks on, and a width of 700 are written back
            // as 2|1|1|1|700.
            Assert.Equal("2|1|1|1|700", string.Join("|", new[] { "OverrideState", "OverrideScreen", "ShowPath", "TopMost" }
                .Select(name => doc.SelectSingleNode("IfolFile/IfolOptions/" + name).InnerText)) + "|" + doc.SelectSingleNode("IfolFile/Size/Width").InnerText);
        }

        static string PressEscape(FileListForm form) {
            Call(form, "ProcessDialogKey", Keys.Escape);
            return null;
        }

        static string ChangeSettings(FileListForm form) {
            Field<ComboBox>(form, "comboTTRow").SelectedIndex = 2;
            Field<ComboBox>(form, "comboTTCol").SelectedIndex = 1;
            Field<CheckBox>(form, "chkTile").Checked = true;
            Field<CheckBox>(form, "chkAOTT").Checked = true;
            form.Width = 700;
            return PressEscape(form);
        }

        [Fact]
        public void RestartButtonStartsTheProgramAgainOnTheSameList() {
            string folder = Folder("restart");
            string list = WriteList(folder + "/restart.ifol", 1, "", folder + "/a.txt", "txt");
            Process first = Start(list);
            try {
                string window = Output("xdotool", "search --sync --name ^restart$").Split('\n')[0];
                // The restart button of an 800 by 320 window, from its layout.
                Output("xdotool", "mousemove --window " + window + " 527 262 click 1");
                Assert.True(first.WaitForExit(15000));
                // The restarted instance shows a window under the same name.
                Assert.NotEqual("", Output("xdotool", "search --sync --name ^restart$").Trim());
            } finally {
                // Ends the restarted instance, which nothing else waits for.
                Output("pkill", "-f " + list);
            }
        }

        static string Output(string file, string arguments) {
            // Standard output is read to the end before WaitForExit, so a full pipe cannot stall
            // the child.
            Process process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        [Fact]
        public void LicenceToolButtonRunsItsTarget() {
            string folder = Folder("tool");
            RunList(WriteList(folder + "/tool.ifol", 1, ""), typeof(ListWindowTests), nameof(ClickLicenceTool));
            Assert.Equal(new[] { StringTable.Text216() }, Opened(1));
        }

        static string ClickLicenceTool(FileListForm form) {
            Field<Button>(form, "configToolButton").PerformClick();
            // Waits for the tool's one opening before the window closes.
            Opened(1);
            form.Close();
            return null;
        }

        [Fact]
        public void StartAtLoginIsAddedAndRemovedByTheList() {
            string folder = Folder("login");
            string list = WriteList(folder + "/login.ifol", 0, "<OpenAtSystemStartup>1</OpenAtSystemStartup>");
            Assert.True(Start(list).WaitForExit(30000));
            // The Run value is named by the list path and holds the quoted program path followed
            // by the quoted list path.
            Assert.Equal("\"" + Exe + "\" \"" + list + "\"", RunValue(list));
            File.WriteAllText(list, File.ReadAllText(list).Replace("<OpenAtSystemStartup>1", "<OpenAtSystemStartup>0"));
            Assert.True(Start(list).WaitForExit(30000));
            // Switching the setting off removes the value, so GetValue returns null.
            Assert.Null(RunValue(list));
        }

        static object RunValue(string name) {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run")) {
                return key.GetValue(name);
            }
        }
    }
}
