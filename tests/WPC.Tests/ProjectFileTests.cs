/*
 * Tests the main window's project-file flows through its real handlers: starting a new project
 * over changed rows, saving to a zipped .wpc and opening it again, the checks run before saving,
 * and the export that starts an external print tool. Each test opens a window over a fresh data
 * copy with MainWindow.Open, fills the grid with rows built by Wire, calls handlers by name and
 * answers the dialogs they open in order through MainWindow.Answering. Row counts include the
 * grid's trailing new row, so one wire gives a count of 2.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace WPC.Tests
{
    public class ProjectFileTests
    {
        /// <summary>
        /// A wire with a value in each of the 49 columns, as the grid holds it: cross-section with
        /// a point, AWG and inch columns matching it, end treatments as eCategories numbers.
        /// </summary>
        private static object[] Wire(string sId, string sCount = "2", string sSection = "1.50", string sLength = "254")
        {
            // Each cell starts as "<id>-<column number>", e.g. "a-1" in column 0, so every column
            // carries a value distinct from the others and from other rows, and a round trip that
            // swaps or drops a column shows up.
            string[] cells = Enumerable.Range(1, 49).Select(i => sId + "-" + i).ToArray();
            // Zero-based grid columns: 6 is the length, 7 the count and 8 the cross-section, the
            // columns the save checks look at.
            cells[6] = sLength;
            cells[7] = sCount;
            cells[8] = sSection;
            cells[24] = "1";
            cells[25] = "2";
            cells[28] = "AWG16";
            cells[29] = "10";
            return cells;
        }

        private static string[] Cells(DataGridViewRow row)
        {
            // A value that is not a string becomes null here, so a reload that changes a cell's
            // type fails the comparison.
            return row.Cells.Cast<DataGridViewCell>().Select(c => c.Value as string).ToArray();
        }

        [Fact]
        public void NewProjectAsksBeforeDroppingChangedRows()
        {
            WPCMainFrm frm = MainWindow.Open();
            frm.DataView.Rows.Add(Wire("a"));
            MainWindow.Get<TextBox>(frm, "txtBProjectName").Text = "P";
            // Setting the private flag marks the project as changed, as an edit would, so
            // RbbNew_Click asks before dropping the rows.
            typeof(WPCMainFrm).GetField("_bProjectChanged", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, true);

            // Answering No keeps the project: one wire plus the new row is 2.
            MainWindow.Answering(() => MainWindow.Click(frm, "RbbNew_Click"), MainWindow.Answer(DialogResult.No));
            Assert.Equal(2, frm.DataView.Rows.Count);

            // Answering Yes clears the grid down to its new row and empties the project name.
            MainWindow.Answering(() => MainWindow.Click(frm, "RbbNew_Click"), MainWindow.Answer(DialogResult.Yes));
            Assert.Equal(1, frm.DataView.Rows.Count);
            Assert.Equal("", MainWindow.Get<TextBox>(frm, "txtBProjectName").Text);
            frm.Close();
        }

        [Fact]
        public void SavedProjectOpensAgainWithAllColumnsAndEmbedsThePdf()
        {
            WPCMainFrm frm = MainWindow.Open();
            string sDir = TestData.NewFolder();
            string sPdf = Path.Combine(sDir, "plan.pdf");
            // Six raw bytes including 0 and 255; only their base64 form is compared below, so any
            // change to the bytes on the way into the file shows.
            File.WriteAllBytes(sPdf, new byte[] { 37, 80, 68, 70, 0, 255 });
            MainWindow.Get<TextBox>(frm, "txtBProjectName").Text = "Schrank 1";
            MainWindow.Get<TextBox>(frm, "txtBPdfFile").Text = sPdf;
            frm.DataView.Rows.Add(Wire("a"));
            // no marker count, stripping at the source: the count stays empty
            object[] wire = Wire("b");
            wire[22] = "";
            wire[24] = "2";
            frm.DataView.Rows.Add(wire);
            // Snapshot of both rows before saving, compared cell by cell after the file is opened
            // again.
            string[][] saved = { Cells(frm.DataView.Rows[0]), Cells(frm.DataView.Rows[1]) };
            string sFile = Path.Combine(sDir, "projekt.wpc");

            // Reflection returns the bool boxed as object; true means the save succeeded.
            Assert.True((bool)MainWindow.Call(frm, "SaveProject2File", sFile));
            string sUnzipped = Path.Combine(sDir, "unzipped");
            // Unzipping the .wpc must give exactly one file, which Single checks, and that file is
            // the project XML.
            Assert.True((bool)MainWindow.Call(frm, "UnZipFile", sUnzipped, sFile));
            var xml = new XmlDocument();
            xml.Load(Directory.GetFiles(sUnzipped).Single());
            // The PDF is embedded as base64 in the pdfData attribute of the root element.
            Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(sPdf)), xml.DocumentElement.GetAttribute("pdfData"));

            // rules whose default for the source's treatment is marked for the target only
            TestData.MarkDefaults("AEH_Standard", "1");
            // A new window over the same %public%, so the custom rules written just above are in
            // place when it starts.
            frm = MainWindow.Restart(frm);
            MainWindow.Click(frm, "RbbNew_Click");
            Assert.Equal(1, frm.DataView.Rows.Count);
            // With no answers given, any dialog that opening the file shows is cancelled.
            MainWindow.Answering(() => MainWindow.Call(frm, "OpenThisFile", sFile));
            Assert.Equal(3, frm.DataView.Rows.Count);
            // Both rows come back exactly as saved, so the changed rule defaults do not rewrite
            // the loaded end treatments or fill row b's empty count.
            Assert.Equal(saved[0], Cells(frm.DataView.Rows[0]));
            Assert.Equal(saved[1], Cells(frm.DataView.Rows[1]));
            Assert.Equal("Schrank 1", MainWindow.Get<TextBox>(frm, "txtBProjectName").Text);
            // The PDF path in the text box is the original path, not the unzip folder.
            Assert.Equal(sPdf, MainWindow.Get<TextBox>(frm, "txtBPdfFile").Text);
            frm.Close();
        }

        [Fact]
        public void SaveRefusesWiresWithoutCountOrCrossSectionAndAsksAboutLengthAndHandCrimp()
        {
            WPCMainFrm frm = MainWindow.Open();
            // An empty count is refused; the one message box is closed with OK and its text
            // checked.
            frm.DataView.Rows.Add(Wire("a", sCount: ""));
            var seen = MainWindow.Answering(() => MainWindow.Click(frm, "RbbSave_Click"), MainWindow.Answer(DialogResult.OK));
            Assert.Equal(WPC.Properties.Resources.Pflicht_Merkmal_Anzahlleiter_i, seen[0]);

            // SetValues replaces the whole row; a cross-section of "-" is refused like an empty
            // count.
            frm.DataView.Rows[0].SetValues(Wire("a", sSection: "-"));
            seen = MainWindow.Answering(() => MainWindow.Click(frm, "RbbSave_Click"), MainWindow.Answer(DialogResult.OK));
            Assert.Equal(WPC.Properties.Resources.Pflicht_Merkmal_Leiterquerschn, seen[0]);

            // No length is set to 0 and asked about; 4 mm² must be crimped by hand and asked about.
            frm.DataView.Rows[0].SetValues(Wire("a", sSection: "4.00", sLength: ""));
            frm.DataView.Rows[0].Cells[47].Value = frm.DataView.Rows[0].Cells[48].Value = "";
            // The two questions are answered in the order they open: the first with Yes, the
            // second with No.
            seen = MainWindow.Answering(() => MainWindow.Click(frm, "RbbSave_Click"), MainWindow.Answer(DialogResult.Yes), MainWindow.Answer(DialogResult.No));
            Assert.Equal(new[] { WPC.Properties.Resources.Das_Projekt_enthält_mindestens, WPC.Properties.Resources.Das_Projekt_enthält_mindestens0 }, seen);
            // The empty length was written back into the grid as "0" during the save.
            Assert.Equal("0", frm.DataView.Rows[0].Cells[6].Value);
            frm.Close();
        }

        [Fact]
        public void ExportWritesTheWmexAndStartsThePrintTool()
        {
            WPCMainFrm frm = MainWindow.Open();
            string sDir = TestData.NewFolder();
            string sTool = Path.Combine(sDir, "printtool.sh");
            string sMarker = Path.Combine(sDir, "ran");
            // The tool notes the file it was started with, once it found it.
            File.WriteAllText(sTool, "#!/bin/sh\ntest -f \"$1\" && echo \"$1\" > \"" + sMarker + "\"\n");
            // chmod +x lets Process start the script directly; WaitForExit makes sure the mode is
            // set before the export runs.
            System.Diagnostics.Process.Start("chmod", "+x " + sTool).WaitForExit();
            // Export starts whatever PrintToolPath names, here the script.
            frm.Settings.PrintToolPath = sTool;
            object[] wire = Wire("a");
            // Column 11 becomes the variant's content property and column 20 its material number.
            wire[11] = "X1:1";
            wire[20] = "MATERIAL-NUMBER";
            frm.DataView.Rows.Add(wire);
            wire = Wire("b");
            wire[11] = "X2:2";
            // Row b's material number is only a space.
            wire[20] = " ";
            frm.DataView.Rows.Add(wire);

            // The tool runs as its own process, so the loop polls up to 50 times 100 ms, 5 s, for
            // the marker.
            MainWindow.Click(frm, "RbbBtnMPPExport_Click");
            for (int i = 0; i < 50 && !File.Exists(sMarker); i++)
                Thread.Sleep(100);
            // Trim removes the newline echo adds after the path.
            string sWmex = File.ReadAllText(sMarker).Trim();
            Assert.EndsWith(".wmex", sWmex);
            var xml = new XmlDocument();
            xml.Load(sWmex);
            XmlNode variant = xml.SelectSingleNode("//variant");
            // "MATERIAL-NUMBER" is cut to its first 10 characters, "MATERIAL-N".
            Assert.Equal("MATERIAL-N", variant.Attributes["materialno"].Value);
            Assert.Equal("X1:1", variant.SelectSingleNode(".//property[@type='content']").InnerText);
            // Only one variant is written, the one from row a, so the row whose material number is
            // a space is left out.
            Assert.Single(xml.SelectNodes("//variant").Cast<XmlNode>());
            frm.Close();
        }
    }
}
