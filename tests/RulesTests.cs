using System.IO;
using System.Windows.Forms;
using App.Dialogs;
using Localization;
using Xunit;

namespace Tests {
    /// <summary>Joined program values, stored flags and portable paths.</summary>
    public class RulesTests {
        [Fact]
        public void JoinedProgramValueSplitsIntoFileParametersAndFolder() {
            string separator = StringTable.Text246();
            // The two spaces after -x are kept by Parameters but dropped by ParameterList, and the
            // quoted "a b" stays one item.
            string value = "/bin/prog" + separator + "-x  \"a b\" -y" + separator + "/tmp";
            Assert.Equal("/bin/prog", ItemParser.ProgramFile(value, true));
            // Passing false drops the directory and keeps only the file name.
            Assert.Equal("prog", ItemParser.ProgramFile(value, false));
            Assert.Equal("-x  \"a b\" -y", ItemParser.Parameters(value));
            Assert.Equal(new[] { "-x", "\"a b\"", "-y" }, ItemParser.ParameterList(value));
            // A value with no separator has no parameters: an empty string and an empty list, not
            // null.
            Assert.Equal("", ItemParser.Parameters("/bin/prog"));
            Assert.Empty(ItemParser.ParameterList("/bin/prog"));
        }

        [Fact]
        public void StoredFlagsReadAsBooleans() {
            bool flag;
            Assert.True(ItemParser.TryToBool(1, out flag) && flag);
            Assert.True(ItemParser.TryToBool(0, out flag) && !flag);
            Assert.False(ItemParser.TryToBool(2, out flag));
            Assert.True(ItemParser.TryParseBoolean(true, out flag) && flag);
            Assert.True(ItemParser.TryParseBoolean(0, out flag) && !flag);
            Assert.True(ItemParser.TryParseBoolean("True", out flag) && flag);
            Assert.False(ItemParser.TryParseBoolean("yes", out flag));
            Assert.False(ItemParser.TryParseBoolean(null, out flag));
        }

        [Fact]
        public void PortablePathsAreRelativeToTheProgramFolderOnly() {
            string inside = Path.Combine(Application.StartupPath, "docs", "a.txt");
            string portable = FileNames.ToPortablePath(inside);
            // A path inside the startup folder becomes "." plus separator plus the rest, and
            // ToFullPath restores it exactly.
            Assert.Equal("." + Path.DirectorySeparatorChar + Path.Combine("docs", "a.txt"), portable);
            Assert.True(FileNames.IsRelative(portable));
            Assert.Equal(inside, FileNames.ToFullPath(portable));
            // A path outside the program folder is returned unchanged.
            Assert.Equal("/elsewhere/a.txt", FileNames.ToPortablePath("/elsewhere/a.txt"));
            Assert.False(FileNames.IsRelative("http://example.org/"));
            Assert.Equal(1, Catalog.IndexOf("minimized"));
            // An unknown key gives -1.
            Assert.Equal(-1, Catalog.IndexOf("Text170"));
        }
    }
}
