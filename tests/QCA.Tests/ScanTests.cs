/*
 * Drives the VI scan from the main window. Scan sets stop 0.3, interval 0.1 and a 0.2 delay, then
 * installs a dialog handler. The handler first answers the save-file dialog with a temp path, then
 * on each visit to the ScanFrm runs act, clicks Cancel when act returns true, and closes the
 * window once a new message has appeared and Close is enabled. It returns the file's lines and the
 * plot's point count. The tests check a full scan's output, and check that cancel, a fault, an
 * interlock and link loss each end the scan with their own message.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Wavelength.Instrument.IO;
using Xunit;

namespace QCA.Tests
{
    public class ScanTests
    {
        /// <summary>
        /// START SCAN with the sweep 0.1 to 0.3 A in 0.1 A steps, answering the save-file dialog;
        /// act runs on every tick while the scan window is open and returns true to stop the scan;
        /// chosen runs once the data file is chosen, before the scan starts.
        /// </summary>
        static string[] Scan(App app, System.Func<ScanFrm, bool> act, out int points, System.Action chosen = null)
        {
            // A unique temp file per scan, so that repeated scans in one test never read earlier
            // data.
            string file = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".txt");
            Ui.Enter(app.Frm, "DispIStopValLbl", "0.3");
            Ui.Enter(app.Frm, "DispIntervalValLbl", "0.1");
            app.Instr.Delay = 0.2;
            // Messages already shown are counted so the handler can tell when the scan adds a new
            // one.
            int before = app.Dialogs.Messages.Count;
            ScanFrm scan = null;
            app.Dialogs.Handle = f =>
            {
                // The save dialog is recognised by its type name; its file-name combo starts as
                // data.txt.
                if (f.GetType().Name == "DialogForm")
                {
                    f.Controls.OfType<ComboBox>().First(c => c.Text == "data.txt").Text = file;
                    // chosen runs after the path is entered and before Save starts the scan.
                    if (chosen != null)
                        chosen();
                    f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    return true;
                }
                scan = (ScanFrm)f;
                if (act(scan))
                    Ui.Click(scan, "CancelBtn");
                // Returning false leaves the scan window to be visited again; it is closed only
                // after a new message and once Close is enabled.
                if (app.Dialogs.Messages.Count == before || !Ui.Get<Button>(scan, "CloseBtn").Enabled)
                    return false;
                Ui.Click(scan, "CloseBtn");
                return true;
            };
            Ui.Click(app.Frm, "ScanStartImg");
            points = Ui.Get<Series>(scan, "Plot").Points.Count;
            return File.ReadAllLines(file);
        }

        [Fact]
        public void AScanWritesTheFileAndThePlotAndLeavesTheOutputOff()
        {
            using (var app = new App())
            {
                app.PowerUp();
                int points;
                string[] lines = Scan(app, s => false, out points);
                Assert.Equal("Scan complete.", app.Dialogs.Last);
                // A header line, then one row per step carrying the set current 0.1, 0.2 and 0.3.
                Assert.Equal("toffset\tiset\timon\tvmon", lines[0]);
                Assert.Equal(new[] { "0.1", "0.2", "0.3" }, lines.Skip(1).Select(l => l.Split('\t')[1]));
                // The last row gives imon 0.3 and vmon 1.65 for the 0.3 A step.
                Assert.Equal(new[] { "0.3", "1.65" }, lines[3].Split('\t').Skip(2));
                Assert.Equal(3, points);
                // After the scan the output is off and the setpoint is back at zero.
                Assert.False(app.Instr.Enable);
                Assert.Equal(0.0, app.Instr.Iset);
            }
        }

        [Fact]
        public void StopAFaultAnInterlockOrALostLinkEndTheScanWithItsOwnMessage()
        {
            using (var app = new App())
            {
                app.PowerUp();
                int points;
                // Cancels as soon as the window title shows the scan running.
                Scan(app, s => s.Text.EndsWith("Scanning..."), out points);
                Assert.Equal("The VI scan was canceled by the user.", app.Dialogs.Last);

                // An open-circuit fault during the scan ends it with the load message; the fault
                // is reset before the next scan.
                Scan(app, s => { app.Instr.SimFault = QCLInstrument.InstrFaultEnum.FAULT_OPEN_CIRCUIT; return false; }, out points);
                Assert.Equal("An open circuit was detected at the load.  Please verify the load and load connections.", app.Dialogs.Last);
                app.Instr.SimFault = QCLInstrument.InstrFaultEnum.FAULT_NONE;

                Scan(app, s =>
                {
                    if (s.Text.EndsWith("Scanning..."))
                        app.Instr.SimInterlocks = QCLInstrument.InstrStateFlags.DSubClear | QCLInstrument.InstrStateFlags.BNCClear;
                    return false;
                }, out points);
                Assert.Equal("Output current is disabled. The keyswitch is in the locked position.", app.Dialogs.Last);
                Assert.False(app.Instr.Enable);

                // The link is dropped once the file is chosen, before the scan starts.
                Scan(app, s => false, out points, () => app.Instr.SimLinkLost = true);
                Assert.Equal("Communication with the instrument has been lost.", app.Dialogs.Last);
            }
        }
    }
}
