/*
 * Runs the EPLAN, E3 and CSV imports of the main window on the files in Samples/ and reads rows
 * back as arrays of strings. Rows.Count - 1 excludes the grid's new-row placeholder. Several tests
 * then mark rule defaults with TestData.MarkDefaults and restart the window, so the changed rules
 * file is read before the second import.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WPC.Tests
{
    /// <summary>
    /// The EPLAN, E3 and CSV imports of the main window over the samples in Samples/, with the
    /// shipped label settings (pattern BMK ":" sub-BMK / target name) and rules file.
    /// </summary>
    public class ImportTests
    {
        /// <summary>
        /// Walks up from the test assembly's folder until it finds a Samples folder that holds the
        /// file. If no folder up to the root has it, GetDirectoryName returns null and Path.Combine
        /// throws.
        /// </summary>
        internal static string Sample(string name)
        {
            string sDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(sDir, "Samples", name)))
                sDir = Path.GetDirectoryName(sDir.TrimEnd(Path.DirectorySeparatorChar));
            return Path.Combine(sDir, "Samples", name);
        }

        private static string[] Row(WPCMainFrm frm, int row)
        {
            // Empty cells come back as null, not "", which the EPLAN label test relies on for
            // column 19.
            return frm.DataView.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString()).ToArray();
        }

        [Fact]
        public void EplanImportBuildsRowsWithLabelsMarkersAndRuleDefaults()
        {
            WPCMainFrm frm = MainWindow.Open();
            // false keeps the imported file; CaeDialogImportsOrClosesTheTool shows that true
            // deletes it after a successful import.
            MainWindow.Call(frm, "ImportEplanFile", Sample("eplan.txt"), false);

            Assert.Equal(4, frm.DataView.Rows.Count - 1);
            Assert.Equal("Schrank \"S1\"", MainWindow.Get<TextBox>(frm, "txtBProjectName").Text);
            string[] r = Row(frm, 0);
            // Column 11 is the source label built from the pattern, BMK "-K1", ":" and sub-BMK
            // "13"; column 19 is built the same way for the target.
            Assert.Equal(new[] { "-K1", "13", "1500", "1", "1.50", "BK", "-K1:13", "-X1", "2", "-X1:2" },
                new[] { r[4], r[5], r[6], r[7], r[8], r[9], r[11], r[16], r[17], r[19] });
            // Column 28 is the AWG size for 1.50 mm²; column 29 is 1500 mm in inches, 1500 / 25.4
            // = 59.055, shown as "59,06".
            Assert.Equal(new[] { "1030100000 Sleeve 3/5", "2", "AWG16", "59,06" }, new[] { r[20], r[22], r[28], r[29] });
            // source AEH_Standard: stripping 10, crimp 8; target Stripping: 10
            Assert.Equal(new[] { "1", "2", "10", "8", "0", "10", "0", "0" }, new[] { r[24], r[25], r[23], r[27], r[47], r[45], r[46], r[48] });
            // ring lug at both ends: the dimension and the stripping length of its parent
            r = Row(frm, 3);
            // For a ring lug, the lug dimension M4 goes into 47 and 48, and the stripping length
            // of its parent, 6, goes into 23 and 45.
            Assert.Equal(new[] { "5", "M4", "6", "M4", "6" }, new[] { r[24], r[47], r[23], r[48], r[45] });
            // lengths given in m, mm, cm and dm
            Assert.Equal(new[] { "1500", "250", "450", "800" }, Enumerable.Range(0, 4).Select(i => Row(frm, i)[6]));

            // the source's treatment has a default for the target only: the target still gets its own
            TestData.MarkDefaults("AEH_Standard", "1");
            frm = MainWindow.Restart(frm);
            MainWindow.Call(frm, "ImportEplanFile", Sample("eplan.txt"), false);
            Assert.Equal("10", Row(frm, 0)[45]);
            frm.Close();
        }

        [Fact]
        public void EplanButtonDeclinedLeavesRowsAndNoProgressPanel()
        {
            WPCMainFrm frm = MainWindow.Open();
            MainWindow.Answering(() => MainWindow.Click(frm, "RbnBtnEplanImport_Click"), MainWindow.Answer(DialogResult.Cancel));
            // Cancelling the first question must leave the progress panel hidden.
            Assert.False(MainWindow.Get<Panel>(frm, "pnlProcessView").Visible);

            MainWindow.Call(frm, "ImportEplanFile", Sample("eplan.txt"), false);
            // Answering No leaves the four rows already imported in place.
            MainWindow.Answering(() => MainWindow.Click(frm, "RbnBtnEplanImport_Click"), MainWindow.Answer(DialogResult.No));
            Assert.Equal(4, frm.DataView.Rows.Count - 1);
            Assert.False(MainWindow.Get<Panel>(frm, "pnlProcessView").Visible);
            frm.Close();
        }

        [Fact]
        public void E3ImportBuildsRowsWithLabelsMarkersAndRuleDefaults()
        {
            WPCMainFrm frm = MainWindow.Open();
            MainWindow.Call(frm, "ImportE3", Sample("sample.e3wpc"));

            Assert.Equal(2, frm.DataView.Rows.Count - 1);
            Assert.Equal("E3 Demo 01", MainWindow.Get<TextBox>(frm, "txtBProjectName").Text);
            string[] r = Row(frm, 0);
            Assert.Equal(new[] { "-K2", "830", "1", "1.50", "BU", "-K2:A1", "-X2:4", "1030100000 Sleeve 3/5", "2", "AWG16" },
                new[] { r[4], r[6], r[7], r[8], r[9], r[11], r[19], r[20], r[22], r[28] });
            // Columns 30 to 34 are filled only by the E3 import in these tests.
            Assert.Equal(new[] { "W0012", "24V", "K2", "X2", "B1" }, new[] { r[30], r[31], r[32], r[33], r[34] });
            Assert.Equal(new[] { "2", "1", "10", "0", "10", "8" }, new[] { r[24], r[25], r[23], r[27], r[45], r[46] });
            // 16 mm² gets its own marker type, not the one of 1 mm² or 6 mm²
            Assert.Equal("1050100000 Sleeve 6/10", Row(frm, 1)[20]);

            // the target's treatment has a default for the source only: the source still gets its own
            TestData.MarkDefaults("AEH_Standard", "0");
            frm = MainWindow.Restart(frm);
            MainWindow.Answering(() => MainWindow.Call(frm, "ImportE3", Sample("sample.e3wpc")));
            Assert.Equal("10", Row(frm, 0)[23]);
            frm.Close();
        }

        [Fact]
        public void CsvImportFromBothButtonsFillsRuleDefaults()
        {
            WPCMainFrm frm = MainWindow.Open();
            // Both ribbon buttons open the same OpenFileDialog, so presetting FileName once serves
            // both.
            MainWindow.Get<OpenFileDialog>(frm, "openFileDialogWPC").FileName = Sample("sample.csv");
            foreach (string button in new[] { "ribbonButtonWSCAD", "ribbonButtonCSV" })
                MainWindow.Answering(() => MainWindow.Call(MainWindow.Get<RibbonButton>(frm, button), "RaiseClick"),
                    f => f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick());

            // After both buttons have run, the grid holds four data rows.
            Assert.Equal(4, frm.DataView.Rows.Count - 1);
            string[] r = Row(frm, 0);
            Assert.Equal(new[] { "-K1", "1250", "2", "1.50", "BK", "-K1:13", "-X1:2", "AWG16" }, new[] { r[4], r[6], r[7], r[8], r[9], r[11], r[19], r[28] });
            Assert.Equal(new[] { "10", "8", "0", "10", "0", "0" }, new[] { r[23], r[27], r[47], r[45], r[46], r[48] });
            // a stripping length from the file outranks the rule; ring lug source, none target
            r = Row(frm, 1);
            // The 12 read from the file replaces the rule's 10; the ring lug at the source puts M4
            // in 47, and the target columns stay "0".
            Assert.Equal(new[] { "12", "0", "M4", "0", "0", "0" }, new[] { r[23], r[27], r[47], r[45], r[46], r[48] });

            // the source's treatment has a default for the target only: the target still gets its own
            TestData.MarkDefaults("AEH_Standard", "1");
            frm = MainWindow.Restart(frm);
            MainWindow.Get<OpenFileDialog>(frm, "openFileDialogWPC").FileName = Sample("sample.csv");
            MainWindow.Answering(() => MainWindow.Call(MainWindow.Get<RibbonButton>(frm, "ribbonButtonCSV"), "RaiseClick"),
                f => f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick());
            Assert.Equal("10", Row(frm, 0)[45]);
            frm.Close();
        }

        [Fact]
        public void CaeDialogImportsOrClosesTheTool()
        {
            // Starting from CloseWPCTool means the first assertion can only pass if btnImport
            // changed the result.
            var result = CAEImport.WPCBehaviorAfterImport.CloseWPCTool;
            MainWindow.Answering(() => result = CAEImport.StartCAEImportDlg("eplan.txt", CAEImport.CAETyp.Eplan), MainWindow.Fill(f => { }, "btnImport"));
            Assert.Equal(CAEImport.WPCBehaviorAfterImport.ImportIntoWPCTool, result);
            MainWindow.Answering(() => result = CAEImport.StartCAEImportDlg("a.e3wpc", CAEImport.CAETyp.E3), MainWindow.Fill(f => { }, "btnClose"));
            Assert.Equal(CAEImport.WPCBehaviorAfterImport.CloseWPCTool, result);

            // the export is deleted once imported, but kept when a line stops the import
            string sFile = Path.Combine(TestData.NewFolder(), "eplan.txt");
            File.Copy(Sample("eplan.txt"), sFile);
            WPCMainFrm frm = MainWindow.Open();
            // true makes the import delete the file once it has been read.
            MainWindow.Call(frm, "ImportEplanFile", sFile, true);
            Assert.False(File.Exists(sFile));
            // The extra line has too few fields; the import throws IndexOutOfRangeException and
            // the file is kept.
            File.WriteAllLines(sFile, File.ReadAllLines(Sample("eplan.txt")).Concat(new[] { "5;=A1;=ANL" }));
            Assert.Throws<IndexOutOfRangeException>(() => MainWindow.Call(frm, "ImportEplanFile", sFile, true));
            Assert.True(File.Exists(sFile));
            frm.Close();
        }

        [Fact]
        public void EplanLabelsFollowThePatternAndTheChosenEnds()
        {
            WPCMainFrm frm = MainWindow.Open();
            FormBeschriftung dlg = MainWindow.Get<FormBeschriftung>(frm, "_formBeschriftungdlg");
            ListBox pattern = MainWindow.Find<ListBox>(dlg, "lstBAusgewaehlteMerkmale");
            pattern.Items.Clear();
            // With this pattern, location "+E1", BMK "-K1", ":", sub-BMK "13", "/" and potential
            // "L1" give "+E1-K1:13/L1".
            pattern.Items.AddRange(new object[] { "Einbauort", "BMK", "Trennzeichen [:]", "Untergeordnetes BMK", "Trennzeichen [/]", "Potenzial" });
            // Unchecking ckbZiel leaves the target label (column 19) empty and lowers column 22
            // from "2" to "1".
            MainWindow.Find<CheckBox>(dlg, "ckbZiel").Checked = false;
            MainWindow.Call(frm, "ImportEplanFile", Sample("eplan.txt"), false);

            string[] r = Row(frm, 0);
            Assert.Equal(new[] { "+E1-K1:13/L1", null, "1" }, new[] { r[11], r[19], r[22] });
            frm.Close();
        }
    }
}
