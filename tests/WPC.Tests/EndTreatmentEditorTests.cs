/*
 * Each test gets a fresh main window and a non-modal rules editor from the constructor; Dispose
 * closes both. Menu selects a node in the rules tree and calls one context-menu handler, returning
 * the texts of any dialogs answered along the way. Results are read back from the custom rules
 * file, which sits next to the original under the folder named by the public environment variable.
 * The tests depend on length 8 being the default in the original file, as the removal steps and
 * the reset test show.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using WPC.Properties;
using Xunit;

namespace WPC.Tests
{
    /// <summary>
    /// The end-treatment rules editor as RbbEndTreatment_Click opens it (shown non-modally); its
    /// menu handlers are called with the tree's SelectedNode set as a right click sets it.
    /// </summary>
    public class EndTreatmentEditorTests : IDisposable
    {
        private readonly WPCMainFrm _frm = MainWindow.Open();
        private readonly FormEndTreatmentEditor _editor;
        /// <summary>
        /// For example, ".../rules_end-treatment_v3xml.xml" becomes
        /// ".../rules_end-treatment_v3xml_custom.xml"; ".xml" appears only at the end of the name,
        /// so only the extension is replaced.
        /// </summary>
        private static string Custom => Original.Replace(".xml", "_custom.xml");
        private static string Original => Environment.GetEnvironmentVariable("public") + "/WPC/Data/rules_end-treatment_v3xml.xml";

        public EndTreatmentEditorTests()
        {
            // The editor is built on the main window's own device list and settings, as the ribbon
            // handler builds it.
            _editor = new FormEndTreatmentEditor(MainWindow.Get<FormDiviceList>(_frm, "_formDeviceListdlg"), _frm.Settings);
            _editor.Show();
            // Pumping messages once lets Show finish building the tree before any node is
            // selected.
            Application.DoEvents();
        }

        public void Dispose()
        {
            _editor.Close();
            _frm.Close();
        }

        /// <summary>
        /// Right click on stripping length nLength (0: 6, 1: 8, 2: 10) of 0,50 mm², then a menu entry.
        /// </summary>
        private List<string> Menu(int nLength, string handler, params Action<Form>[] answers)
        {
            TreeView tree = MainWindow.Find<TreeView>(_editor, "treeViewRules");
            // The fixed path leads to the Stripping node of the 0,50 mm² rule, and nLength then
            // picks one of its lengths.
            tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0].Nodes[2].Nodes[nLength];
            return MainWindow.Answering(() => MainWindow.Click(_editor, handler), answers);
        }

        private string[] StrippingDefaults()
        {
            // Reads the default attribute of each Stripping child in the first rule; a child that
            // has no default gives null.
            return XDocument.Load(Custom).Root.Elements().First().Element("Conductor_End-Treatment").Element("Stripping")
                .Elements().Select(e => (string)e.Attribute("default")).ToArray();
        }

        [Fact]
        public void MarkedDefaultsAreWrittenToTheCustomFile()
        {
            // Clearing length 8 first allows 6 to become the source default and 10 the target
            // default, giving "0", null, "1".
            Menu(1, "RemoveStandard_Click");
            Menu(0, "SetAsStandardSource_Click");
            Menu(2, "SetAsStandardTarget_Click");
            Assert.Equal(new[] { "0", null, "1" }, StrippingDefaults());
        }

        [Fact]
        public void ClashingDefaultIsRefusedAndNotWritten()
        {
            var ok = MainWindow.Answer(DialogResult.OK);
            // While length 8 still holds the default, marking 6 is refused, and nothing is
            // written, so the custom file is never created.
            Assert.Equal(Resources.Es_existiert_bereits_ein_Defau0, Menu(0, "SetAsStandardSource_Click", ok)[0]);
            Assert.False(File.Exists(Custom));

            Menu(1, "RemoveStandard_Click");
            Menu(0, "SetAsStandardSource_Click");
            byte[] before = File.ReadAllBytes(Custom);
            // With 6 as the source default, length 10 is refused both as source and as the default
            // for both ends, each time with its own message; the file stays the same byte for
            // byte.
            Assert.Equal(Resources.Es_existiert_bereits_ein_Defau, Menu(2, "SetAsStandardSource_Click", ok)[0]);
            Assert.Equal(Resources.Es_existiert_bereits_ein_Defau1, Menu(2, "SetAsStandard_Click", ok)[0]);
            Assert.Equal(before, File.ReadAllBytes(Custom));
        }

        [Fact]
        public void ResetRestoresTheOriginalAndTheEditorGoesOnFromIt()
        {
            Menu(1, "RemoveStandard_Click");
            Menu(0, "SetAsStandardSource_Click");
            // Reset copies the original over the custom file and reports success in a message box.
            var seen = MainWindow.Answering(() => MainWindow.Click(_editor, "BtnReset_clicked"), MainWindow.Answer(DialogResult.OK));
            Assert.Equal(Resources.Die_Custom_Datei_wurde_erfolgr, seen[0]);
            Assert.Equal(File.ReadAllBytes(Original), File.ReadAllBytes(Custom));

            // the restored default of length 8 is in force again, so a second one is refused
            Menu(2, "SetAsStandardTarget_Click", MainWindow.Answer(DialogResult.OK));
            Assert.Equal(File.ReadAllBytes(Original), File.ReadAllBytes(Custom));
        }
    }
}
