using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using App.Dialogs;
using Localization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
    /// <summary>
    /// Shared by the tests: list files, the opener stand-in's log, private members, modal boxes,
    /// and the list window run as the program runs it.
    /// </summary>
    static class Helpers {
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Exe = Path.Combine(Bin, "ListOpener.exe");
        public static readonly string Log = Path.Combine(Path.GetTempPath(), "list-opener-tests", "open.log");

        static Helpers() {
            string stubs = Path.GetFullPath(Path.Combine(Bin, "..", "..", "stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", Log);
            Directory.CreateDirectory(Path.GetDirectoryName(Log));
        }

        /// <summary>
        /// A fresh folder for one test, a fresh log, and a fresh trial: no marker, no day count.
        /// </summary>
        public static string Folder(string name) {
            FreshTrial();
            string folder = Path.Combine(Path.GetTempPath(), "list-opener-tests", name);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            File.Delete(Log);
            return folder;
        }

        public static readonly string Marker = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), StringTable.Text144());

        public static void FreshTrial() {
            if (File.Exists(Marker)) File.SetAttributes(Marker, FileAttributes.Normal);
            File.Delete(Marker);
            RegistryHelper.WriteRegistryValue(StringTable.Text26(), StringTable.Text67(), 0);
        }

        /// <summary>Writes a list file; each item is its location and type.</summary>
        public static string WriteList(string path, int listType, string options, params string[] items) {
            StringBuilder xml = new StringBuilder();
            xml.Append("<IfolFile><General><Version>1.0</Version><Count>" + items.Length / 2 + "</Count></General>");
            xml.Append("<Options>" + options + "<ListType>" + listType + "</ListType><Browser>Default</Browser></Options>");
            xml.Append("<IfolOptions><OverrideState>0</OverrideState><OverrideScreen>0</OverrideScreen><ShowPath>0</ShowPath>");
            xml.Append("<CloseAfterOpening>0</CloseAfterOpening><TopMost>0</TopMost></IfolOptions>");
            xml.Append("<Size><Width>800</Width><Height>320</Height><State>0</State></Size><Items>");
            for (int i = 0; i < items.Length; i += 2) {
                xml.Append("<Item><Location>" + items[i] + "</Location><Type>" + items[i + 1] + "</Type><State>0</State>");
                xml.Append("<Screen>0</Screen><Position>0</Position><PositionLoc>0</PositionLoc><Timeout>2</Timeout></Item>");
            }
            File.WriteAllText(path, xml.Append("</Items></IfolFile>").ToString());
            return path;
        }

        /// <summary>A program that records its working folder and arguments in the opener's log.</summary>
        public static string WriteProgram(string path) {
            File.WriteAllText(path, "#!/bin/sh\n{ printf '%s ' \"$(pwd)\"; for a in \"$@\"; do printf '[%s]' \"$a\"; done; echo; } >> \"$XDG_OPEN_LOG\"\n");
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }

        /// <summary>The opener's log, once it holds the given number of lines.</summary>
        public static string[] Opened(int count) {
            for (int i = 0; i < 100 && (!File.Exists(Log) || File.ReadAllLines(Log).Length < count); i++) System.Threading.Thread.Sleep(50);
            return File.Exists(Log) ? File.ReadAllLines(Log) : new string[0];
        }

        public static T Field<T>(object target, string name) {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args) {
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(target, args);
        }

        /// <summary>
        /// Once a form opens that is neither open now nor one of the given ones, hands it to the
        /// answer (for example, a message box and its button to click).
        /// </summary>
        public static void Answer(Action<Form> answer, params Form[] owners) {
            ArrayList open = new ArrayList(Application.OpenForms);
            open.AddRange(owners);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => {
                foreach (Form form in new ArrayList(Application.OpenForms)) {
                    if (!open.Contains(form) && form.Visible) {
                        timer.Stop();
                        answer(form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        public static void Click(Form box, DialogResult result) {
            foreach (Control control in box.Controls) {
                Button button = control as Button;
                if (button != null && (button.DialogResult == result || button.Text.Replace("&", "") == result.ToString())) {
                    button.PerformClick();
                    return;
                }
            }
            box.Close();
        }

        /// <summary>
        /// Runs the list window on a list as the program does, in a fresh application domain:
        /// closing the window ends the application (Application.Exit), which would stop every
        /// later message loop here. Once shown, the named static method of the given type acts on
        /// it and returns a text. An auto list exits without showing the window and returns null.
        /// </summary>
        public static string RunList(string list, Type type, string act) {
            AppDomain domain = AppDomain.CreateDomain("list", null, AppDomain.CurrentDomain.SetupInformation);
            try {
                domain.SetData("list", list);
                domain.SetData("act", type.AssemblyQualifiedName + "|" + act);
                domain.DoCallBack(RunWindow);
                return (string)domain.GetData("result");
            } finally {
                AppDomain.Unload(domain);
            }
        }

        static void RunWindow() {
            AppDomain domain = AppDomain.CurrentDomain;
            string[] act = ((string)domain.GetData("act")).Split('|');
            FileListForm form = new FileListForm((string)domain.GetData("list"));
            Timer timer = new Timer { Interval = 200 };
            form.Shown += (s, e) => timer.Start();
            timer.Tick += (s, e) => {
                timer.Stop();
                try {
                    domain.SetData("result", Type.GetType(act[0]).GetMethod(act[1], BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, new object[] { form }));
                } catch (Exception ex) {
                    domain.SetData("result", ex.ToString());
                    form.Close();
                }
            };
            Application.Run(form);
        }

        /// <summary>Starts the program as a user does and waits for it to exit.</summary>
        public static Process Start(string list) {
            return Process.Start(new ProcessStartInfo("mono", "\"" + Exe + "\" \"" + list + "\"") { UseShellExecute = false });
        }
    }
}
