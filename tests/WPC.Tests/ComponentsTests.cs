/*
 * Tests three library parts without the main window: the snapshot-based undo and redo of
 * UndoDataGridView, SaveWndFrom writing and reading named controls that sit inside a tab page, and
 * the Glob conversions, which accept either a comma or a point as the decimal separator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WI.UndoDataGridView;
using WndFormPersistenz;
using WPCServer.WPC.Common;
using Xunit;

namespace WPC.Tests
{
    public class ComponentsTests
    {
        /// <summary>
        /// Writes each data row as column 0 followed by column 1, joined by commas; for example,
        /// rows (a,1) and (b,2) give "a1,b2".
        /// </summary>
        private static string Rows(DataGridView grid)
        {
            return string.Join(",", grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + "" + r.Cells[1].Value));
        }

        [Fact]
        public void UndoRedo_StepsThroughChanges_AndNewChangeDropsRedo()
        {
            UndoDataGridView grid = new UndoDataGridView();
            grid.Columns.Add("a", "a");
            grid.Columns.Add("b", "b");
            grid.Rows.Add("a", "1");
            // Each Add2UndoBuffer stores a snapshot; the three snapshots here are a1, then a1,b2,
            // then a1,b3.
            grid.Add2UndoBuffer();
            grid.Rows.Add("b", "2");
            grid.Add2UndoBuffer();
            grid.Rows[1].Cells[1].Value = "3";
            grid.Add2UndoBuffer();

            // The first undo steps back from a1,b3 to a1,b2.
            grid.Undo();
            Assert.Equal("a1,b2", Rows(grid));
            grid.Undo();
            // The second undo reaches the oldest snapshot, a1; the third has nothing earlier and
            // leaves the grid at a1.
            grid.Undo();
            Assert.Equal("a1", Rows(grid));
            grid.Redo();
            Assert.Equal("a1,b2", Rows(grid));

            // A snapshot recorded after the redo discards the a1,b3 step, so the following Redo
            // has nothing to reapply and the grid stays at a1,b2,c4.
            grid.Rows.Add("c", "4");
            grid.Add2UndoBuffer();
            grid.Redo();
            Assert.Equal("a1,b2,c4", Rows(grid));
            // The undo returns to the snapshot that came before the new one.
            grid.Undo();
            Assert.Equal("a1,b2", Rows(grid));
        }

        /// <summary>
        /// The controls sit in a TabPage inside a TabControl, not directly on the form, so
        /// SaveWndFrom has to search nested containers to find them.
        /// </summary>
        private static Form Dialog(out ListBox list, out TextBox text, out CheckBox check)
        {
            Form form = new Form();
            TabControl tabs = new TabControl();
            TabPage page = new TabPage();
            list = new ListBox { Name = "lst" };
            text = new TextBox { Name = "txt" };
            check = new CheckBox { Name = "ckb" };
            page.Controls.AddRange(new Control[] { list, text, check });
            tabs.TabPages.Add(page);
            form.Controls.Add(tabs);
            return form;
        }

        [Fact]
        public void SaveWndFrom_RoundTripsControlsInTabPage()
        {
            ListBox list, list2;
            TextBox text, text2;
            CheckBox check, check2;
            // Only the controls whose names are in this list are written and read.
            List<string> names = new List<string> { "lst", "txt", "ckb" };
            string path = Path.GetTempFileName();
            Form form = Dialog(out list, out text, out check);
            list.Items.AddRange(new object[] { "BMK", "Trennzeichen [:]" });
            text.Text = "-";
            check.Checked = true;
            new SaveWndFrom(form, names).SaveTo(path);

            Form form2 = Dialog(out list2, out text2, out check2);
            list2.Items.Add("old");
            // Reading a file that does not exist leaves the list as it was, still holding "old".
            new SaveWndFrom(form2, names).ReadFromFile(path + ".missing");
            Assert.Equal("old", list2.Items[0]);
            // Reading replaces the list's items instead of appending to them, so "old" is gone
            // afterwards.
            new SaveWndFrom(form2, names).ReadFromFile(path);
            Assert.Equal(new object[] { "BMK", "Trennzeichen [:]" }, list2.Items.Cast<object>());
            Assert.Equal("-", text2.Text);
            Assert.True(check2.Checked);
            File.Delete(path);
        }

        [Fact]
        public void Glob_ConvertsCommaAndPoint_AndEdgeCases()
        {
            // "1,50" and "1.5" give the same AWG size. A size with no AWG match, such as 3.00, and
            // text that is not a number both give "" rather than an exception.
            Assert.Equal("AWG16", Glob.Mm2Awg("1,50"));
            Assert.Equal("AWG16", Glob.Mm2Awg("1.5"));
            Assert.Equal("AWG28", Glob.Mm2Awg("0.08"));
            Assert.Equal("", Glob.Mm2Awg("3.00"));
            Assert.Equal("", Glob.Mm2Awg("-"));
            Assert.Equal("", Glob.Mm2Awg("Eplan format error"));

            // 100 mm / 25.4 = 3.937, shown as "3,94" with a comma; going back, 3.94 × 25.4 =
            // 100.08, which rounds to "100".
            Assert.Equal("3,94", Glob.Mm2Zoll("100"));
            Assert.Equal("", Glob.Mm2Zoll(""));
            Assert.Equal("100", Glob.Zoll2mm("3,94"));
            Assert.Equal("100", Glob.Zoll2mm("3.94"));
            Assert.Equal("", Glob.Zoll2mm(""));

            Assert.Equal(2.5, Glob.ToDouble("2,5"));
            Assert.Equal(2.5, Glob.ToDouble("2.5"));
            Assert.Throws<FormatException>(() => Glob.ToDouble("12 cm"));
        }
    }
}
