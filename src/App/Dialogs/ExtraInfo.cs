using System.IO;
using System.Windows.Forms;

namespace App.Dialogs {
    /// <summary>
    /// Opens a list at login: a value under the user's Run key, named by the list's full path,
    /// that starts this program on the list.
    /// </summary>
    internal class ExtraInfo {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private string command;

        public void Reset() {
            command = null;
        }

        public void Load(string listPath) {
            command = RegistryHelper.ReadRegistryValue(RunKey, Path.GetFullPath(listPath), null) as string;
        }

        public void Enable(string listPath) {
            string path = Path.GetFullPath(listPath);
            string value = "\"" + Application.ExecutablePath + "\" \"" + path + "\"";
            if (value != command) RegistryHelper.WriteRegistryValue(RunKey, path, value);
            command = value;
        }

        public void Disable(string listPath) {
            if (command != null) RegistryHelper.DeleteRegistryValue(RunKey, Path.GetFullPath(listPath));
            command = null;
        }
    }

    /// <summary>
    /// The options screen belongs to the list editor, which is not part of this program; the list
    /// window only constructs it at load, and it shows nothing.
    /// </summary>
    internal class OptionsDialog : Form {
        public OptionsDialog(bool showDialog, bool saveSettings) {
        }
    }
}
