/*
 * Drives the main window's batch-edit, label-settings and auto-sort handlers on a grid filled by
 * OpenWithRows, and answers each modal dialog through MainWindow helpers. Batch selects rows 0 and
 * 2 of three seeded rows and runs one handler. It then checks the named columns of both rows,
 * checks that row 1 is unchanged, and checks that a single undo restores the snapshot taken before
 * the handler ran. The label tests set options in the label dialog and check that they change
 * column visibility and the sort order, and that they are read back after MainWindow.Restart.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WI.UndoDataGridView;
using Xunit;

namespace WPC.Tests
{
    /// <summary>
    /// Batch edits of the selected rows, the label settings and the auto sort, run through the
    /// main window's handlers with their dialogs answered.
    /// </summary>
    public class BatchEditTests
    {
        /// <summary>
        /// Marker text that the standard-marker handler is expected to write into column 20 of
        /// every selected row; ImportTests expects the same text as the marker for 1.50 mm².
        /// </summary>
        private const string Std = "1030100000 Sleeve 3/5";

        /// <summary>
        /// Each row array supplies three cells: index 0 goes to column 1, index 1 to column 6
        /// (length) and index 2 to column 8 (cross-section). The snapshot taken after seeding is
        /// what the first undo returns to.
        /// </summary>
        private static WPCMainFrm OpenWithRows(params string[][] rows)
        {
            WPCMainFrm frm = MainWindow.Open();
            foreach (string[] row in rows)
            {
                // One value per column, 49 in all; every cell not set below starts as "0", so the
                // untouched crimp columns read "0" in the batch assertions.
                string[] cells = Enumerable.Repeat("0", 49).ToArray();
                cells[1] = row[0];
                cells[6] = row[1];
                cells[8] = row[2];
                frm.DataView.Rows.Add(cells);
            }
            ((UndoDataGridView)frm.DataView).Add2UndoBuffer();
            return frm;
        }

        private static object[][] Values(WPCMainFrm frm)
        {
            // Skips the grid's new-row placeholder, so index i is data row i. Values stay objects
            // so that Assert.Equal compares them as they are stored.
            return frm.DataView.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()).ToArray();
        }

        /// <summary>
        /// Runs the handler on rows 0 and 2 of three, answering its dialog; checks each
        /// (column, row 0, row 2) value, that row 1 stays, and that one undo brings all back.
        /// </summary>
        private static void Batch(string handler, Action<Form> answer, params (int Col, string Row0, string Row2)[] expected)
        {
            // Lengths 100, 200, 300 and cross-sections 1.50, 0.75, 2.50, which the expected values
            // below are worked from.
            WPCMainFrm frm = OpenWithRows(new[] { "A1", "100", "1.50" }, new[] { "A2", "200", "0.75" }, new[] { "A3", "300", "2.50" });
            object[][] before = Values(frm);
            // Clearing first makes rows 0 and 2 the whole selection, whatever the grid selected
            // when it opened.
            frm.DataView.ClearSelection();
            frm.DataView.Rows[0].Selected = true;
            frm.DataView.Rows[2].Selected = true;

            MainWindow.Answering(() => MainWindow.Click(frm, handler), answer);
            foreach (var e in expected)
            {
                Assert.Equal(e.Row0, frm.DataView.Rows[0].Cells[e.Col].Value);
                Assert.Equal(e.Row2, frm.DataView.Rows[2].Cells[e.Col].Value);
            }
            // Row 1 must equal its snapshot, so the handler may change only the selected rows.
            Assert.Equal(before[1], Values(frm)[1]);

            // One undo has to restore both edited rows, so the handler must record the whole batch
            // as a single undo step.
            MainWindow.Click(frm, "BtnUndo_Click");
            Assert.Equal(before, Values(frm));
            frm.Close();
        }

        /// <summary>
        /// Builds a dialog answer that picks the entry at index in the named combo box and confirms
        /// with _btnOK.
        /// </summary>
        private static Action<Form> Choose(string combo, int index)
        {
            return form =>
            {
                MainWindow.Get<ComboBox>(form, combo).SelectedIndex = index;
                MainWindow.Get<Button>(form, "_btnOK").PerformClick();
            };
        }

        [Fact]
        public void EndTreatmentAndStandardMarker()
        {
            // The indices chosen in the two lists, 2 and 5, are expected as the text "2" and "5"
            // in columns 24 and 25.
            Batch("RbbEndbearbeitung_Click", MainWindow.Fill(form =>
            {
                MainWindow.Find<ListBox>(form, "lstBQuelle").SelectedIndex = 2;
                MainWindow.Find<ListBox>(form, "lstBZiel").SelectedIndex = 5;
            }, "btnOK"), (24, "2", "2"), (25, "5", "5"));
            // Yes confirms the handler's question before the marker is written.
            Batch("RbbSetStdMarker_Click", MainWindow.Answer(DialogResult.Yes), (20, Std, Std));
        }

        [Fact]
        public void WireLengthInPercentAndMillimetres()
        {
            // A factor of 10 is applied as a percentage: 100 becomes 110 and 300 becomes 330.
            Batch("RbbAdjustWireLength_Click", MainWindow.Fill(form => MainWindow.Find<TextBox>(form, "txtbFaktor").Text = "10", "btnOK"),
                (6, "110", "330"));
            // With unit index 1 the 5 is added as millimetres: 100 becomes 105 and 300 becomes
            // 305.
            Batch("RbbAdjustWireLength_Click", MainWindow.Fill(form =>
            {
                MainWindow.Find<TextBox>(form, "txtbFaktor").Text = "5";
                MainWindow.Find<ComboBox>(form, "cmbEinheit").SelectedIndex = 1;
            }, "btnOK"), (6, "105", "305"));
        }

        [Fact]
        public void QuantityCrossSectionColourAndCrimpLength()
        {
            // Combo index 2 yields the quantity "3", one more than the index.
            Batch("RbbQuantity_Click", Choose("_cmbAuswahl", 2), (7, "3", "3"));
            // Cross-section index 4 writes "2.50" into column 8 and its AWG equivalent, AWG14,
            // into column 28.
            Batch("RbbMMavg_Click", Choose("_cmbAuswahl", 4), (8, "2.50", "2.50"), (28, "AWG14", "AWG14"));
            Batch("RbbColor_Click", MainWindow.Fill(form => MainWindow.Find<ComboBox>(form, "cmbAuswahl").SelectedIndex = 4, "btnOK"),
                (9, "YE", "YE"));
            // With EndAuswahlSource checked, only the source crimp length (column 27) takes the
            // chosen 12; the target crimp column 46 keeps its seeded "0".
            Batch("RbbCrimpLength_Click", form =>
            {
                MainWindow.Get<CheckBox>(form, "EndAuswahlSource").Checked = true;
                Choose("_lengthAuswahl", 12)(form);
            }, (27, "12", "12"), (46, "0", "0"));
        }

        [Fact]
        public void LabelSettingsAreKeptAcrossARestartAndShapeTheView()
        {
            // Hides column 0 through the view checkbox, switches to inches, adds sort column 4 and
            // adds label feature 1.
            WPCMainFrm frm = MainWindow.Open();
            MainWindow.Answering(() => MainWindow.Click(frm, "RbbBeschriftung_Click"), MainWindow.Fill(form =>
            {
                MainWindow.Find<CheckBox>(form, "checkBoxSichtView1").Checked = false;
                MainWindow.Find<RadioButton>(form, "rdbZoll").Checked = true;
                MainWindow.Find<ListBox>(form, "lstBSortierReihenFolgeVerfuegbar").SelectedIndex = 4;
                MainWindow.Click(form, "BtnAddSort_Click");
                MainWindow.Find<ListBox>(form, "lstBVerfuegbareMerkmale").SelectedIndex = 1;
                MainWindow.Click(form, "BtnAdd_Click");
            }, "btnOK"));
            // The view must change as soon as OK is clicked, before any restart.
            Assert.False(frm.DataView.Columns[0].Visible);

            // After the restart every assertion reads settings that were saved and loaded again.
            frm = MainWindow.Restart(frm);
            var dlg = MainWindow.Get<FormBeschriftung>(frm, "_formBeschriftungdlg");
            Assert.False(frm.DataView.Columns[0].Visible);
            Assert.True(frm.DataView.Columns[1].Visible);
            Assert.False(frm.Settings.Einheitmm);
            // The sort order holds column header texts in brackets, so entry 4 of the available
            // list maps to column 4's header.
            Assert.Equal(new[] { "[" + frm.DataView.Columns[4].HeaderText + "]" }, dlg.SortReihenfolge);
            // Feature 1 of the available list adds a pattern entry of type Anlage at the end of
            // the EPLAN label pattern.
            Assert.Equal(FormBeschriftung.BeschrifungsTyp.Anlage, dlg.beschriftungsMusterEplan.Last().Typ);
            frm.Close();
        }

        [Fact]
        public void AutoSortOrdersByTheChosenColumnsThenTheOtherWay()
        {
            // Column 1 holds A2, A1, A1 and column 6 holds 50, 100, 20, so the second sort key
            // decides the order of the two A1 rows.
            WPCMainFrm frm = OpenWithRows(new[] { "A2", "50", "1" }, new[] { "A1", "100", "1" }, new[] { "A1", "20", "1" });
            MainWindow.Answering(() => MainWindow.Click(frm, "RbbBeschriftung_Click"), MainWindow.Fill(form =>
            {
                // Sorts by column 1, then column 6. The list indices are taken to match the column
                // indices, as the header assertion in the previous test also assumes.
                foreach (int col in new[] { 1, 6 })
                {
                    MainWindow.Find<ListBox>(form, "lstBSortierReihenFolgeVerfuegbar").SelectedIndex = col;
                    MainWindow.Click(form, "BtnAddSort_Click");
                }
            }, "btnOK"));

            MainWindow.Click(frm, "BtnAutoSort_Click");
            // The first click sorts ascending: A1/20, A1/100, A2/50. Placing 20 before 100 shows
            // that column 6 is compared as a number, because as text "100" would come first.
            Assert.Equal(new object[] { "20", "100", "50" }, Values(frm).Select(v => v[6]));
            MainWindow.Click(frm, "BtnAutoSort_Click");
            // A second click reverses the order: A2/50, A1/100, A1/20.
            Assert.Equal(new object[] { "50", "100", "20" }, Values(frm).Select(v => v[6]));
            frm.Close();
        }
    }
}
