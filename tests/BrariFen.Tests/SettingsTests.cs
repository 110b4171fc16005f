/*
 * Checks that settings saved by Global.iniFile_write come back through Global.iniFile_read, and
 * that the read replaces empty or unparseable entries with defaults and writes them back to the
 * file. Both tests change static Global fields and share one ini file, so they sit in the "Global"
 * collection, whose tests xUnit does not run in parallel.
 */
using System;
using System.IO;
using Xunit;

namespace BrariFen.Tests
{
    /// <summary>
    /// BrariFen.ini round trip through Global.iniFile_write / iniFile_read.
    /// </summary>
    [Collection("Global")]
    public class SettingsTests
    {
        /// <summary>
        /// Both tests overwrite this file beside the test binaries.
        /// </summary>
        private static readonly string IniPath = AppDomain.CurrentDomain.BaseDirectory + "/" + Global.APP_NAME + ".ini";

        [Fact]
        public void WrittenSettingsAreReadBackWithForcedBits()
        {
            // The write starts from no existing file.
            File.Delete(IniPath);
            Global.userName = "clerk";
            Global.bMenu = false;
            Global.bMenuIcon = false;
            Global.bMainImage = false;
            Global.bDKQshow = true;
            Global.cMainImage = 1;
            Global.rechargeBillFlag = 2;
            Global.withdrawStatFlag = 0;
            Global.allBillFlag = 0;
            Global.iniFile_write();

            // Changing values after the write makes the assertions prove they came from the file.
            Global.userName = "x";
            Global.bMenuIcon = true;
            Global.bMainImage = true;
            Global.bDKQshow = false;
            Global.cMainImage = 0;
            Global.iniFile_read();

            Assert.Equal("clerk", Global.userName);
            Assert.True(Global.bMenu);            // the menu is always forced on
            Assert.False(Global.bMenuIcon);
            Assert.False(Global.bMainImage);
            Assert.True(Global.bDKQshow);
            Assert.Equal(1, Global.cMainImage);
            // The written 2 comes back with bits 1, 4, 8 and 32 also set by the read.
            Assert.Equal(2 | 1 | 4 | 8 | 32, Global.rechargeBillFlag);
            Assert.Equal(2 + 4 + 16 + 32, Global.withdrawStatFlag);
            Assert.Equal(1 + 4 + 8 + 32 + 512, Global.allBillFlag);
        }

        [Fact]
        public void MissingOrBadValuesFallBackToDefaults()
        {
            // Each entry is empty, forced, non-boolean, out of range or non-numeric.
            File.WriteAllText(IniPath, "[SYSTEM]\nusername=\nmenu=False\nmenuIcon=maybe\nfirstImage=7\nbillSall=abc\n");
            Global.iniFile_read();

            Assert.Equal("admin", Global.userName);
            Assert.True(Global.bMenu);
            Assert.True(Global.bMenuIcon);
            Assert.False(Global.bDKQshow);
            Assert.Equal(0, Global.cMainImage);
            Assert.Equal(1048575, Global.sallBillFlag);
            // The read also saves the defaults it chose back into the file.
            string text = File.ReadAllText(IniPath);
            Assert.Contains("menu=True", text);
            Assert.Contains("firstImage=0", text);
            Assert.Contains("billSall=1048575", text);
        }
    }
}
