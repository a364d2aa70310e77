using System.Windows.Forms;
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
    }
}
