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
            Assert.Equal(49, frm.DataView.ColumnCount);
            Assert.True(frm.DataView.Columns[0].Visible);
            Assert.False(string.IsNullOrEmpty(frm.DataView.Columns[48].HeaderText));

            var seen = MainWindow.Answering(() => MainWindow.Click(frm, "RbbInfo_Click"), MainWindow.Answer(DialogResult.OK));
            Assert.Equal("5.2.1", seen[0]);
            frm.Close();
        }

        [Fact]
        public void ChosenLanguageIsKeptAndAppliedAtTheNextStart()
        {
            WPCMainFrm frm = MainWindow.Open();
            MainWindow.Answering(() => MainWindow.Click(frm, "RbbLanguage_Click"),
                MainWindow.Fill(form => MainWindow.Find<ComboBox>(form, "cmbLanguage").SelectedIndex = 1, "btnOK"),
                MainWindow.Answer(DialogResult.OK));
            frm.Close();

            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            try
            {
                new SelectLanguage().LoadSettingsAndShow(false);
                Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }
    }
}
