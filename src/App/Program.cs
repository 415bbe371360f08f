using System;
using System.Windows.Forms;

namespace App.Dialogs {
    static class Program {
        /// <summary>
        /// Opens the list file named by the first argument.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FileListForm(args.Length > 0 ? args[0] : string.Empty));
        }
    }
}
