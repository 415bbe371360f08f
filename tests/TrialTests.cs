using System;
using System.IO;
using System.Windows.Forms;
using App.Dialogs;
using Localization;
using Xunit;
using static Tests.Helpers;

namespace Tests {
    /// <summary>The trial: days used, tiers, the clock check and a stored licence.</summary>
    public class TrialTests : IDisposable {
        /// <summary>
        /// Both the constructor and Dispose reset the trial, so no test depends on another's
        /// marker.
        /// </summary>
        public TrialTests() {
            FreshTrial();
        }

        /// <summary>Leaves the next test on a fresh trial.</summary>
        public void Dispose() {
            FreshTrial();
        }

        static void WriteMarker(int daysUsed) {
            Directory.CreateDirectory(Path.GetDirectoryName(Marker));
            // The marker holds the encrypted date 7 - daysUsed days from today, e.g. 3 days used
            // stores today + 4.
            File.WriteAllText(Marker, new StringCipher(0).Encrypt(DateTime.Today.AddDays(7 - daysUsed).ToString(StringTable.Text148())));
            File.SetLastWriteTime(Marker, DateTime.Now.AddDays(-400));
        }

        [Fact]
        public void FreshTrialStartsAtTierZeroAndWritesItsMarker() {
            TrialLicense license = new TrialLicense(false);
            Assert.Equal(0, license.GetTierLevel());
            Assert.True(File.Exists(Marker));
            Assert.Equal(ItemKind.Trial, license.EvaluateLicense());
        }

        [Fact]
        public void TiersFollowTheDaysUsedAndTheClockGoingBackForcesTheLast() {
            // Pairs of days used and expected tier: 0 up to 2 days, 1 from 3, 2 from 7, 3 from 21.
            foreach (int[] daysAndTier in new[] { new[] { 2, 0 }, new[] { 3, 1 }, new[] { 6, 1 }, new[] { 7, 2 }, new[] { 20, 2 }, new[] { 21, 3 } }) {
                WriteMarker(daysAndTier[0]);
                // Resetting the stored value to 0 keeps each case from carrying over the previous
                // one.
                RegistryHelper.WriteRegistryValue(StringTable.Text26(), StringTable.Text67(), 0);
                Assert.Equal(daysAndTier[1], new TrialLicense(false).GetTierLevel());
            }
            // Days used fall from 21 to 1 with no reset, which reads as the clock going back: the
            // last tier and a stored 99.
            WriteMarker(1);
            Assert.Equal(3, new TrialLicense(false).GetTierLevel());
            Assert.Equal(99, RegistryHelper.ReadRegistryValue(StringTable.Text26(), StringTable.Text67(), 0));
        }

        [Fact]
        public void BadStoredLicenceIsInvalid() {
            string file = Path.Combine(Directory.GetParent(Application.CommonAppDataPath).FullName, StringTable.Text134());
            // These lines are not a valid licence, and finally removes the file so later tests see
            // no stored licence.
            File.WriteAllLines(file, new[] { "00ff", "someone" });
            try {
                Assert.Equal(ItemKind.Invalid, new TrialLicense(false).EvaluateLicense());
            } finally {
                File.Delete(file);
            }
        }

        [Fact]
        public void ListWindowTitleGetsTheTrialSuffixFromTierOne() {
            string folder = Folder("suffix");
            // Four days used is tier 1.
            WriteMarker(4);
            string title = RunList(WriteList(folder + "/suffix.ifol", 1, ""), typeof(TrialTests), nameof(Title));
            Assert.StartsWith("suffix" + StringTable.Text180() + "U", title);
        }

        static string Title(FileListForm form) {
            string title = form.Text;
            form.Close();
            return title;
        }
    }
}
