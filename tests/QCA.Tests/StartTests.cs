/*
 * Checks the main window just after construction with no instrument: the not-connected title, Open
 * enabled and Close disabled, the control group hidden, and two tabs for operation and graphing.
 */
using System.Windows.Forms;
using Xunit;

namespace QCA.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsNotConnected()
        {
            using (var app = new App())
            {
                Assert.Equal("LAB QuickConnect Application (Not Connected)", app.Frm.Text);
                Assert.True(app.Get<Button>("OpenBtn").Enabled);
                Assert.False(app.Get<Button>("CloseBtn").Enabled);
                Assert.False(app.Get<GroupBox>("ControlGrp").Visible);
                TabControl tabs = app.Get<TabControl>("InstrTabs");
                Assert.Equal(new[] { "Instrument Operation", "Graphing" },
                    new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text });
            }
        }
    }
}
