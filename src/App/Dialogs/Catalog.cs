using System;
using System.Diagnostics;

namespace App.Dialogs {
    /// <summary>
    /// The window states an item opens in; an item stores the index or the name.
    /// </summary>
    internal static class Catalog {
        public class Item {
            public readonly string Name;
            public readonly ProcessWindowStyle Style;
            /// <summary>The ShowWindow command for a window handle.</summary>
            public readonly int ShowCommand;

            public Item(ProcessWindowStyle style, int showCommand) {
                Name = style.ToString();
                Style = style;
                ShowCommand = showCommand;
            }
        }

        public static readonly Item[] Items = {
            new Item(ProcessWindowStyle.Normal, 1),
            new Item(ProcessWindowStyle.Minimized, 6),
            new Item(ProcessWindowStyle.Maximized, 3)
        };

        public static int IndexOf(string name) {
            for (int i = 0; i < Items.Length; i++) {
                if (Items[i].Name.Equals(name, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }
    }

    /// <summary>
    /// The screens an item opens on: index 0 keeps the one the program chooses, index n is screen n.
    /// </summary>
    internal static class ModeNames {
        public static readonly string[] Names = BuildNames();

        private static string[] BuildNames() {
            string[] names = new string[System.Windows.Forms.Screen.AllScreens.Length + 1];
            names[0] = ListFileSettingNames.DefaultKey;
            for (int i = 1; i < names.Length; i++) names[i] = i.ToString();
            return names;
        }
    }
}
