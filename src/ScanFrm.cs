/*
 * Runs a current-voltage sweep as a dialog. On load it asks for a tab-separated output file and
 * sets up the chart; a 200 ms timer then drives a state machine that powers the instrument,
 * enables output, steps the set current through Config's values, and records each reading to the
 * file and the plot. Any state that fails sets UserError and sends the machine to the completion
 * state, which closes the file, zeroes the current and disables output before the result is shown.
 * Instr, Data, Flags and Config are used without null checks once the form loads, and Data and
 * Flags are only read here.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Wavelength.Instrument.IO;

namespace QCA
{
    public partial class ScanFrm : Form
    {
        #region Constants
        /// <summary>
        /// UISetStatus replaces this token inside TITLE_BAR, so a status of "Scanning..." gives the
        /// title "LAB VI Scan : Scanning...".
        /// </summary>
        const string TOKEN_STATUS = "($STATUS)";
        const string TITLE_BAR = "LAB VI Scan : ($STATUS)";

        /// <summary>
        /// Milliseconds SMWaitPower waits for the power flag, counted from T0, before it gives up
        /// (25000 ms = 25 s).
        /// </summary>
        const int PERIOD_POWER = 25000;
        /// <summary>
        /// Milliseconds added to the instrument's own delay to form the output-enable timeout in
        /// SMWaitOutput.
        /// </summary>
        const int PERIOD_BASE_ENABLE = 1000;
        #endregion

        #region Classes and Structures
        /// <summary>
        /// UIComplete looks up UserError in m_ErrorMessages for every value except Success, so a
        /// new member needs a matching entry there or the lookup throws.
        /// </summary>
        enum UserErrorEnum : int
        {
            Success,
            Fault,
            LoadOpen,
            LoadShort,
            IOError,            
            Power,
            Enable,
            Output,
            KeyInterlock,
            DSubInterlock,
            BNCInterlock,
            Control,
            UserAbort,
            File
        }
        Dictionary<UserErrorEnum, string> m_ErrorMessages;

        enum ScanStateEnum : uint
        {
            StateInit=0,
            StateWaitPower,
            StateWaitOutput,
            StateScan,
            StateComplete,
        }

        /// <summary>
        /// How SMProcess reacts: Complete moves to the next state and resets T0, Pending stays put,
        /// Error jumps to StateComplete, and Abort stops the timer loop; only SMComplete returns
        /// Abort.
        /// </summary>
        enum ScanStateResult : uint
        {
            Complete = 0,
            Pending,
            Error,
            Abort,
        }
        #endregion

        #region Attributes
        public QCLInstrument Instr = null;
        public InstrDataSafe Data = null;
        public InstrFlagsSafe Flags = null;
        public ScanConfig Config = null;
        public string LogFilePath;
        Series Plot = null;

        StreamWriter LogFile;
        /// <summary>
        /// Time of the last state change or of the last setpoint write; it is the base for both the
        /// wait timeouts and the per-step interval.
        /// </summary>
        DateTime T0;
        /// <summary>
        /// Time the first setpoint was written; it gives the toffset column and the progress bar.
        /// </summary>
        DateTime TStart;
        ScanStateEnum ScanState;
        UserErrorEnum UserError;
        /// <summary>
        /// Keeps its last value when a read throws, so a failed read reuses the previous fault
        /// state.
        /// </summary>
        QCLInstrument.InstrFaultEnum Fault;
        /// <summary>
        /// Index of the step being applied, running from 0 to Config.StepCount inclusive, so a scan
        /// has StepCount + 1 points.
        /// </summary>
        int ScanCursor;
        bool AbortScan;
        /// <summary>
        /// Both in milliseconds, set by SMInit.
        /// </summary>
        double DelayWaitEnable;
        double TExpected;
        #endregion

        public ScanFrm()
        {
            InitializeComponent();
            LogFile = null;
            AbortScan = false;
            ScanCursor = 0;

            m_ErrorMessages = new Dictionary<UserErrorEnum, string>();
            m_ErrorMessages.Add(UserErrorEnum.Fault, "An instrument fault occurred.");
            m_ErrorMessages.Add(UserErrorEnum.LoadOpen, "An open circuit was detected at the load.  Please verify the load and load connections.");
            m_ErrorMessages.Add(UserErrorEnum.LoadShort, "A short circuit was detected at the load terminals.  Please verify the load and load connections.");
            m_ErrorMessages.Add(UserErrorEnum.IOError, "Communication with the instrument has been lost.");
            m_ErrorMessages.Add(UserErrorEnum.Power, "Power was lost during the scan.");
            m_ErrorMessages.Add(UserErrorEnum.Enable, "Output current was disabled during the scan.");
            m_ErrorMessages.Add(UserErrorEnum.Output, "Scan was canceled because output current was disabled.");
            m_ErrorMessages.Add(UserErrorEnum.KeyInterlock, "Output current is disabled. The keyswitch is in the locked position.");
            m_ErrorMessages.Add(UserErrorEnum.DSubInterlock, "Output current disabled. Pins 1 & 2 on the QCL D-SUB are not tied.");
            m_ErrorMessages.Add(UserErrorEnum.BNCInterlock, "Output current disabled. The Active Interlock is not shorted.");
            m_ErrorMessages.Add(UserErrorEnum.Control, "The instrument must be in stand alone mode to perform a scan.");
            m_ErrorMessages.Add(UserErrorEnum.UserAbort, "The VI scan was canceled by the user.");
            m_ErrorMessages.Add(UserErrorEnum.File, "A file IO error occurred writing to the specified data file.");
        }

        #region UI Interface

        /// <summary>
        /// The title bar doubles as the status line.
        /// </summary>
        void UISetStatus(String msg)
        {
            this.Text = TITLE_BAR.Replace(TOKEN_STATUS, msg);
        }

        /// <summary>
        /// If the file dialog is cancelled or the file can't be created, the timer never starts and
        /// DialogResult is set to Cancel, which closes the form when it was shown with ShowDialog.
        /// </summary>
        void UISetup()
        {
            UISetStatus("Initializing...");
            bool bSuccess = false;
            // UIConfigGraph runs only when a file was opened, because && short-circuits.
            if (UIGetLogFile() && UIConfigGraph())
                bSuccess = true;

            if (bSuccess)
                ScanTimer.Start();
            else
                DialogResult = DialogResult.Cancel;
        }

        void UIComplete()
        {
            if (UserError == UserErrorEnum.Success)
            {
                UISetStatus("Scan Complete");
                MessageBox.Show(this, "Scan complete.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                UISetStatus("Scan Error");
                MessageBox.Show(this, m_ErrorMessages[UserError], "Scan Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Called at the start of each tick, before SMProcess, so it shows the state left by the
        /// previous step. Stop Scan stays enabled until the scan ends or a cancel is requested;
        /// Close is enabled only once the machine reaches StateComplete.
        /// </summary>
        void UIUpdateUser()
        {
            bool bScanMsg = ScanState != ScanStateEnum.StateComplete;
            bool bScanUI = ScanState == ScanStateEnum.StateScan;
            CancelBtn.Enabled = (bScanMsg && !AbortScan);
            CloseBtn.Enabled = (!bScanMsg);

            ImonTxt.Text = string.Format(MainFrm.FORMAT_IMON, Data.Imon);
            VmonTxt.Text = string.Format(MainFrm.FORMAT_VMON, Data.Vmon);

            ImonLbl.Visible = bScanUI;
            ImonTxt.Visible = bScanUI;
            ImonUnits.Visible = bScanUI;
            VmonLbl.Visible = bScanUI;
            VmonTxt.Visible = bScanUI;
            VmonUnits.Visible = bScanUI;
            ScanProg.Visible = bScanUI;
            if (bScanUI)
            {
                // Progress is elapsed time over the expected time: with TExpected 7000 ms and 3500
                // ms elapsed, dProg is 0.5 and the bar sits halfway through its range.
                TimeSpan tsTime = (DateTime.Now - TStart);
                double dProg = tsTime.TotalMilliseconds / TExpected;
                int nRange = ScanProg.Maximum - ScanProg.Minimum;
                if (dProg < 0.0)
                    dProg = 0.0;
                if (dProg > 1.0)
                    dProg = 1.0;
                ScanProg.Value = ScanProg.Minimum + (int)(nRange * dProg);
            }

            // A requested cancel turns the bar red until the abort takes effect.
            if (AbortScan)
                ScanProg.ForeColor = Color.Red;
        }

        bool UIGetLogFile()
        {
            SaveFileDialog dlgFile = new SaveFileDialog();
            dlgFile.Title = "Specify Data File";
            dlgFile.DefaultExt = ".txt";
            dlgFile.AddExtension = true;
            dlgFile.OverwritePrompt = true;
            dlgFile.CheckPathExists = true;
            dlgFile.ValidateNames = true;
            dlgFile.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            dlgFile.FilterIndex = 0;
            dlgFile.CheckFileExists = false;
            dlgFile.FileName = "data.txt";
            dlgFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            DialogResult res = dlgFile.ShowDialog(this);
            if (res != DialogResult.OK)
                return false;

            LogFilePath = dlgFile.FileName;
            try
            {
                // CreateText replaces any existing file; the dialog has already asked before
                // overwriting.
                LogFile = File.CreateText(LogFilePath);
                // Column order must match the line SMScan writes for each step.
                LogFile.WriteLine("toffset\tiset\timon\tvmon");
                LogFile.Flush();
            }
            catch
            {
                MessageBox.Show(this,
                    "The specified location and file name could not be created.  Please make sure that you have write access to the specified location, and that the target location has free space available.",
                    "File Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// X is measured current and Y is measured voltage. The X axis runs from zero to 10% above
        /// the larger end of the sweep, so Start 0 and Stop 1.5 give a maximum of 1.65; the Y axis
        /// tops out at the instrument's voltage limit.
        /// </summary>
        bool UIConfigGraph()
        {
            Plot = new Series();
            Plot.ChartType = SeriesChartType.Line;
            Plot.LegendText = "Laser Voltage";
            double dMin = Math.Min(Config.Start, Config.Stop);
            double dMax = Math.Max(Config.Start, Config.Stop);

            Plot.XAxisType = AxisType.Primary;
            Plot.XValueType = ChartValueType.Double;
            Plot.YAxisType = AxisType.Primary;
            Plot.YValueType = ChartValueType.Double;
            ScanGraph.Series.Add(Plot);

            Plot.ChartArea = ScanGraph.ChartAreas[0].Name;

            ScanGraph.ChartAreas[0].AxisX.IsStartedFromZero = true;
            ScanGraph.ChartAreas[0].AxisX.Maximum = dMax * 1.10;
            ScanGraph.ChartAreas[0].AxisX.Title = "Laser Current";
            ScanGraph.ChartAreas[0].AxisX.LabelStyle.Format = "N3";

            ScanGraph.ChartAreas[0].AxisY.IsStartedFromZero = true;
            ScanGraph.ChartAreas[0].AxisY.Maximum = Data.Vlim;
            ScanGraph.ChartAreas[0].AxisY.Title = "Laser Voltage";
            ScanGraph.ChartAreas[0].AxisY.LabelStyle.Format = "N2";

            return true;
        }

        /// <summary>
        /// Runs when the form closes; after a scan SMComplete has already closed the file and set
        /// LogFile to null, so this only matters when the form closes mid-scan.
        /// </summary>
        void UIClose()
        {
            if (LogFile != null)
            {
                try { LogFile.Flush(); LogFile.Close(); }
                catch { }
                LogFile = null;
            }
        }

        /// <summary>
        /// Only sets a flag: the next SMCheckInstr call reports UserAbort as an error, so the scan
        /// still passes through SMComplete and the instrument is shut down.
        /// </summary>
        void UICancelScan()
        {
            AbortScan = true;
            CancelBtn.Enabled = false;
        }

        #endregion

        #region State Machine
        /// <summary>
        /// Runs one step of the current state and returns whether the timer should keep running.
        /// </summary>
        bool SMProcess()
        {
            bool bContinue = true;
            ScanStateResult res = ScanStateResult.Error;
            switch (ScanState)
            {
                case ScanStateEnum.StateInit:
                    res = SMInit();
                    if (res == ScanStateResult.Complete)
                        ScanState = ScanStateEnum.StateWaitPower;
                    break;

                case ScanStateEnum.StateWaitPower:
                    res = SMWaitPower();
                    if (res == ScanStateResult.Complete)
                        ScanState = ScanStateEnum.StateWaitOutput;
                    break;

                case ScanStateEnum.StateWaitOutput:
                    res = SMWaitOutput();
                    if (res == ScanStateResult.Complete)
                        ScanState = ScanStateEnum.StateScan;
                    break;

                case ScanStateEnum.StateScan:
                    res = SMScan();
                    if (res == ScanStateResult.Complete)
                        ScanState = ScanStateEnum.StateComplete;
                    break;

                case ScanStateEnum.StateComplete:
                    res = SMComplete();
                    break;
            }

            // A Complete result resets T0 so the next state's timeouts count from the transition.
            // An Error sets the state to StateComplete and still returns true, so SMComplete runs
            // on the next tick. An Abort refreshes the controls once more, with Close now enabled,
            // shows the result, and stops the loop.
            if (res == ScanStateResult.Complete)
                T0 = DateTime.Now;
            else if (res == ScanStateResult.Error)
                ScanState = ScanStateEnum.StateComplete;
            else if (res == ScanStateResult.Abort)
            {
                UIUpdateUser();
                UIComplete();
                bContinue = false;
            }

            return bContinue;
        }

        /// <summary>
        /// Returns only Error or Pending, never Complete. The checks run in order (fault, power,
        /// output, user cancel), so the first one that fails decides which message the user sees.
        /// </summary>
        ScanStateResult SMCheckInstr(bool bCheckPower, bool bCheckEnable)
        {
            // A read error is ignored here and the previous Fault value is checked instead.
            try { Fault = Instr.Fault; }
            catch { }
            if (Fault != QCLInstrument.InstrFaultEnum.None)
            {
                if (Fault == QCLInstrument.InstrFaultEnum.LoadOpen)
                    UserError = UserErrorEnum.LoadOpen;
                else if (Fault == QCLInstrument.InstrFaultEnum.LoadShort)
                    UserError = UserErrorEnum.LoadShort;
                else
                    UserError = UserErrorEnum.Fault;
                return ScanStateResult.Error;
            }

            if ((bCheckPower) && (!Flags.States.HasFlag(QCLInstrument.InstrStateFlags.PowerEnabled)))
            {
                UserError = UserErrorEnum.Power;
                return ScanStateResult.Error;
            }

            if ((bCheckEnable) && (!Flags.States.HasFlag(QCLInstrument.InstrStateFlags.OutputEnabled)))
            {
                // When output is off, the first interlock still open is reported; only if all are
                // clear is it put down to output being disabled.
                if (!Flags.States.HasFlag(QCLInstrument.InstrStateFlags.KeyswitchClear))
                    UserError = UserErrorEnum.KeyInterlock;
                else if (!Flags.States.HasFlag(QCLInstrument.InstrStateFlags.DSubClear))
                    UserError = UserErrorEnum.DSubInterlock;
                else if (!Flags.States.HasFlag(QCLInstrument.InstrStateFlags.BNCClear))
                    UserError = UserErrorEnum.BNCInterlock;
                else
                    UserError = UserErrorEnum.Output;
                return ScanStateResult.Error;
            }

            if (AbortScan)
            {
                UserError = UserErrorEnum.UserAbort;
                return ScanStateResult.Error;
            }

            return ScanStateResult.Pending;
        }

        ScanStateResult SMInit()
        {
            ScanStateResult res = ScanStateResult.Complete;
            double dDelay = 0.0;

            if (SMCheckInstr(false, false) == ScanStateResult.Error)
                return ScanStateResult.Error;

            try { dDelay = Instr.Delay; }
            catch { UserError = UserErrorEnum.IOError; return ScanStateResult.Error; }
            // For example, an instrument delay of 2 s gives an enable timeout of 2000 + 1000 =
            // 3000 ms.
            DelayWaitEnable = dDelay * 1000.0 + PERIOD_BASE_ENABLE;
            // Each of the StepCount + 1 steps is assumed to take the step interval plus one timer
            // period: Interval 0.5 s and StepCount 9 give (500 + 200) × 10 = 7000 ms.
            TExpected = (Config.Interval * 1000.0 + ScanTimer.Interval) * (Config.StepCount + 1);

            UISetStatus("Powering up...");
            // IOError stands while the write can throw; once it succeeds, UserError becomes Power,
            // so a later SMWaitPower timeout, which sets no error of its own, is reported as a
            // power problem.
            UserError = UserErrorEnum.IOError;
            try
            {
                Instr.Power = true;
                UserError = UserErrorEnum.Power;
            }
            catch { res = ScanStateResult.Error; }

            return res;
        }

        ScanStateResult SMWaitPower()
        {
            ScanStateResult res = ScanStateResult.Pending;

            if (SMCheckInstr(false, false) == ScanStateResult.Error)
                return ScanStateResult.Error;

            if (Flags.States.HasFlag(QCLInstrument.InstrStateFlags.PowerEnabled))
            {
                res = ScanStateResult.Complete;
                UISetStatus("Enabling output...");
                // The same pattern: IOError if the write throws, otherwise Enable, which a timeout
                // in SMWaitOutput then reports.
                UserError = UserErrorEnum.IOError;
                try
                {
                    Instr.Enable = true;
                    UserError = UserErrorEnum.Enable;
                }
                catch { res = ScanStateResult.Error; }
            }
            else
            {
                TimeSpan tsTime = DateTime.Now - T0;
                if (tsTime.TotalMilliseconds > PERIOD_POWER)
                    res = ScanStateResult.Error;
            }

            return res;
        }

        ScanStateResult SMWaitOutput()
        {
            ScanStateResult res = ScanStateResult.Pending;
            // Power is required from here on; output is not checked yet because it is still
            // turning on.
            if (SMCheckInstr(true, false) == ScanStateResult.Error)
                return ScanStateResult.Error;

            if (Flags.States.HasFlag(QCLInstrument.InstrStateFlags.OutputEnabled))
            {
                UISetStatus("Scanning...");
                UserError = UserErrorEnum.IOError;
                res = ScanStateResult.Complete;
                try
                {
                    // The first setpoint goes out here, and the scan clock starts; SMProcess
                    // resets T0 when this state completes.
                    ScanCursor = 0;
                    Instr.Iset = Config.StepVal(ScanCursor);
                    TStart = DateTime.Now;
                }
                catch { res = ScanStateResult.Error; }
            }
            else
            {
                TimeSpan tsTime = DateTime.Now - T0;
                if (tsTime.TotalMilliseconds > DelayWaitEnable)
                    res = ScanStateResult.Error;
            }

            return res;
        }

        /// <summary>
        /// On the first tick where more than Config.Interval seconds have passed since the last
        /// setpoint, it logs and plots the reading for that step, then writes the next setpoint or
        /// finishes. The readings come from Data, not from a fresh instrument query.
        /// </summary>
        ScanStateResult SMScan()
        {
            ScanStateResult res = ScanStateResult.Pending;
            TimeSpan tsAct = DateTime.Now - T0;
            TimeSpan tsTime = DateTime.Now - TStart;
            if (SMCheckInstr(true, true) == ScanStateResult.Error)
                return ScanStateResult.Error;

            if (tsAct.TotalSeconds > Config.Interval)
            {
                double dISet = Config.StepVal(ScanCursor);
                double dImon = Data.Imon;
                double dVmon = Data.Vmon;
                string strLine = string.Format("{0}\t{1}\t{2}\t{3}", tsTime.TotalSeconds, dISet, dImon, dVmon);
                Plot.Points.AddXY(dImon, dVmon);
                try
                {
                    LogFile.WriteLine(strLine);
                    LogFile.Flush();
                }
                catch
                {
                    UserError = UserErrorEnum.File;
                    return ScanStateResult.Error;
                }
                
                // With StepCount 9, steps 0 to 9 are recorded; after step 9 the cursor becomes 10
                // and the scan completes with Success.
                if (++ScanCursor > Config.StepCount)
                {
                    res = ScanStateResult.Complete;
                    UserError = UserErrorEnum.Success;
                }
                else
                {
                    try 
                    { 
                        Instr.Iset = Config.StepVal(ScanCursor);
                        T0 = DateTime.Now;
                    }
                    catch
                    {
                        UserError = UserErrorEnum.IOError;
                        res = ScanStateResult.Error;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Runs after success and after every error. Each shutdown step has its own try so that one
        /// failure doesn't skip the others, and the current is zeroed before the output is
        /// disabled.
        /// </summary>
        ScanStateResult SMComplete()
        {
            try { LogFile.Flush(); LogFile.Close(); }
            catch { }
            LogFile = null;

            try { Instr.Iset = 0.0; }
            catch { }
            try { Instr.Enable = false; }
            catch { }
            return ScanStateResult.Abort;
        }
        #endregion

        #region Event Handlers

        private void ScanFrm_Load(object sender, EventArgs e)
        {
            UISetup();
        }

        private void ScanFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            UIClose();
        }

        /// <summary>
        /// Stopping the timer first keeps ticks from re-entering while a step runs or while the
        /// result message box is open; the timer restarts only if SMProcess says to continue.
        /// </summary>
        private void ScanTimer_Tick(object sender, EventArgs e)
        {
            ScanTimer.Stop();
            UIUpdateUser();
            ScanTimer.Enabled = SMProcess();
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            UICancelScan();
        }
        #endregion
    }
}
