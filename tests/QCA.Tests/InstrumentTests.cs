/*
 * Runs the main window against a simulated instrument through connection, remote-control hand-off,
 * power and output, disconnect and exit, and fault and link-loss handling. Each test builds an App
 * and drives the form through named controls. It uses app.Instr's Sim properties to put the
 * instrument into a state, and Ui.Pump to wait for changes that polling makes later.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Wavelength.Instrument.IO;
using Xunit;

namespace QCA.Tests
{
    public class InstrumentTests
    {
        /// <summary>
        /// Title bar text whenever no instrument is connected.
        /// </summary>
        const string NotConnected = "LAB QuickConnect Application (Not Connected)";

        [Fact]
        public void OpenReadsTheInstrumentAndStartsPolling()
        {
            using (var app = new App())
            {
                // An empty resource name fails with a dialog and leaves the title at the
                // not-connected text.
                app.Open("");
                Assert.StartsWith("Unable to open the specified instrument.", app.Dialogs.Last);
                Assert.Equal(NotConnected, app.Frm.Text);

                // A valid resource connects, and the title shows the model, serial number and
                // interface.
                app.Open("usb0");
                Assert.Equal("Simulated QCL: SIM-00001 (USB)", app.Frm.Text);
                // The setpoint box's limit of 2.0 and the current limit, shown with three
                // decimals, are read from the instrument on open.
                Assert.Equal(2.0, app.Get<QCATextBox>("DispSetValLbl").Context.Max);
                Assert.Equal("1.000", app.Get<QCATextBox>("DispIlimValLbl").Text);
                // A running IoTimer shows that polling has started.
                Assert.True(app.Get<System.Windows.Forms.Timer>("IoTimer").Enabled);
                // Pumped because the Remote and Open button states follow a later poll rather than
                // the open itself.
                Ui.Pump(() => app.Get<Button>("RemoteBtn").Enabled && !app.Get<Button>("OpenBtn").Enabled);
                // The help pages built after opening carry the instrument's serial number.
                string help = app.Get<System.Collections.IDictionary>("m_Help").Values
                    .Cast<HtmlPage>().First().ToHtml();
                Assert.Contains("SIM-00001", help);
                Assert.Contains("2026-08-01", help);
            }
        }

        [Fact]
        public void SeizeAndLocalHandControlBackAndForth()
        {
            using (var app = new App())
            {
                app.Open();
                // While the unit reports itself reserved, Remote fails with the
                // already-under-control message.
                app.Instr.SimReserved = true;
                Ui.Click(app.Frm, "RemoteBtn");
                Assert.StartsWith("Unable to take remote control.  The unit was already under control", app.Dialogs.Last);

                app.Instr.SimReserved = false;
                // Once the unit is free, seizing gives the Normal user and shows the four
                // privileged buttons, while Remote stays disabled.
                app.Seize();
                Assert.Equal("User: Normal", app.Get<Label>("DispUserLbl").Text);
                foreach (string b in new[] { "LocalBtn", "SUserBtn", "AdvBtn", "ProfileBtn" })
                    Assert.True(app.Get<Button>(b).Visible, b);
                Assert.False(app.Get<Button>("RemoteBtn").Enabled);

                // Local releases control; the user label hides on a later update, hence the pump
                // before checking the buttons.
                Ui.Click(app.Frm, "LocalBtn");
                Ui.Pump(() => !app.Get<Label>("DispUserLbl").Visible);
                Assert.True(app.Get<Button>("RemoteBtn").Enabled);
                Assert.False(app.Get<Button>("AdvBtn").Visible);
            }
        }

        [Fact]
        public void PowerShowsTheSelfCheckThenTheFrontPanelAndEnableDrivesTheMonitors()
        {
            using (var app = new App())
            {
                app.Open();
                app.Seize();
                // Power first shows the ProgressFrm self-check and only then the display panel, so
                // the checks wait for each in that order.
                Ui.Click(app.Frm, "PowerBtn");
                Ui.Pump(() => Application.OpenForms.OfType<ProgressFrm>().Any());
                Ui.Pump(() => app.Get<Panel>("DispPnl").Visible);
                Assert.False(Application.OpenForms.OfType<ProgressFrm>().Any());
                // The monitors read zero until the output is enabled.
                Assert.Equal("0.0000 A", app.Get<Label>("DispImonVal").Text);

                app.EnableOutput();
                // With the output enabled, the simulator reports 0.5 A and 1.95 V.
                Ui.Pump(() => app.Get<Label>("DispImonVal").Text == "0.5000 A");
                Ui.Pump(() => app.Get<Label>("DispVmonVal").Text == "1.95 V");

                Ui.Click(app.Frm, "EnableBtn");
                // Waits for both the monitor reading and the button state, since they update
                // separately.
                Ui.Pump(() => app.Get<Label>("DispImonVal").Text == "0.0000 A" && !app.Get<CheckImage>("EnableBtn").Checked);
                // A second press hides the panel and powers the instrument down.
                Ui.Click(app.Frm, "PowerBtn");
                Ui.Pump(() => !app.Get<Panel>("DispPnl").Visible);
                Assert.False(app.Instr.Power);
            }
        }

        [Fact]
        public void CloseInstrumentDisconnectsAndExitEndsThePollThread()
        {
            using (var app = new App())
            {
                app.Open();
                app.Seize();
                // Closing disconnects and resets the window to its not-connected layout with Open
                // available again.
                Ui.Click(app.Frm, "CloseBtn");
                Assert.Equal(NotConnected, app.Frm.Text);
                Assert.False(app.Instr.IsOpen);
                Assert.False(app.Get<GroupBox>("ControlGrp").Visible);
                Assert.True(app.Get<Button>("OpenBtn").Enabled);

                // The worker thread is captured before Exit so it can still be checked after the
                // form is gone.
                Thread worker = app.Get<Thread>("Worker");
                Ui.Click(app.Frm, "ExitBtn");
                // Either a disposed form or a hidden one counts as exited.
                Assert.True(app.Frm.IsDisposed || !app.Frm.Visible);
                Assert.False(worker.IsAlive);
            }
        }

        [Fact]
        public void AFaultIsShownAndALostLinkDisconnects()
        {
            using (var app = new App())
            {
                app.Open();
                // A surge fault comes through polling as its message. It is reset to none before
                // the link-loss step.
                app.Instr.SimFault = QCLInstrument.InstrFaultEnum.FAULT_SURGE;
                Ui.Pump(() => app.Dialogs.Messages.Contains(
                    "A current surge has been detected in the instrument.  Output has been disabled to protect the laser."));
                app.Instr.SimFault = QCLInstrument.InstrFaultEnum.FAULT_NONE;

                // A lost link makes polling close the instrument and return the title to the
                // not-connected text.
                app.Instr.SimLinkLost = true;
                Ui.Pump(() => app.Frm.Text == NotConnected);
                Assert.False(app.Instr.IsOpen);
            }
        }
    }
}
