namespace App.Dialogs {
    /// <summary>
    /// Short key strings; changing a value breaks lookups of anything already stored under the old
    /// key.
    /// </summary>
    public class SettingKeys {
        // Methods
        public SettingKeys() {
        }

        // Fields
        public const string SettingKeyOne = "lrb";
        public const string SettingKeyTwo = "mcb";
        public const string SettingKeyThree = "aod";
        public const string SettingKeyFour = "aid";
        public const string SettingKeyFive = "bnb";
        public const string SettingKeySix = "pgc";
        public const string SettingKeySeven = "scr";
    }
}
