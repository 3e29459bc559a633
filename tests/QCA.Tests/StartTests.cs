using System.Windows.Forms;
using Xunit;

namespace QCA.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsNotConnected()
        {
            using (var frm = new MainFrm())
            {
                frm.Show();
                Application.DoEvents();
                Assert.Equal("LAB QuickConnect Application (Not Connected)", frm.Text);
                frm.Close();
            }
        }
    }
}
