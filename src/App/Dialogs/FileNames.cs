using System.IO;
using System.Windows.Forms;

namespace App.Dialogs {
    /// <summary>
    /// Portable paths: a path inside the program's folder may be stored relative to it, starting
    /// with "." and the path separator, so a list moves with the program.
    /// </summary>
    internal static class FileNames {
        private static string folder;

        private static string Marker {
            get { return "." + Path.DirectorySeparatorChar; }
        }

        private static string Folder {
            get {
                if (folder == null) Initialize();
                return folder;
            }
        }

        public static void Initialize() {
            folder = Application.StartupPath.TrimEnd(Path.DirectorySeparatorChar);
        }

        public static bool IsRelative(string path) {
            return path != null && path.StartsWith(Marker);
        }

        public static string ToFullPath(string path) {
            return IsRelative(path) ? Folder + path.Substring(1) : path;
        }

        /// <summary>
        /// A path outside the program's folder has no portable form and is returned unchanged.
        /// </summary>
        public static string ToPortablePath(string path) {
            return path != null && path.StartsWith(Folder + Path.DirectorySeparatorChar) ? "." + path.Substring(Folder.Length) : path;
        }
    }
}
