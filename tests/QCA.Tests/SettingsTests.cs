/*
 * Checks in-place editing of the main window's value boxes. Enter writes the value to the
 * instrument, and an out-of-range entry shows a message and leaves the instrument unchanged.
 * Escape restores the shown value, and Tab and Shift+Tab move focus around a ring of boxes.
 * Leaving the delay box after typing 9 leaves it at 1.0 both on screen and on the instrument.
 */
using System.Windows.Forms;
using Xunit;

namespace QCA.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void EnterWritesEscapeAndLeaveRestoreAndTabWalksTheRing()
        {
            using (var app = new App())
            {
                app.PowerUp();
                QCATextBox set = app.Get<QCATextBox>("DispSetValLbl");
                set.Focus();
                // Focus puts the box into edit mode on a later update, hence the pump.
                Ui.Pump(() => set.UserEdit);

                Ui.Enter(app.Frm, "DispSetValLbl", "0.75");
                Assert.Equal(0.75, app.Instr.Iset);
                Assert.Equal("0.750", set.Text);

                // 5 is outside 0 to 2, so it is refused and Iset keeps 0.75.
                Ui.Enter(app.Frm, "DispSetValLbl", "5");
                Assert.Equal("The number must be between 0 and 2, inclusive, for the laser current set point.", app.Dialogs.Last);
                Assert.Equal(0.75, app.Instr.Iset);
                Ui.Key(set, Keys.Escape);
                Assert.Equal("0.750", set.Text);

                Ui.Enter(app.Frm, "DispSetValLbl", "0.6", Keys.Tab);
                Assert.Equal(0.6, app.Instr.Iset);
                Ui.Pump(() => app.Get<QCATextBox>("DispIlimValLbl").Focused);
                // Shift+Tab from the limit box returns to the setpoint, and from the setpoint
                // wraps to the interval box.
                Ui.Key(app.Get<QCATextBox>("DispIlimValLbl"), Keys.Tab | Keys.Shift);
                Ui.Pump(() => set.Focused);
                Ui.Key(set, Keys.Tab | Keys.Shift);
                Ui.Pump(() => app.Get<QCATextBox>("DispIntervalValLbl").Focused);

                QCATextBox delay = app.Get<QCATextBox>("DispDelayVal");
                delay.Focus();
                Ui.Pump(() => delay.UserEdit);
                // 9 is typed without Enter; moving focus away ends the edit.
                delay.Text = "9";
                set.Focus();
                Ui.Pump(() => !delay.UserEdit);
                Assert.Equal("1.0", delay.Text);
                Assert.Equal(1.0, app.Instr.Delay);
            }
        }
    }
}
