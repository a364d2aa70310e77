/*
 * Tests SettingsWPFTool and IniFile against the shipped data: values read from the setting.ini
 * created from the shipped template, a save and reread round trip, reading a file with a missing
 * grid column while the INI lock is held, marker type lists per cross-section, and INI writes that
 * keep other keys and sections. Each test works in its own fresh copy of the data, so writes never
 * reach another test.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using WPC.Common;
using Xunit;

namespace WPC.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// %public%\WPC with setting.ini created from WISetting.ini, as the main window does on first start.
        /// </summary>
        private static string ShippedWpcFolder()
        {
            // CopyPublic returns a new folder on each call; paths are built with backslashes, the
            // way the program builds them.
            string sWpc = TestData.CopyPublic() + "\\WPC";
            // File.Copy without overwrite fails if setting.ini already exists, so the shipped data
            // carries only the WISetting.ini template.
            File.Copy(sWpc + "\\Data\\WISetting.ini", sWpc + "\\Data\\setting.ini");
            return sWpc;
        }

        [Fact]
        public void SavedSettingsAreReadBack()
        {
            string sWpc = ShippedWpcFolder();
            // 49 is the grid's column count, the number of column entries read into
            // DataGridViewDisplayIndex.
            var settings = new SettingsWPFTool(49, sWpc);
            Assert.Equal(Color.FromArgb(0, 84, 147), settings.CIColor);
            Assert.True(settings.Einheitmm);
            Assert.Equal("1030100000 Sleeve 3/5", settings.DefaultMarkerTyp1_50Wire);
            Assert.Equal(49, settings.DataGridViewDisplayIndex.Count);
            // The IPs are kept as zero-padded dotted strings.
            Assert.Equal("172.016.025.001", settings.USBServer_IPs[1]);

            settings.DefaultMarkerTyp1_50Wire = "1030200000 Sleeve 3/5 P";
            settings.Einheitmm = false;
            settings.PrintToolPath = "/opt/print/tool";
            // Swaps the display positions of columns 0 and 5.
            settings.DataGridViewDisplayIndex[0] = 5;
            settings.DataGridViewDisplayIndex[5] = 0;
            settings.SaveSettings();
            // Edits the file directly after the save; the reread shows IP2 as index 1 of
            // USBServer_IPs, so the list is read from the INI when the object is built.
            new IniFile(sWpc + "\\Data\\setting.ini").IniWriteValue("USB", "IP2", "127.0.0.1");

            var reread = new SettingsWPFTool(49, sWpc);
            Assert.Equal("1030200000 Sleeve 3/5 P", reread.DefaultMarkerTyp1_50Wire);
            Assert.False(reread.Einheitmm);
            Assert.Equal("/opt/print/tool", reread.PrintToolPath);
            Assert.Equal(5, reread.DataGridViewDisplayIndex[0]);
            Assert.Equal(0, reread.DataGridViewDisplayIndex[5]);
            // Values this test never set survive the save unchanged.
            Assert.Equal(Color.FromArgb(90, 140, 190), reread.CIColor1);
            Assert.Equal("5000", reread.PortNummer);
            Assert.Equal(new[] { "192.168.025.001", "127.0.0.1", "010.000.025.001" }, reread.USBServer_IPs);
            // The logo path must name a loadable image, otherwise the Bitmap constructor throws.
            new Bitmap(reread.logoFileName).Dispose();

            // a grid column entry missing (a file from a smaller grid) while another thread holds
            // the INI lock past the wait: the rest is read all the same
            string sIni = sWpc + "\\Data\\setting.ini";
            // Drops every line starting with "col49", the entry for the last of the 49 columns.
            File.WriteAllLines(sIni, File.ReadAllLines(sIni).Where(s => !s.StartsWith("col49")));
            // The holder takes the static INI mutex for 1.5 s; the 200 ms sleep lets it take the
            // lock before the constructor starts waiting on it.
            var holder = new Thread(() => { Settings._IniReadWriteMutex.WaitOne(); Thread.Sleep(1500); Settings._IniReadWriteMutex.ReleaseMutex(); });
            holder.Start();
            Thread.Sleep(200);
            var older = new SettingsWPFTool(49, sWpc);
            holder.Join();
            // The list has 48 entries, one per entry in the file, not the 49 asked for.
            Assert.Equal(48, older.DataGridViewDisplayIndex.Count);
            Assert.Equal("1030200000 Sleeve 3/5 P", older.DefaultMarkerTyp1_50Wire);
        }

        [Fact]
        public void MarkerTypesPerCrossSection()
        {
            var settings = new SettingsWPFTool(49, ShippedWpcFolder());
            // The types for a cross-section come back in the order of the shipped data.
            Assert.Equal(new[] { "1020100000 Sleeve 2/4", "1020200000 Sleeve 2/4 P", "1020300000 Tube 2/4 endless" },
                settings.MarkerTypList(WireVariants.Wire0_50));
            Assert.Equal("1060100000 Sleeve 9/14", settings.MarkerTypList(WireVariants.Wire50_0)[0]);
            foreach (WireVariants wire in System.Enum.GetValues(typeof(WireVariants)))
                Assert.Equal(3, settings.MarkerTypList(wire).Count);
            // 18 different types across all variants.
            Assert.Equal(18, settings.MarkerTypDistinctList().Count);
        }

        [Fact]
        public void HasProjectFieldByCutArticleNumber()
        {
            var list = new SettingsWPFTool(49, ShippedWpcFolder()).MarkerTypVariantsList;
            // The lookup is by the 10-character article number: the "Sleeve 2/4 P" type has a
            // project field, the plain sleeve and an empty string do not.
            Assert.True(list.HasProjectField("1020200000 Sleeve 2/4 P".Substring(0, 10)));
            Assert.False(list.HasProjectField("1020100000"));
            Assert.False(list.HasProjectField(""));
        }

        [Fact]
        public void IniWriteKeepsOtherKeysAndSections()
        {
            string sFile = Path.Combine(TestData.CopyPublic(), "t.ini");
            var ini = new IniFile(sFile);
            // Reading from a file that does not exist yet gives "" and does not throw.
            Assert.Equal("", ini.IniReadValue("A", "x"));
            // Mixed spacing around '=': "y = 2" is found under "y", and the B key is looked up
            // with the trailing space it has in the file.
            File.WriteAllLines(sFile, new[] { "[A]", "x=1", "y = 2", "", "[B]", "logoFileName =a.png" });
            // Three writes: one replaces an existing key, one adds a key to an existing section
            // and one adds a whole new section.
            ini.IniWriteValue("A", "x", "3");
            ini.IniWriteValue("A", "z", "4");
            ini.IniWriteValue("C", "w", "5");
            Assert.Equal("3", ini.IniReadValue("A", "x"));
            Assert.Equal("2", ini.IniReadValue("A", "y"));
            Assert.Equal("4", ini.IniReadValue("A", "z"));
            Assert.Equal("a.png", ini.IniReadValue("B", "logoFileName "));
            Assert.Equal("5", ini.IniReadValue("C", "w"));
            // A key that is missing from an existing section reads as "".
            Assert.Equal("", ini.IniReadValue("B", "z"));
        }
    }
}
