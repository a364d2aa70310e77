/*
 * Tests the wire-list jobs of the main window: adding and editing wires in FormEdit with defaults
 * from the end-treatment rules, moving between rows inside that dialog, deleting and moving rows,
 * copy and paste with undo and redo, and keeping a dragged column order across a restart. AddWire
 * is shared with StartTests. Cells picks values by column index, and Lengths reads the length
 * column of every real row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WPC.Properties;
using Xunit;

namespace WPC.Tests
{
    /// <summary>
    /// The wire-list jobs of the main window, run through its handlers and FormEdit as a user runs them.
    /// </summary>
    public class WireListTests
    {
        /// <summary>
        /// Adds a wire in FormEdit: the given length, 2 pieces, 1,50 mm², RD, AEH at the source, stripping at the target.
        /// </summary>
        internal static void AddWire(WPCMainFrm frm, string sLength)
        {
            // BtnAdd_Click opens FormEdit; Fill sets its controls and then clicks btnEditOK, which
            // closes it.
            MainWindow.Answering(() => MainWindow.Click(frm, "BtnAdd_Click"), MainWindow.Fill(form =>
            {
                MainWindow.Find<TextBox>(form, "tbWireLength").Text = sLength;
                MainWindow.Find<TextBox>(form, "tbWireCount").Text = "2";
                // Index 4 of the cross-section list is 1.50 mm², as the row checks in the tests
                // show.
                MainWindow.Find<ComboBox>(form, "tbWireCrosssection").SelectedIndex = 4;
                MainWindow.Find<ComboBox>(form, "tbWireColor").SelectedItem = "RD";
                // The items are the localized resource strings, so the same call works after a
                // language switch.
                MainWindow.Find<ComboBox>(form, "tbWireEndSource").SelectedItem = Resources.AEH_Standard;
                MainWindow.Find<ComboBox>(form, "tbWireEndTarget").SelectedItem = Resources.stripping;
            }, "btnEditOK"));
        }

        private static object[] Cells(DataGridViewRow row, params int[] cols)
        {
            return cols.Select(c => row.Cells[c].Value).ToArray();
        }

        [Fact]
        public void AddThenEditWireTakesRulesDefaultsAndKeepsWhatIsNotChanged()
        {
            WPCMainFrm frm = MainWindow.Open();
            AddWire(frm, "1500");
            DataGridViewRow row = frm.DataView.Rows[0];
            // length, count, cross-section, AWG, colour, ends source/target, crimp/stripping source, stripping/crimp target
            Assert.Equal(new object[] { "1500", "2", "1.50", "AWG16", "RD", "1", "2", "8", "10", "10", "0" },
                Cells(row, 6, 7, 8, 28, 9, 24, 25, 27, 23, 45, 46));

            // The current cell chooses the row that BtnReplace_Click opens in FormEdit.
            frm.DataView.CurrentCell = row.Cells[0];
            MainWindow.Answering(() => MainWindow.Click(frm, "BtnReplace_Click"), MainWindow.Fill(form =>
            {
                MainWindow.Find<TextBox>(form, "tbWireCount").Text = "3";
                MainWindow.Find<ComboBox>(form, "tbCrimpLengthSource").SelectedItem = "10";
                MainWindow.Find<ComboBox>(form, "tbWireEndTarget").SelectedItem = Resources.Insulated_ring_lug;
            }, "btnEditOK"));
            // Changing the target end to the insulated ring lug changes its columns, 25 to "5", 23
            // to "12", 45 to "6" and 48 to "M4"; column 27 takes the chosen crimp length of "10",
            // and length, cross-section, colour and source end stay as they were.
            Assert.Equal(new object[] { "1500", "3", "1.50", "RD", "1", "5", "10", "12", "6", "M4" },
                Cells(row, 6, 7, 8, 9, 24, 25, 27, 23, 45, 48));

            // custom rules mark the 1,50 mm² defaults for the other end only (AEH target, stripping source): the first entry is taken
            TestData.MarkDefaults("AEH_Standard", "1");
            TestData.MarkDefaults("Stripping", "0");
            // With both defaults marked for the other end, the wire still gets source "1", target
            // "2" and "8" in column 45.
            AddWire(frm, "900");
            Assert.Equal(new object[] { "900", "1", "2", "8" }, Cells(frm.DataView.Rows[1], 6, 24, 25, 45));
            frm.Close();
        }

        [Fact]
        public void NextAndPreviousSaveTheRowAndLoadItsNeighbour()
        {
            WPCMainFrm frm = MainWindow.Open();
            AddWire(frm, "1500");
            AddWire(frm, "800");
            frm.DataView.CurrentCell = frm.DataView.Rows[0].Cells[0];
            MainWindow.Answering(() => MainWindow.Click(frm, "BtnReplace_Click"), MainWindow.Fill(form =>
            {
                MainWindow.Find<TextBox>(form, "tbWireCount").Text = "5";
                // btnNext stores the count 5 in row 0 and loads row 1, whose length is 800.
                MainWindow.Find<Button>(form, "btnNext").PerformClick();
                Assert.Equal("800", MainWindow.Find<TextBox>(form, "tbWireLength").Text);
                MainWindow.Find<TextBox>(form, "tbWireCount").Text = "7";
                // btnPrevious stores the count 7 in row 1 and loads row 0 again, showing the 5
                // kept there.
                MainWindow.Find<Button>(form, "btnPrevious").PerformClick();
                Assert.Equal("5", MainWindow.Find<TextBox>(form, "tbWireCount").Text);
            }, "btnEditOK"));
            Assert.Equal(new object[] { "1500", "5" }, Cells(frm.DataView.Rows[0], 6, 7));
            // Row 1 got the new count, and its other values stayed as they were.
            Assert.Equal(new object[] { "800", "7", "1.50", "RD", "1", "8" }, Cells(frm.DataView.Rows[1], 6, 7, 8, 9, 24, 27));
            frm.Close();
        }

        [Fact]
        public void DeleteAsksFirstAndMovesUpAndDown()
        {
            WPCMainFrm frm = MainWindow.Open();
            AddWire(frm, "1500");
            AddWire(frm, "800");
            DataGridView grid = frm.DataView;
            grid.CurrentCell = grid.Rows[1].Cells[0];
            // BtnUpDown_Click tells the direction by its sender, so the real button is passed in.
            MainWindow.Call(frm, "BtnUpDown_Click", MainWindow.Get<Button>(frm, "btnUp"), EventArgs.Empty);
            Assert.Equal("800", grid.Rows[0].Cells[6].Value);
            // Moving the same wire back down restores the first order.
            MainWindow.Call(frm, "BtnUpDown_Click", MainWindow.Get<Button>(frm, "btnDown"), EventArgs.Empty);
            Assert.Equal(new object[] { "1500", "800" }, new[] { grid.Rows[0].Cells[6].Value, grid.Rows[1].Cells[6].Value });

            grid.ClearSelection();
            // Delete acts on the selected row, the 1500 wire.
            grid.Rows[0].Selected = true;
            var seen = MainWindow.Answering(() => MainWindow.Click(frm, "BtnDelete_Click"), MainWindow.Answer(DialogResult.No));
            Assert.Equal(Resources.Möchten_Sie_wirklich_den_Leite, seen[0]);
            // No keeps both wires: two plus the new row is 3.
            Assert.Equal(3, grid.Rows.Count);
            MainWindow.Answering(() => MainWindow.Click(frm, "BtnDelete_Click"), MainWindow.Answer(DialogResult.Yes));
            Assert.Equal(2, grid.Rows.Count);
            // After Yes, the 800 wire has moved up to row 0.
            Assert.Equal("800", grid.Rows[0].Cells[6].Value);
            frm.Close();
        }

        [Fact]
        public void SelectAllCopyPasteThenUndoAndRedo()
        {
            WPCMainFrm frm = MainWindow.Open();
            AddWire(frm, "1500");
            AddWire(frm, "800");
            DataGridView grid = frm.DataView;
            MainWindow.Click(frm, "BtnSelectAll_Click");
            // Ctrl+C through the grid's KeyDown handler copies the selected rows.
            MainWindow.Call(frm, "DataGridView_KeyDown", grid, new KeyEventArgs(Keys.Control | Keys.C));
            grid.CurrentCell = grid.Rows[1].Cells[0];
            // Pasting at row 1 adds a copy of each wire; the sort leaves out where the copies were
            // put.
            MainWindow.Call(frm, "DataGridView_KeyDown", grid, new KeyEventArgs(Keys.Control | Keys.V));
            Assert.Equal(new[] { "1500", "1500", "800", "800" }, Lengths(grid).OrderBy(s => s));

            // One undo leaves only the first wire; one redo then gives back the two wires, without
            // the pasted copies.
            MainWindow.Click(frm, "BtnUndo_Click");
            Assert.Equal(new[] { "1500" }, Lengths(grid));
            MainWindow.Click(frm, "BtnRedo_Click");
            Assert.Equal(new[] { "1500", "800" }, Lengths(grid));
            frm.Close();
        }

        private static string[] Lengths(DataGridView grid)
        {
            // The new row is left out, and each length is cast to string.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[6].Value).ToArray();
        }

        [Fact]
        public void CloseButtonSavesTheDraggedColumnOrderForTheNextStart()
        {
            WPCMainFrm frm = MainWindow.Open();
            // Drags the header of column 7 onto column 0.
            Drag(frm, frm.DataView, 7, 0);
            int[] order = frm.DataView.Columns.Cast<DataGridViewColumn>().Select(c => c.DisplayIndex).ToArray();
            // Column 7 now shows first, and columns 0 to 6 each move one place to the right.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 0, 8 }, order.Take(9));

            // The close picture box's handler saves the column order, and the restarted window
            // shows the same order.
            MainWindow.Click(frm, "PicBoxClose_Click");
            frm = MainWindow.Restart(frm);
            Assert.Equal(order, frm.DataView.Columns.Cast<DataGridViewColumn>().Select(c => c.DisplayIndex));
            frm.Close();
        }

        /// <summary>
        /// Presses the left button on one column header, moves and lets go on another.
        /// </summary>
        private static void Drag(WPCMainFrm frm, DataGridView grid, int from, int to)
        {
            // Row index -1 gives the header cell; 5 pixels in from its corner lands inside it.
            var a = grid.GetCellDisplayRectangle(from, -1, false);
            var b = grid.GetCellDisplayRectangle(to, -1, false);
            MainWindow.Call(frm, "DragDataGrid_MouseDown", grid, new MouseEventArgs(MouseButtons.Left, 1, a.X + 5, a.Y + 5, 0));
            // The move is reported with the left button held and a click count of 0, as during a
            // real drag.
            MainWindow.Call(frm, "DragDataGrid_MouseMove", grid, new MouseEventArgs(MouseButtons.Left, 0, b.X + 5, b.Y + 5, 0));
            MainWindow.Call(frm, "DragDataGrid_MouseUp", grid, new MouseEventArgs(MouseButtons.Left, 1, b.X + 5, b.Y + 5, 0));
        }
    }
}
