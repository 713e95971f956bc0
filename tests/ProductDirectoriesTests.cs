/*
 * Checks how ProductDirectories finds its data folder and builds three subfolders from it. The
 * DataDir value under the product key is tried first, and the WOW6432Node key is used when that
 * value is missing. Each test starts from a registry the constructor empties.
 */
using Xunit;

namespace BreachPasswordTest.Branding.Tests {
    public class ProductDirectoriesTests {
        private readonly ProductDirectories directories = ProductDirectories.Instance;

        public ProductDirectoriesTests() {
            TestRegistry.Clear();
        }

        /// <summary>
        /// Each subfolder is the data dir plus a backslash, the folder name and a trailing
        /// backslash, so C:\Data gives C:\Data\DebugLogs\. The data dir itself comes back without
        /// the trailing backslash.
        /// </summary>
        private void AssertFoldersBelow(string dataDir) {
            Assert.Equal(dataDir, directories.GetDataDir());
            Assert.Equal(dataDir + @"\DebugLogs\", directories.GetDebugLogsDir());
            Assert.Equal(dataDir + @"\Dictionaries\", directories.GetDictionariesDir());
            Assert.Equal(dataDir + @"\General\", directories.GetGeneralDir());
        }

        [Fact]
        public void GivesTheFoldersBelowTheDataDir() {
            TestRegistry.Set(TestRegistry.KeyPath, "DataDir", @"C:\Data");

            AssertFoldersBelow(@"C:\Data");
        }

        [Fact]
        public void NoDataDirGivesNullAndEmptyFolders() {
            // The key exists but holds no DataDir, so the data dir is null and each subfolder is
            // an empty string rather than null.
            TestRegistry.Set(TestRegistry.KeyPath, "Publisher", "Acme");

            Assert.Null(directories.GetDataDir());
            Assert.Equal("", directories.GetDebugLogsDir());
            Assert.Equal("", directories.GetDictionariesDir());
            Assert.Equal("", directories.GetGeneralDir());
        }

        [Fact]
        public void FallsBackToTheWow6432NodeKey() {
            TestRegistry.Set(TestRegistry.Wow64KeyPath, "DataDir", @"D:\Wow");
            AssertFoldersBelow(@"D:\Wow");

            // A first key that exists without DataDir still lets the WOW6432Node value through.
            TestRegistry.Set(TestRegistry.KeyPath, "Publisher", "Acme");
            AssertFoldersBelow(@"D:\Wow");
        }

        [Fact]
        public void PrefersTheFirstKeyWhenBothHoldADataDir() {
            TestRegistry.Set(TestRegistry.KeyPath, "DataDir", @"C:\Data");
            TestRegistry.Set(TestRegistry.Wow64KeyPath, "DataDir", @"D:\Wow");

            Assert.Equal(@"C:\Data", directories.GetDataDir());
        }
    }
}
