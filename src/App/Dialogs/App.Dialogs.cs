/*
 * Shared constants and enums for the dialogs: file extensions and type names for two list formats
 * and a script type, setting section and key names, registry value names and key paths, opener
 * type labels and title suffixes, plus a COM shortcut interface. The structs hold only const
 * members, so code reads them through the type name and never needs an instance. Several constants
 * share one string, and they stay distinct only by the section they are read from.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace App.Dialogs {
    public struct FileTypeConstants {
        public const string ScriptListExtension = ".ifos";

        public const string ScriptListFileType = "IFOSFile";

        public const string ScriptListDescription = "Instant File Opener Script List File";

        public const string ListExtension = ".ifol";

        public const string ListFileType = "IFOLFile";

        public const string ListDescription = "Instant File Opener List File";

        public const string VbsExtension = ".vbs";

        public const string VbsTypeName = "VBScript";

        public const string VbsDisplayName = "VBScript";
    }

    /// <summary>
    /// GeneralVersion and IfolVersion are both "Version", ListCount and ItemCount are both "Count",
    /// and WindowState and ItemState are both "State". Editing one member of a pair does not change
    /// the other.
    /// </summary>
    public struct ListFileSettingNames {
        public const string IfolFileKey = "IfolFile";

        public const string GeneralSection = "General";

        public const string GeneralVersion = "Version";

        public const string ListCount = "Count";

        public const string OptionsSection = "Options";

        public const string OpenAtSystemStartup = "OpenAtSystemStartup";

        public const string ListType = "ListType";

        public const string IfolVersion = "Version";

        public const string BrowserSection = "Browser";

        public const string IfolOptionsSection = "IfolOptions";

        public const string ItemCount = "Count";

        public const string OverrideState = "OverrideState";

        public const string OverrideScreen = "OverrideScreen";

        public const string ShowPath = "ShowPath";

        public const string CloseAfterOpening = "CloseAfterOpening";

        public const string TopMost = "TopMost";

        public const string SizeSection = "Size";

        public const string WidthKey = "Width";

        public const string HeightKey = "Height";

        public const string WindowState = "State";

        public const string ItemsSection = "Items";

        public const string ItemKey = "Item";

        public const string LocationKey = "Location";

        public const string TypeKey = "Type";

        public const string ItemState = "State";

        public const string Screen = "Screen";

        public const string Position = "Position";

        public const string PositionLoc = "PositionLoc";

        public const string Timeout = "Timeout";

        public const string DefaultKey = "Default";
    }

    public interface IOpenTarget {
        void Run();
    }

    public struct OpenerTypeNames {
        public const string InternetName = "internet";

        public const string FolderName = "folder";

        public const string ProgramName = "program";

        public const string AdminProgramName = "program (admin)";
    }

    /// <summary>
    /// Each suffix begins with an apostrophe rather than a space.
    /// </summary>
    public struct ListTitleSuffixes {
        public const string MenuSuffix = "' menu";

        public const string AutoSuffix = "' auto";
    }

    public enum OnOffMode {
        Off = 0,
        On = 1
    }

    /// <summary>
    /// If an entry is created without setting its fields, the two strings are null and the numbers
    /// are 0.
    /// </summary>
    public struct FileEntry {
        public string Path;

        public string Label;

        public int Left;

        public int Top;

        public int Width;

        public int Height;

        public int State;
    }

    public enum OpenOption {
        Standard = 0,
        Minimized = 1,
        Maximized = 2,
        Hidden = 3,
        Fixed = 4,
        Resizable = 5,
        Floating = 6,
        Pinned = 7
    }

    public struct RegistrySettingNames {
        public const string useDefaultBrowser = "useDefaultBrowser";

        public const string specificBrowser = "specificBrowser";

        public const string defaultState = "defaultState";

        public const string defaultScreen = "defaultScreen";

        public const string defaultPortable = "defaultPortable";

        public const string keepRecent = "keepRecent";

        public const string promptOnRemove = "promptOnRemove";

        public const string listType = "listType";

        public const string nextUpdateCheck = "nextUpdateCheck";

        public const string addProgramShown = "addProgramShown";

        /// <summary>
        /// The four paths below repeat this root as literal text rather than building on it, so a
        /// change to the root must also be made in each of them. The backslashes are escaped, so
        /// each path holds single separators.
        /// </summary>
        public const string AppRegistryRoot = "Software\\Instant File Opener";

        public const string OptionsRegistryPath = "Software\\Instant File Opener\\Options";

        public const string OtherRegistryPath = "Software\\Instant File Opener\\Other";

        public const string RecentRegistryPath = "Software\\Instant File Opener\\Recent";

        public const string HintsRegistryPath = "Software\\Instant File Opener\\Hints";

        public const string lastSavedFileType = "lastSavedFileType";

        public const string recent = "recent";
    }

    public enum SettingKind {
        Unknown = 0,
        Start = 1,
        Stop = 2,
        Pause = 3,
        Resume = 4,
        Error = 5,
        Warning = 6,
        Info = 7,
        Debug = 8,
        Trace = 9,
        Add = 10,
        Edit = 11,
        BulkEdit = 12
    }

    public enum ItemKind {
        Files = 0,
        Folders = 1,
        Programs = 2,
        Internet = 3,
        Trial = 4,
        Invalid = 5,
        Revoked = 6,
        Licensed = 7,
        // No licence restriction: the list window compares with this.
        None = Licensed
    }

    /// <summary>
    /// Numbering starts at 1, so default(PositionMode), as in an unset field, is 0 and matches no
    /// named member.
    /// </summary>
    public enum PositionMode {
        Single = 1,
        Multiple = 2
    }

    /// <summary>
    /// ComImport with TypeIdentifier marks this as an embedded interop type, which the runtime
    /// matches to the COM interface by its GUID rather than by its name. The DispId values select
    /// the members when they are called through IDispatch, so they must stay as they are.
    /// </summary>
    [ComImport]
    [DefaultMember("FullName")]
    [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [TypeIdentifier]
    public interface IShortcut {
        [DispId(1005)]
        string Path {
            // The string crosses as a BSTR in both directions.
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1006)]
        int WindowStyle {
            get;
            [param: In]
            set;
        }

        [DispId(2001)]
        void Execute();
    }
}
