/*
 * Starts the main window over the shipped data and checks its grid, the version shown by the info
 * dialog, and that a chosen language is saved and used after a restart, down to the wire dialog's
 * rule defaults and the delete question.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using MultiLang;
using Xunit;

namespace WPC.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsOverShippedDataAndShowsItsVersion()
        {
            WPCMainFrm frm = MainWindow.Open();
            // 49 columns, the same count SettingsWPFTool is given in the settings tests.
            Assert.Equal(49, frm.DataView.ColumnCount);
            Assert.True(frm.DataView.Columns[0].Visible);
            Assert.False(string.IsNullOrEmpty(frm.DataView.Columns[48].HeaderText));

            var seen = MainWindow.Answering(() => MainWindow.Click(frm, "RbbInfo_Click"), MainWindow.Answer(DialogResult.OK));
            // The info message box text is the version string.
            Assert.Equal("5.2.1", seen[0]);
            frm.Close();
        }

        [Fact]
        public void ChosenLanguageIsKeptAndTheNextStartIsInEnglish()
        {
            WPCMainFrm frm = MainWindow.Open();
            // In the language dialog the second entry is picked and btnOK clicked; the message box
            // that follows is closed with OK.
            MainWindow.Answering(() => MainWindow.Click(frm, "RbbLanguage_Click"),
                MainWindow.Fill(form => MainWindow.Find<ComboBox>(form, "cmbLanguage").SelectedIndex = 1, "btnOK"),
                MainWindow.Answer(DialogResult.OK));

            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // Applies the saved choice: afterwards the thread's UI culture is en-US, so the
                // restarted window builds its texts in English.
                new SelectLanguage().LoadSettingsAndShow(false);
                Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
                frm = MainWindow.Restart(frm);
                Assert.Equal("Add", MainWindow.Get<Button>(frm, "btnAddWire").Text);
                Assert.Equal("Wire length (mm)", frm.DataView.Columns[6].HeaderText);

                // The wire dialog's end treatments are English now and still find the rule defaults.
                WireListTests.AddWire(frm, "1500");
                DataGridViewRow row = frm.DataView.Rows[0];
                // The source end, the source crimp length and the target column are filled from
                // the rule defaults, as they are in German.
                Assert.Equal(new object[] { "1", "8", "10" }, new[] { row.Cells[24].Value, row.Cells[27].Value, row.Cells[23].Value });
                var seen = MainWindow.Answering(() => MainWindow.Click(frm, "BtnDelete_Click"), MainWindow.Answer(DialogResult.No));
                Assert.Equal("Do you really want to delete the wire?", seen[0]);
                frm.Close();
            }
            finally
            {
                // Puts the culture back so later tests on this thread are not run in English.
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }
    }
}
