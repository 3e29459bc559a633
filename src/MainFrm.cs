/*
 * Main window of a desktop application that connects to a laser current-source instrument over USB
 * or Ethernet, shows its live current and voltage monitors, lets the operator edit setpoints,
 * limits and VI scan parameters, graphs the monitors and shows context help. A background thread,
 * released by StartTrigger, repeatedly reads instrument flags, monitor values and control values
 * into the shared InstrFlags, InstrData and VIScan objects. On the UI thread a 200 ms IoTimer
 * reads those objects, enables or hides controls through UIEnableControls and refreshes text and
 * chart points through UIOpGetData. Connecting runs UIOpen, which loads the setup with
 * UIGetInitialData, then signals the worker and starts the timer. UIClose reverses this and is
 * also reached after repeated polling failures or when the form closes. Edits flow from the
 * QCATextBox events through UIGetReal range checks to per-field Accept methods, which write
 * through UIUpdateControl.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.ComponentModel;
using Wavelength.Instrument.IO;

namespace QCA
{
    /// <summary>
    /// Owns the instrument connection, the polling thread and its two signal events, the shared
    /// data holders written by that thread and read by the timer, and the maps that drive tab
    /// order, fault text and help pages.
    /// </summary>
    public class MainFrm : Form
    {
        #region Constants

        //
        // Minimum time in milliseconds between changes to a profile
        //
        private const int LOCK_PERIOD = 1000;

        //
        // Maximum number of errors encountered with the instrument at any one time
        // to detect if the instrument has been powered off or unplugged
        //
        private const int ERROR_THRESHOLD = 5;

        //
        // Number of configured profile IDs  supported by the instrument
        //
        public const uint PROFILE_COUNT = 11;

        //
        // Profile ID of the factory default configuration on the instrument
        //
        public const uint PROFILE_FACTORY = 0;

        //
        // Numeric format specifications for displayed data
        //
        public const string FORMAT_IMON = "{0:N4}";
        /// <summary>
        /// The N specifier rounds and adds the current culture's group separators: with 1.23456
        /// this gives "1.2346 A", and with 1234.5 under an English culture it gives "1,234.5000 A".
        /// </summary>
        public const string FORMAT_IMON_UNITS = "{0:N4} A";
        public const string FORMAT_VMON = "{0:N2}";
        public const string FORMAT_VMON_UNITS = "{0:N2} V";
        /// <summary>
        /// Current setpoints and scan currents use three decimals, which matches the
        /// Math.Round(..., 3) applied to their input limits in UIGetInitialData. A value typed at
        /// the displayed precision therefore compares exactly against the limits.
        /// </summary>
        public const string FORMAT_ISET = "{0:N3}";
        public const string FORMAT_ISET_UNITS = "{0:N3} A";
        public const string FORMAT_ILIM = "{0:N3}";
        public const string FORMAT_ILIM_UNITS = "{0:N3} A";
        public const string FORMAT_VLIM = "{0:N2}";
        public const string FORMAT_VLIM_UNITS = "{0:N2} V";
        public const string FORMAT_RCABLE = "{0:N3}";
        public const string FORMAT_RCABLE_UNITS = "{0:N3} Ω";
        /// <summary>
        /// Time fields show one decimal, which matches the fixed 0.1 to 10.0 s interval limits and
        /// the 0 to 5 s delay limits.
        /// </summary>
        public const string FORMAT_TIME = "{0:N1}";
        public const string FORMAT_TIME_UNITS = "{0:N1} s";

        //
        // String segments for labels
        //
        private const string TITLE_DEFAULT      = "LAB QuickConnect Application (Not Connected)";
        /// <summary>
        /// UIOpen fills in the three placeholders from the model, serial and controller name. Only
        /// "($BUS)" is replaced in the last group, so its outer parentheses stay and a bus name X
        /// appears as "(X)" in the title.
        /// </summary>
        private const string TITLE_CONNECTED    = "($MODEL): ($SERIAL) (($BUS))";
        /// <summary>
        /// Wait text for the ProgressFrm that UIEnableControls shows while the PowerDown state is
        /// set and comm control has not arrived.
        /// </summary>
        private const string MSG_POWER = "Please wait while the instrument completes a self-check.";
        /// <summary>
        /// The serial placeholder is shared by the window title in UIOpen and by the HTML_INFO
        /// table in HelpSetDefault.
        /// </summary>
        private const string HTML_FLD_SERIAL    = "($SERIAL)";
        private const string HTML_FLD_VERSION   = "($FWVER)";
        private const string HTML_FLD_CALDATE   = "($CALDATE)";

        //
        // Content of message boxes on the help tab
        //
        private const string HTML_INFO    =
            "<p><b>Instrument Information</b></p>"
            + "<table cellpadding=\"0\" cellspacing=\"0\">"
            + "<tr><td>Serial Number:</td><td style=\"padding-left: 5px;\">($SERIAL)</td></tr>"
            + "<tr><td>Firmware Version:</td><td style=\"padding-left: 5px;\">($FWVER)</td></tr>"
            + "<tr><td>Last Calibration:</td><td style=\"padding-left: 5px;\">($CALDATE)</td></tr>"
            + "</table>";
        /// <summary>
        /// Base text of the default help page. HelpSetDefault appends the filled-in HTML_INFO table
        /// to it once an instrument is open.
        /// </summary>
        private const string HTML_SUPPORT =
            "If assistance is required, contact Example Instruments Technical Support.\n\n" +
            "<a href=\"mailto:support@instruments.example\">support@instruments.example</a>\n" +
            "<a href=\"http://www.instruments.example/support/\" target=\"_blank\">Support Website</a>\n" +
            "Phone: (555) 010-0100\n" +
            "Fax: (555) 010-0101";

        //
        // User status display on the UI
        //
        private const string USER_ANON = "User: Anonymous";
        /// <summary>
        /// UIEnableControls picks Admin over Super over Normal. When none of the three session
        /// flags is set, the user label gets an empty string.
        /// </summary>
        private const string USER_NORMAL = "User: Normal";
        private const string USER_SUPER  = "User: Super";
        private const string USER_ADMIN  = "User: Admin";

        //
        // URL of directory that contains all graphics resources for this application
        //
        private const string BASE_IMAGE_PATH =
            "G:\\eng\\projects\\instruments\\SoftwareApps\\instrument\\QCA\\Graphics\\";

        //
        // Expected time in seconds after power is applied until the internal checks are complete
        //
        private const double PERIOD_POWER       = 25.0;

        #endregion Constants

        #region Constructor

        /// <summary>
        /// Builds the instrument object, the signal events, the worker thread, the shared holders,
        /// the profile slots and the two chart series, then starts the worker. InitializeComponent
        /// has to run first, because later steps touch designer controls such as DispDelayVal and
        /// every QCATextBox configured in UIInitTabOrder.
        /// </summary>
        public MainFrm()
        {
            InitializeComponent();

            // One instrument object serves the whole lifetime of the form. UIOpen opens it and
            // UIClose closes it, but it is never replaced.
            Instr = new QCLInstrument();

            Text = TITLE_DEFAULT;

            // Both events start unsignalled. Each Set releases one WaitAny in ThreadEntry and then
            // resets automatically, so one Set counts as exactly one start or stop request.
            StartTrigger    = new AutoResetEvent(false);
            StopTrigger     = new AutoResetEvent(false);
            // The thread is a foreground thread, since IsBackground is left at its default.
            // AppClose aborts and joins it so the process can exit.
            Worker          = new Thread(ThreadEntry);

            VIScan          = new ScanConfig();
            InstrData       = new InstrDataSafe();
            InstrFlags      = new InstrFlagsSafe();

            // Eleven slots, indexed 0 to 10. Slot 0 is the PROFILE_FACTORY slot.
            Profile         = new InstrProfile[PROFILE_COUNT];

            for (uint i = 0; i < PROFILE_COUNT; ++i)
            {
                Profile[i] = new InstrProfile();
                // Each slot carries its own index as its ID. UIGetProfiles later writes the same
                // value again when it reloads the slot.
                Profile[i].ProfileID = i;
            }

            ProgFrm         = null;

            // Current is drawn on the primary axes. The chart checkbox handler adds and removes
            // this series and resets its axis types.
            ImonSeries      = new Series("Current Monitor");
            ImonSeries.XAxisType = AxisType.Primary;
            ImonSeries.Color = Color.Red;
            ImonSeries.ChartType = SeriesChartType.Line;
            // X values are DateTime.ToOADate results, that is, days as a double. AxisX therefore
            // formats them as times and limits them with OADate values in UIOpGetData.
            ImonSeries.XValueType = ChartValueType.Time;
            ImonSeries.YValueType = ChartValueType.Double;

            VmonSeries      = new Series("Voltage Monitor");
            // GraphVmonChk_CheckedChanged resets XAxisType to Primary and sets YAxisType to
            // Secondary when the series is added. Voltage therefore uses AxisY2 while sharing the
            // time axis.
            VmonSeries.XAxisType = AxisType.Secondary;
            VmonSeries.Color = Color.Blue;
            VmonSeries.ChartType = SeriesChartType.Line;
            VmonSeries.XValueType = ChartValueType.Time;
            VmonSeries.YValueType = ChartValueType.Double;

            // UIOpGetData trims each series to 100 points. At the 200 ms timer interval that is
            // about 20 s of history when ticks run promptly.
            MaxDataPoints   = 100;

            // While this is true, UIEnableControls skips the fault query and its message boxes.
            IsVIRunning     = false;

            // Gives the turn-on delay field a white static-label colour. This is set in code,
            // after InitializeComponent has assigned styleSheet1 to it.
            DispDelayVal.ColorScheme.StaticLabel    = Color.White;

            // The worker starts now but only waits in 200 ms slices until UIOpen sets
            // StartTrigger. It does not touch the instrument before a connection exists.
            Worker.Start();

            // HelpInit must run before any HelpShow call, including the one in MainFrm_Load.
            // UIInitFaultMessages fills the map indexed by UIEnableControls. UIInitTabOrder
            // attaches the InputCtx objects that every edit handler dereferences.
            HelpInit();
            UIInitFaultMessages();
            UIInitTabOrder();
        }

        #endregion Constructor

        #region ((Private) Member variables)

        //
        // Background thread of this application
        //
        private Thread                  Worker;

        //
        // Signaller to start the background thread polling the instrument
        //
        private AutoResetEvent          StartTrigger;

        //
        // Signaller to stop the background thread polling the instrument
        //
        private AutoResetEvent          StopTrigger;

        //
        // Instrument of which to retrieve properties and change values on
        //
        private QCLInstrument           Instr;
        /// <summary>
        /// Non-null only while a power-up progress window has been created by UIEnableControls.
        /// UIEnableControls and UIClose close it and reset this to null.
        /// </summary>
        private ProgressFrm             ProgFrm;

        /// <summary>
        /// Scan start, stop, step and interval. The worker writes it while the Local session flag
        /// is clear, UIUpdateControl and UIGetInitialData write it on the UI thread, and UIScan
        /// hands it to ScanFrm.
        /// </summary>
        private ScanConfig              VIScan;
        /// <summary>
        /// Monitor and control values. The worker writes them and UIOpGetData reads them on each
        /// timer tick.
        /// </summary>
        private InstrDataSafe           InstrData;
        /// <summary>
        /// Session, event, state and app flags come from the worker. IsPwdLocked and BlockedPrivs
        /// come from UIGetPerms on the UI thread. UIHasPriv and UIEnableControls read them to
        /// decide what the operator may do.
        /// </summary>
        private InstrFlagsSafe          InstrFlags;

        /// <summary>
        /// The same array is handed to ProfileEditor, so the editor works on these objects
        /// directly.
        /// </summary>
        private InstrProfile[]          Profile;

        //
        // Next input field to capture focus when the tab key is pressed
        //
        private Dictionary<QCATextBox, TabLinkNode<QCATextBox>>
                                        m_TabOrder;

        //
        // Operator-friendly fault messages for each fault condition recognized by the instrument
        //
        private Dictionary<QCLInstrument.InstrFaultEnum, String>
                                        m_FaultMessages;

        //
        // Content pages of the HTML control on the help tab
        //
        private Dictionary<HelpEnum, HtmlPage>
                                        m_Help;

        //
        // Graphable data series
        //
        private Series                  ImonSeries;
        /// <summary>
        /// Voltage series, drawn against AxisY2 once its checkbox adds it to the chart.
        /// </summary>
        private Series                  VmonSeries;

        //
        // Maximum number of data points kept in each graphed series
        //
        private int                     MaxDataPoints;
        /// <summary>
        /// Set only around the modal ScanFrm in UIScan.
        /// </summary>
        private bool                    IsVIRunning;

        #endregion ((Private) Member variables)

        #region Thread loops

        //
        // Background thread to monitor instrument state and available commands
        //
        private void ThreadEntry()
        {
            // True from a start request until a stop request, a closed instrument or too many
            // consecutive errors.
            bool                active = false;
            // Counts consecutive failed poll cycles. It resets on any successful cycle and on
            // every start or stop request.
            int                 error = 0;
            int                 delay;
            int                 which;
            EventWaitHandle[]   object_array    = new EventWaitHandle[]
            {
                StartTrigger, StopTrigger
            };

            try
            {
                while (true)
                {
                    // While active, the wait has a zero timeout, so only the instrument reads pace
                    // the loop. While idle, it blocks for up to 200 ms before looping again.
                    delay = active ? 0 : 200;

                    // WaitAny returns 0 for start, 1 for stop or WaitTimeout. If both events are
                    // set, the lower index wins and only that event is reset, so the stop stays
                    // signalled and is handled on the next pass.
                    which = EventWaitHandle.WaitAny(object_array, delay);

                    switch (which)
                    {
                    case 0: // Start to monitor
                        active  = true;
                        error   = 0;
                        break;

                    case 1: // Stop monitoring
                        active  = false;
                        error   = 0;
                        break;

                    case EventWaitHandle.WaitTimeout: // No trigger activated
                    default:
                        break;
                    }

                    // The polling body runs once per loop pass while active, directly after any
                    // trigger has been applied.
                    if (active)
                    {
                        //
                        // Check instrument state and update instrument parameters
                        //
                        if (!Instr.IsOpen)
                        {
                            active  = false;
                        }
                        else
                        {
                            // The && chain reads flags first, because ThreadGetMons and
                            // ThreadGetControls test the States value just read. A failure in an
                            // earlier step skips the later ones.
                            if (ThreadGetFlags()
                                && ThreadGetMons()
                                && ThreadGetControls())
                            {
                                error = 0;
                            }
                            else
                            {
                                //
                                // COMM error
                                //
                                ++error;
                            }

                            // With ERROR_THRESHOLD at 5, the error count runs 1 to 6 over
                            // consecutive failures. The sixth failure stops polling.
                            if (error > ERROR_THRESHOLD)
                            {
                                active  = false;
                                // Polling is stopped before the post, so no further reads happen.
                                // BeginInvoke queues OnTooManyErrors on the UI thread without
                                // waiting, because UIClose touches controls.
                                BeginInvoke(new MethodInvoker(OnTooManyErrors));
                            }
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Shutdown received
            }
        }
        //
        // Thread method to check for the latest instrument flags
        //
        private bool ThreadGetFlags()
        {
            // Reads four values in a fixed order: session, events, states, app flags. Each read is
            // guarded separately. The first failure returns false, leaving earlier fields fresh
            // and later ones from the previous cycle.
            try
            {
                InstrFlags.Session      = Instr.SessionFlags;
            }
            catch
            {
                return false;
            }

            try
            {
                InstrFlags.Events       = Instr.StateEvents;
            }
            catch
            {
                return false;
            }

            try
            {
                InstrFlags.States       = Instr.StateFlags;
            }
            catch
            {
                return false;
            }

            try
            {
                InstrFlags.AppFlags     = Instr.AppEvents;
            }
            catch
            {
                return false;
            }
            return true;
        }
        //
        // Thread method to get laser monitor data
        //
        private bool ThreadGetMons()
        {
            // Until the CommControl state is reported, monitors are not read. True is returned, so
            // this wait does not count toward the error threshold.
            if (!InstrFlags.States.HasFlag(QCLInstrument.InstrStateFlags.CommControl))
            {   // Connection not controlling instrument yet, do not process
                return true;
            }
            double              data;
            try
            {
                data    = Instr.Imon;
            }
            catch
            {
                return false;
            }

            // With the load disabled, the published current is forced to exactly 0.0 instead of
            // the instrument's reading.
            if (!InstrFlags.States.HasFlag(QCLInstrument.InstrStateFlags.LoadEnabled))
            {
                data    = 0.0; // Some DAQ systems compensate for load current levels that never reach true zero
            }

            // Current is published before voltage is read. If the voltage read fails, InstrData
            // holds a new Imon beside the previous Vmon.
            InstrData.Imon          = data;

            try
            {
                InstrData.Vmon      = Instr.Vmon;
            }
            catch
            {
                return false;
            }
            return true;
        }
        //
        // Thread method to get instrument control data changed remotely
        //
        private bool ThreadGetControls()
        {
            if (!InstrFlags.States.HasFlag(QCLInstrument.InstrStateFlags.CommControl))
            {   // Connection not controlling instrument yet, do not process
                return true;
            }
            // When the Local session flag is set, the nine control values are not re-read. Values
            // edited in this window are then not replaced by polled ones.
            bool                update  = InstrFlags.Session.HasFlag(QCLInstrument.SessionStateEnum.Local);

            if (!update)
            {
                try
                {
                    // Nine reads in a fixed order. The first failure returns false, leaving fields
                    // already read updated and the rest unchanged until the next cycle.
                    InstrData.Iset          = Instr.Iset;
                }
                catch
                {
                    return false;
                }

                try
                {
                    InstrData.Ilim          = Instr.Ilim;
                }
                catch
                {
                    return false;
                }

                try
                {
                    InstrData.Vlim          = Instr.Vlim;
                }
                catch
                {
                    return false;
                }

                try
                {
                    InstrData.RCable        = Instr.Rcable;
                }
                catch
                {
                    return false;
                }

                try
                {
                    InstrData.OnDelay       = Instr.Delay;
                }
                catch
                {
                    return false;
                }

                try
                {
                    // Scan values go to VIScan rather than InstrData. UIOpGetData copies them to
                    // the scan fields on each tick while the Local flag is clear.
                    VIScan.Start            = Instr.VIStart;
                }
                catch
                {
                    return false;
                }

                try
                {
                    VIScan.Stop             = Instr.VIStop;
                }
                catch
                {
                    return false;
                }

                try
                {
                    VIScan.Step             = Instr.VIStep;
                }
                catch
                {
                    return false;
                }

                try
                {
                    VIScan.Interval         = Instr.VIWait;
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        #endregion Thread loops

        #region UI support routines

        //
        // UI event raised while in thread to handle a series of undesirable incidents
        // that make it difficult to reliably communicate with the instrument
        void OnTooManyErrors()
        {
            // Runs on the UI thread through BeginInvoke from ThreadEntry. It tears the connection
            // down the same way the Close button does.
            UIClose();
        }

        //
        // Initialize internal map of device fault codes to user-friendly string messages
        //
        private void UIInitFaultMessages()
        {
            // UIEnableControls indexes this map directly with the code from Instr.Fault. A fault
            // code without an entry would throw KeyNotFoundException there, and Add throws if a
            // key is listed twice.
            m_FaultMessages = new Dictionary<QCLInstrument.InstrFaultEnum,string>();

            m_FaultMessages.Add(QCLInstrument.InstrFaultEnum.FAULT_NONE,            "No fault condition was detected.");
            m_FaultMessages.Add(QCLInstrument.InstrFaultEnum.FAULT_5V,              "A fault in the internal +5V supply was detected.  Please contact the factory.");
            m_FaultMessages.Add(QCLInstrument.InstrFaultEnum.FAULT_Q15V,            "A fault in the internal +15V supply was detected.  Please contact the factory.");
            m_FaultMessages.Add(QCLInstrument.InstrFaultEnum.FAULT_M15V,            "A fault in the internal -15V supply was detected.  Please contact the factory.");
            m_FaultMessages.Add(QCLInstrument.InstrFaultEnum.FAULT_TEMP1_HARD,      "The internal temperature limit of the instrument has been exceeded (FAULT_TEMP1_HARD).  Reduce the ambient air temperature to 50 °C or less.");
            m_FaultMessages.Add(QCLInstrument.InstrFaultEnum.FAULT_TEMP2_HARD,      "The internal temperature limit of the instrument has been exceeded (FAULT_TEMP2_HARD).  Reduce the ambient air temperature to 50 °C or less.");
            m_FaultMessages.Add(QCLInstrument.InstrFaultEnum.FAULT_TEMP1_SOFT,      "The internal temperature limit of the instrument has been exceeded (FAULT_TEMP1_SOFT).  Reduce the ambient air temperature to 50 °C or less.");
            m_FaultMessages.Add(QCLInstrument.InstrFaultEnum.FAULT_TEMP2_SOFT,      "The internal temperature limit of the instrument has been exceeded (FAULT_TEMP2_SOFT).  Reduce the ambient air temperature to 50 °C or less.");
            m_FaultMessages.Add(QCLInstrument.InstrFaultEnum.FAULT_SURGE,           "A current surge has been detected in the instrument.  Output has been disabled to protect the laser.");
            m_FaultMessages.Add(QCLInstrument.InstrFaultEnum.FAULT_OPEN_CIRCUIT,    "An open circuit was detected at the load.  Please verify the load and load connections.");
            m_FaultMessages.Add(QCLInstrument.InstrFaultEnum.FAULT_SHORT_CIRCUIT,   "A short circuit was detected at the load terminals.  Please verify the load and load connections.");
            m_FaultMessages.Add(QCLInstrument.InstrFaultEnum.FAULT_LPS_TIMEOUT,     "A timeout occurred waiting for the internal load power supply to stabilize.  Please contact the factory.");
        }
        //
        // Initializes tab-order map used to link Setpoint and Graph fields on the Operation Tab
        //
        // Initializes close range context objects for each input
        //
        private void UIInitTabOrder()
        {
            // The nine editable fields form a ring: setpoint, current limit, voltage limit, cable
            // resistance, delay, scan start, scan stop, step, interval, then back to setpoint.
            // Each field's Prev is the one before it in that order.
            m_TabOrder      = new Dictionary<QCATextBox, TabLinkNode<QCATextBox>>();

            UIConfigQCAText(DispSetValLbl, DispIntervalValLbl,  DispIlimValLbl, DispSetUnits);
            UIConfigQCAText(DispIlimValLbl, DispSetValLbl,      DispVlimValLbl, DispIlimUnits);
            UIConfigQCAText(DispVlimValLbl, DispIlimValLbl,     DispRcblValLbl, DispVlimUnits);
            UIConfigQCAText(DispRcblValLbl, DispVlimValLbl,     DispDelayVal, DispRcblUnits);
            UIConfigQCAText(DispDelayVal, DispRcblValLbl,       DispIStartValLbl, DispDelayUnits);

            UIConfigQCAText(DispIStartValLbl, DispDelayVal,     DispIStopValLbl, DispStartUnits);
            UIConfigQCAText(DispIStopValLbl, DispIStartValLbl,  DispStepValLbl, DispStopUnits);
            UIConfigQCAText(DispStepValLbl, DispIStopValLbl,    DispIntervalValLbl, DispStepUnits);
            UIConfigQCAText(DispIntervalValLbl, DispStepValLbl, DispSetValLbl, DispIntervalUnits);

            // Every field shares CancelAll and has its own Accept method. Min and Max stay 0 until
            // UIGetInitialData sets them, so before a connection only 0 passes UIGetReal.
            UIConfigCtx(DispSetValLbl, CancelAll, AcceptIset, FORMAT_ISET, FORMAT_ISET_UNITS);
            UIConfigCtx(DispIlimValLbl, CancelAll, AcceptIlim, FORMAT_ILIM, FORMAT_ILIM_UNITS);
            UIConfigCtx(DispVlimValLbl, CancelAll, AcceptVlim, FORMAT_VLIM, FORMAT_VLIM_UNITS);
            UIConfigCtx(DispRcblValLbl, CancelAll, AcceptRcbl, FORMAT_RCABLE, FORMAT_RCABLE_UNITS);
            UIConfigCtx(DispDelayVal, CancelAll, AcceptDelay, FORMAT_TIME, FORMAT_TIME_UNITS);
            UIConfigCtx(DispIStartValLbl, CancelAll, AcceptVIStart, FORMAT_ISET, FORMAT_ISET_UNITS);
            UIConfigCtx(DispIStopValLbl, CancelAll, AcceptVIStop, FORMAT_ISET, FORMAT_ISET_UNITS);
            UIConfigCtx(DispStepValLbl, CancelAll, AcceptVIStep, FORMAT_ISET, FORMAT_ISET_UNITS);
            UIConfigCtx(DispIntervalValLbl, CancelAll, AcceptVIWait, FORMAT_TIME, FORMAT_TIME_UNITS);

            // Desc is inserted into the out-of-range message built by UIGetReal.
            DispSetValLbl.Context.Desc      = "laser current set point";
            DispIlimValLbl.Context.Desc     = "laser current limit";
            DispVlimValLbl.Context.Desc     = "maximum supply voltage";
            DispRcblValLbl.Context.Desc     = "cable resistance";
            DispDelayVal.Context.Desc       = "laser current turn on delay";
            DispIStartValLbl.Context.Desc   = "VI scan start current";
            DispIStopValLbl.Context.Desc    = "VI scan stop current";
            DispStepValLbl.Context.Desc     = "VI scan current step size";
            DispIntervalValLbl.Context.Desc = "VI scan settling interval";
        }
        //
        // Configures each text field that accepts real numbers to move focus to both a next
        // and previous field of the user, and sets a unit type title for the corresponding data
        //
        private void UIConfigQCAText(QCATextBox Target, QCATextBox Prev, QCATextBox Next, Label Units)
        {
            // Dictionary.Add throws if the same box is configured twice, so each box may appear
            // only once as Target.
            m_TabOrder.Add(Target, new TabLinkNode<QCATextBox>(Prev, Next));
            Target.UnitsLabel   = Units;
        }
        //
        // Configures ceach text field to provide functions and data to perform input validation
        // and numerical formatting
        //
        private void UIConfigCtx(QCATextBox Target, Action<InputCtx<double>> CancelFn,
            Action<InputCtx<double>> AcceptFn, string Fmt, string FmtUnits)
        {
            // Each box gets its own context. Data, Min and Max start at zero until instrument data
            // and limits arrive.
            InputCtx<double>    ctx = new InputCtx<double>();

            ctx.Format      = Fmt;
            ctx.FormatUnits = FmtUnits;
            // Cancel and Accept are subscribed with +=, so calling this again for the same box
            // would attach a second handler.
            ctx.Cancel      += CancelFn;
            ctx.Accept      += AcceptFn;

            ctx.Data        = 0.0;
            ctx.Min         = 0.0;
            ctx.Max         = 0.0;
            ctx.Owner       = Target;

            Target.Context  = ctx;
        }
        //
        // Returns true if the UI is on the operation tab, false if on the data graphing
        // tab, or something else
        //
        private bool UIControlTabIsActive
        {
            // Compares the selected page with the operation tab, so it is false on the graphing
            // tab.
            get { return InstrTabs.SelectedTab == OpTab; }
        }
        //
        // Check if the text control UI specified has a decimal number that is in range
        // configured for it
        //
        private bool UIGetReal(QCATextBox Input, bool Alert)
        {
            // Parses with the current culture, checks the inclusive range and stores the value in
            // Context.Data only on success. With Min 0 and Max 2.000, "1.5" passes, while "2.5"
            // and "abc" both fail and both get the same range message.
            double          Result  = 0.0;
            String          Err     = null;

            if (Double.TryParse(Input.Text, out Result))
            {
                if (Result >= Input.Context.Min && Result <= Input.Context.Max)
                {   // Yes, value is good
                    Input.Context.Data  = Result;
                    return true;
                }
            }

            // The Tab and Enter handlers pass true and get a message box, with the text reselected
            // and focus kept. QCAText_Leave passes false and reverts silently.
            if (Alert)
            {   // Alert user that an out of range value was entered
                Err = String.Format("The number must be between {0} and {1}, inclusive, for the {2}."
                    , Input.Context.Min, Input.Context.Max, Input.Context.Desc);

                MessageBox.Show(this, Err, "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                Input.SelectAll();
                Input.Focus();
            }
            return false;
        }
        //
        // Updates minimum and maximum values for user input into a field
        //
        private void UISetInputLimit(QCATextBox Input, double Min, double Max)
        {
            // Limits take effect on the next UIGetReal call. They do not revalidate the text
            // already shown.
            Input.Context.Min   = Min;
            Input.Context.Max   = Max;
        }
        //
        // Pulls in all setup parameters from the instrument, if any read fails
        // then an error state is returned
        //
        private bool UIGetInitialData()
        {
            // Reads each setup value in turn and pushes it to its field with FromInstr, so nothing
            // is written back to the instrument. The first failed read returns false, and the
            // input limits below are then left unchanged.
            try
            {
                InstrData.Iset          = Instr.Iset;
            }
            catch
            {
                return false;
            }
            // UIUpdateControl's result is not checked here, so a display update that fails does
            // not stop the load.
            UIUpdateControl(InpFldEnum.Setpoint, InpSrcEnum.FromInstr, InstrData.Iset);

            try
            {
                InstrData.Ilim          = Instr.Ilim;
            }
            catch
            {
                return false;
            }
            UIUpdateControl(InpFldEnum.ILimit, InpSrcEnum.FromInstr, InstrData.Ilim);

            try
            {
                InstrData.Vlim          = Instr.Vlim;
            }
            catch
            {
                return false;
            }
            UIUpdateControl(InpFldEnum.VLimit, InpSrcEnum.FromInstr, InstrData.Vlim);

            try
            {
                InstrData.RCable        = Instr.Rcable;
            }
            catch
            {
                return false;
            }
            UIUpdateControl(InpFldEnum.RCable, InpSrcEnum.FromInstr, InstrData.RCable);

            try
            {
                InstrData.OnDelay       = Instr.Delay;
            }
            catch
            {
                return false;
            }
            UIUpdateControl(InpFldEnum.OnDelay, InpSrcEnum.FromInstr, InstrData.OnDelay);

            try
            {
                VIScan.Start            = Instr.VIStart;
            }
            catch
            {
                return false;
            }
            UIUpdateControl(InpFldEnum.ScanStart, InpSrcEnum.FromInstr, VIScan.Start);

            try
            {
                VIScan.Stop             = Instr.VIStop;
            }
            catch
            {
                return false;
            }
            UIUpdateControl(InpFldEnum.ScanStop, InpSrcEnum.FromInstr, VIScan.Stop);

            try
            {
                VIScan.Step             = Instr.VIStep;
            }
            catch
            {
                return false;
            }
            UIUpdateControl(InpFldEnum.ScanStep, InpSrcEnum.FromInstr, VIScan.Step);

            try
            {
                VIScan.Interval         = Instr.VIWait;
            }
            catch
            {
                return false;
            }
            UIUpdateControl(InpFldEnum.ScanInterval, InpSrcEnum.FromInstr, VIScan.Interval);

            // The limit properties are read outside any try, so an exception here propagates to
            // the caller instead of returning false. Rounding to display precision turns, for
            // example, an IsetMax of 2.0004 into a maximum of 2.000.
            UISetInputLimit(DispSetValLbl, 0.0, Math.Round(Instr.IsetMax, 3));
            UISetInputLimit(DispIlimValLbl, Math.Round(Instr.IlimMin, 3), Math.Round(Instr.IlimMax, 3));
            UISetInputLimit(DispVlimValLbl, Math.Round(Instr.VlimMin, 2), Math.Round(Instr.VlimMax, 2));
            UISetInputLimit(DispRcblValLbl, Math.Round(Instr.RcableMin, 3), Math.Round(Instr.RcableMax, 3));
            UISetInputLimit(DispIStartValLbl, 0.0, Math.Round(Instr.IsetMax, 3));
            UISetInputLimit(DispIStopValLbl, 0.0, Math.Round(Instr.IsetMax, 3));
            // Step limits run from 1% of IsetMax up to the larger of 0.1 and 10% of IsetMax. With
            // IsetMax 2.0 that is 0.02 to 0.2. With IsetMax 0.5 it is 0.005 to 0.1.
            UISetInputLimit(DispStepValLbl, Math.Round(Instr.IsetMax * 0.01, 3), Math.Round(Math.Max(0.1, Instr.IsetMax * 0.1), 3));
            UISetInputLimit(DispIntervalValLbl, 0.1, 10.0);
            // Rounding these constants leaves them at 0.0 and 5.0, so the delay range is fixed at
            // 0 to 5 s.
            UISetInputLimit(DispDelayVal, Math.Round(0.0, 1), Math.Round(5.0, 1));

            return true;
        }
        //
        // Pulls in all available configuration profiles from the instrument,
        // an error status is returned if communication with the instrument is lost
        //
        private bool UIGetProfiles()
        {
            // The profile flag word is read once and copied into every slot's Flags. Only a
            // failure of this read returns false.
            uint                        property            = 0;

            try
            {
                property                    = Instr.ProfileFlags;
            }
            catch
            {
                return false;
            }

            uint                        i;
            InstrProfile                p;

            for (i = 0; i < PROFILE_COUNT; ++i)
            {
                p       = Profile[i];

                try
                {
                    // Selecting the ID first decides which profile the Profile* reads below
                    // return, so this assignment must come before them.
                    Instr.ProfileID = i;

                    p.ProfileID     = i;
                    p.Iset          = Instr.ProfileIset;
                    p.Ilim          = Instr.ProfileIlim;
                    p.Vlim          = Instr.ProfileVlim;
                    p.Rcable        = Instr.ProfileRcbl;
                    p.ScanStart     = Instr.ProfileStart;
                    p.ScanStop      = Instr.ProfileStop;
                    p.ScanStep      = Instr.ProfileStep;
                    p.ScanPeriod    = Instr.ProfileWait;
                    p.Line1         = Instr.ProfileLine1;
                    p.Line2         = Instr.ProfileLine2;
                    // Errors in one slot are swallowed. That slot may be left partly updated, the
                    // loop moves on, and the method still returns true.
                    p.Flags         = property;
                }
                catch
                {

                }
            }

            return true;
        }
        //
        // Show the configuration profile editor with configuration data from the instrument
        //
        private void UIEditProfiles()
        {
            // The editor receives the live profile array, instrument and flags, so its changes
            // land in these shared objects.
            ProfileEditor               ctl     = new ProfileEditor();

            ctl.Profiles    = Profile;
            ctl.Instr       = Instr;
            ctl.Flags       = InstrFlags;
            ctl.ParentWnd   = this;

            // Profiles are reloaded before the modal dialog and again after it, then the setup
            // fields are reloaded. This way the main window shows what the instrument holds once
            // the editor closes. The return values are ignored.
            UIGetProfiles();
            ctl.ShowDialog(this);
            UIGetProfiles();
            UIGetInitialData();
        }
        //
        // Saving configuration profiles from here is not supported,
        // so a negative response is always returned
        //
        private bool UISaveProfiles()
        {
            
            return false;
        }
        //
        // Prompts for instrument connection parameters
        //
        private void UIOpen()
        {
            // Shows the connection chooser, opens the chosen controller type, loads the setup,
            // then sets the title, chart axes and help page. It then starts polling and the timer.
            // Any failure along the way lands in the catch, which resets the title, closes a
            // half-open instrument and shows one warning.
            Chooser                     ctl     = new Chooser();
            String                      warn    =
                "Unable to open the specified instrument.  "
                + "Please select another instrument, or cycle power on the instrument selected "
                + "and try again.";
            try
            {
                // Only USB and Ethernet controllers are offered in the chooser.
                ctl.AllowedControllers = Chooser.CtrlEnum.IO_USB | Chooser.CtrlEnum.IO_ETHERNET;

                // Cancelling the chooser returns before anything is opened or changed.
                if (ctl.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                switch (ctl.SelectedController)
                {
                case Chooser.CtrlEnum.IO_USB:
                    if (!Instr.Open<USBController>(ctl.ResourcePath))
                    {
                        // Throwing here jumps straight to the shared catch below. The same holds
                        // for the other two throws.
                        throw new Exception();
                    }
                    break;

                case Chooser.CtrlEnum.IO_ETHERNET:
                    if (!Instr.Open<NetController>(ctl.ResourcePath))
                    {
                        throw new Exception();
                    }
                    break;
                }

                // A connection whose initial setup cannot be read is closed again in the catch,
                // rather than left open with blank fields.
                if (!UIGetInitialData())
                {
                    throw new Exception();
                }
                // With model M, serial S and bus B the title becomes "M: S (B)".
                String                  s   = TITLE_CONNECTED.Replace("($MODEL)", Instr.Model);

                s       = s.Replace(HTML_FLD_SERIAL, Instr.Serial);
                Text    = s.Replace("($BUS)", Instr.ControllerName);

                // Starting ranges are current from 0 to 1.1 times IsetMax (2.2 A for IsetMax 2.0)
                // and voltage from 0 to VlimMax. UIOpGetData later replaces them with ranges
                // fitted to the data.
                DataChart.ChartAreas[0].AxisY.Minimum   = 0;
                DataChart.ChartAreas[0].AxisY.Maximum   = Instr.IsetMax * 1.1;
                DataChart.ChartAreas[0].AxisY2.Minimum  = 0;
                DataChart.ChartAreas[0].AxisY2.Maximum  = Instr.VlimMax;

                // The default help page is rebuilt with the serial number, firmware version and
                // calibration field.
                HelpSetDefault(true);

                // Polling is released before the timer starts, so the shared data begins filling
                // before the first refresh reads it.
                StartTrigger.Set();
                IoTimer.Start();
            }
            catch
            {
                Text    = TITLE_DEFAULT;

                if (Instr.IsOpen)
                    Instr.Close();

                MessageBox.Show(this, warn, "Instrument Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        //
        // Disconnects the application from the current connected instrument, and returns
        // it to local control and use
        //
        private void UIClose()
        {
            // Closes any progress window, tells the worker to stop and closes the instrument.
            // Exceptions are swallowed so the UI reset below always runs. The callers are the
            // Close button, OnTooManyErrors and AppClose.
            try
            {
                if (Instr.IsOpen)
                {
                    if (ProgFrm != null)
                    {
                        if (ProgFrm.IsShown)
                        {
                            ProgFrm.Close();
                        }
                        ProgFrm = null;
                    }
                    // Stop is signalled before Close. A poll already under way also stops by
                    // itself when it next sees IsOpen false.
                    StopTrigger.Set();
                    Instr.Close();
                }
            }
            catch
            {
            }

            // Help returns to the support-only page and is shown at once.
            HelpSetDefault(false);
            HelpShow(HelpEnum.HelpDefault);

            Text                    = TITLE_DEFAULT;
            // Clearing these flags means UIHasPriv and UIEnableControls see no session and no
            // control after disconnecting.
            InstrFlags.States       = 0;
            InstrFlags.Session      = 0;

            // With the instrument closed this shows only the Open button. IoTimer is not stopped
            // here, so later ticks keep taking the closed branch of UIEnableControls.
            UIEnableControls();
        }
        //
        // Refreshes a particular input field UI component with the specified value
        // from the origin node specified
        //
        private bool UIUpdateControl(InpFldEnum WhichOne, InpSrcEnum Org, bool Data)
        {
            // Origin decides the direction. FromInstr updates only the checkbox, FromUser writes
            // only the instrument, and FromNone does both. Fields other than Power and Enable, or
            // a failed instrument write, return false.
            bool                    stat    = true;

            try
            {
                switch (WhichOne)
                {
                // PowerBtn_Click passes FromUser, so only the instrument is written. The checkbox
                // catches up when UIEnableControls pushes the CommControl state back with
                // FromInstr.
                case InpFldEnum.Power:
                    if (Org != InpSrcEnum.FromInstr)
                    {
                        Instr.Power = Data;
                    }

                    if (Org != InpSrcEnum.FromUser)
                    {
                        PowerBtn.Checked = Data;
                    }
                    break;

                case InpFldEnum.Enable:
                    if (Org != InpSrcEnum.FromInstr)
                    {
                        Instr.Enable = Data;
                    }

                    if (Org != InpSrcEnum.FromUser)
                    {
                        EnableBtn.Checked = Data;
                    }
                    break;

                default:
                    stat    = false;
                    break;
                }
            }
            catch
            {
                stat        = false;
            }
            return stat;
        }
        //
        // Refreshes a particular input field UI component with the specified value
        // from the origin node specified
        //
        private bool UIUpdateControl(InpFldEnum WhichOne, InpSrcEnum Org, double Data) 
        {
            // Same direction rule as the bool overload, for the nine numeric fields. A false
            // result makes the calling Accept method restore the field through CancelAll.
            bool                    stat    = true;

            try
            {
                switch (WhichOne)
                {
                case InpFldEnum.Setpoint:
                    if (Org != InpSrcEnum.FromInstr)
                    {
                        Instr.Iset = Data;
                    }

                    if (Org != InpSrcEnum.FromUser)
                    {
                        DispSetValLbl.SetData(Data);
                    }
                    break;

                case InpFldEnum.ILimit:
                    if (Org != InpSrcEnum.FromInstr)
                    {
                        Instr.Ilim = Data;
                    }

                    if (Org != InpSrcEnum.FromUser)
                    {
                        DispIlimValLbl.SetData(Data);
                    }
                    break;

                case InpFldEnum.VLimit:
                    if (Org != InpSrcEnum.FromInstr)
                    {
                        Instr.Vlim = Data;
                    }

                    if (Org != InpSrcEnum.FromUser)
                    {
                        DispVlimValLbl.SetData(Data);
                    }
                    break;

                case InpFldEnum.RCable:
                    if (Org != InpSrcEnum.FromInstr)
                    {
                        Instr.Rcable = Data;
                    }

                    if (Org != InpSrcEnum.FromUser)
                    {
                        DispRcblValLbl.SetData(Data);
                    }
                    break;

                case InpFldEnum.OnDelay:
                    if (Org != InpSrcEnum.FromInstr)
                    {
                        Instr.Delay = Data;
                    }

                    if (Org != InpSrcEnum.FromUser)
                    {
                        DispDelayVal.SetData(Data);
                    }
                    break;

                case InpFldEnum.ScanStart:
                    if (Org != InpSrcEnum.FromInstr)
                    {
                        Instr.VIStart = Data;
                    }

                    if (Org != InpSrcEnum.FromUser)
                    {
                        DispIStartValLbl.SetData(Data);
                    }
                    // VIScan is updated whatever the origin, but only if the instrument write
                    // above did not throw. ScanFrm therefore reads the value the instrument
                    // accepted.
                    VIScan.Start = Data;
                    break;

                case InpFldEnum.ScanStop:
                    if (Org != InpSrcEnum.FromInstr)
                    {
                        Instr.VIStop = Data;
                    }

                    if (Org != InpSrcEnum.FromUser)
                    {
                        DispIStopValLbl.SetData(Data);
                    }
                    VIScan.Stop = Data;
                    break;

                case InpFldEnum.ScanStep:
                    if (Org != InpSrcEnum.FromInstr)
                    {
                        Instr.VIStep = Data;
                    }

                    if (Org != InpSrcEnum.FromUser)
                    {
                        DispStepValLbl.SetData(Data);
                    }
                    VIScan.Step = Data;
                    break;

                case InpFldEnum.ScanInterval:
                    if (Org != InpSrcEnum.FromInstr)
                    {
                        Instr.VIWait = Data;
                    }

                    if (Org != InpSrcEnum.FromUser)
                    {
                        DispIntervalValLbl.SetData(Data);
                    }
                    VIScan.Interval = Data;
                    break;

                default:
                    stat    = false;
                    break;
                }
            }
            catch
            {
                stat        = false;
            }
            return stat;
        }

        /// <summary>
        /// Requires the power argument and the Local session flag. After that, access is granted if
        /// there is no password lock, or a Super session, or Priv is not set in BlockedPrivs. For
        /// example, with a lock, a normal session and Priv blocked the result is false, and the
        /// same case with a Super session gives true.
        /// </summary>
        public bool UIHasPriv(QCLInstrument.PrivEnum Priv, bool power)
        {
            bool        has_session =
                InstrFlags.Session.HasFlag(QCLInstrument.SessionStateEnum.Super);
            bool        is_control =
                InstrFlags.Session.HasFlag(QCLInstrument.SessionStateEnum.Local);
            bool        priv_allowed =
                InstrFlags.BlockedPrivs.HasFlag(Priv);
            bool        allowed = power
                && is_control
                && ((!InstrFlags.IsPwdLocked) || has_session || (!priv_allowed));

            return allowed;
        }

        /// <summary>
        /// Uses the CommControl state as the power argument.
        /// </summary>
        public bool UIHasPriv(QCLInstrument.PrivEnum Priv)
        {
            bool        power =
                InstrFlags.States.HasFlag(QCLInstrument.InstrStateFlags.CommControl);
            return UIHasPriv(Priv, power);
        }
        //
        // Enables or disables UI components to match the state received from the instrument
        // and return true if the instrument is open and ready, false otherwise
        //
        private bool UIEnableControls()
        {
            // Called on each timer tick through UIOpGetData, and also after closing and at load.
            // It turns the latest flags into button states, field editability, the user label and
            // the progress window.
            bool                isControl       = false;
            bool                mayEdit         = false;
            bool                isLowPri        = false;
            bool                isLaserEn       = false;
            bool                isPwrDown       = false;
            bool                hasUsbDrive     = false;
            bool                hasSuper        = false;
            bool                hasAdmin        = false;
            bool                isPending       = false;
            String              userStatus      = String.Empty;
                        
            if (Instr.IsOpen)
            {
                // The fault query and its message boxes are skipped while a VI scan dialog is
                // open.
                if (!IsVIRunning)
                {
                    QCLInstrument.InstrFaultEnum    fault   = QCLInstrument.InstrFaultEnum.FAULT_NONE;

                    // If the fault read fails, a communication message is shown and the method
                    // carries on as if there were no fault.
                    try
                    {
                        fault   = Instr.Fault;
                    }
                    catch
                    {
                         MessageBox.Show(this, "Communication with the instrument was lost."
                            , "Fault Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    // IoTimer_Tick stops the timer before getting here, so the modal box cannot
                    // trigger further ticks. A fault that persists is reported again on the first
                    // tick after the box is dismissed.
                    if (fault != QCLInstrument.InstrFaultEnum.FAULT_NONE)
                    {
                        MessageBox.Show(this, m_FaultMessages[fault]
                            , "Instrument Fault", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

                OpenBtn.Enabled = false;
                CloseBtn.Enabled = true;
                ControlGrp.Visible = true;

                isPwrDown           = InstrFlags.States.HasFlag(QCLInstrument.InstrStateFlags.PowerDown);
                isControl           = InstrFlags.States.HasFlag(QCLInstrument.InstrStateFlags.CommControl);
                // Pending means the instrument reports PowerDown but comm control has not arrived.
                // The Power button is disabled during that time.
                isPending           = isPwrDown && !isControl;

                // When control arrives while a progress window exists, the window is closed. The
                // UI thread then sleeps LOCK_PERIOD (1 s) before reloading the setup.
                if (isControl)
                {
                    if (ProgFrm != null)
                    {
                        if (ProgFrm.IsShown)
                        {
                            ProgFrm.Close();
                        }
                        ProgFrm     = null;

                        Thread.Sleep(LOCK_PERIOD);
                        UIGetInitialData();
                    }
                }
                else if (isPwrDown)
                {
                    // The null check shows the progress window once per power-down rather than
                    // once per tick.
                    if (ProgFrm == null)
                    {
                        ProgFrm     = new ProgressFrm();
                        ProgFrm.ExpectedTimeLimit = PERIOD_POWER;
                        ProgFrm.WaitMessage = MSG_POWER;
                        ProgFrm.Show(this);
                    }
                }
                else if (ProgFrm != null)
                {
                    if (ProgFrm.IsShown)
                    {
                        ProgFrm.Close();
                    }
                    ProgFrm = null;

                    Thread.Sleep(LOCK_PERIOD);
                    UIGetInitialData();
                }

                isLaserEn           = InstrFlags.States.HasFlag(QCLInstrument.InstrStateFlags.LoadEnabled);
                isLowPri            = InstrFlags.Session.HasFlag(QCLInstrument.SessionStateEnum.Local);
                hasSuper            = InstrFlags.Session.HasFlag(QCLInstrument.SessionStateEnum.Super);
                hasAdmin            = InstrFlags.Session.HasFlag(QCLInstrument.SessionStateEnum.Admin);
                hasUsbDrive         = InstrFlags.States.HasFlag(QCLInstrument.InstrStateFlags.UsbDrivePresent);

                // Admin outranks Super, which outranks Normal. With none of these flags the label
                // text is empty.
                if (hasAdmin)
                {
                    userStatus      = USER_ADMIN;
                }
                else if (hasSuper)
                {
                    userStatus      = USER_SUPER;
                }
                else if (isLowPri)
                {
                    userStatus      = USER_NORMAL;
                }

                // The label text is assigned only when it differs, so it is not reset on every 200
                // ms tick.
                if (DispUserLbl.Text != userStatus)
                {
                    DispUserLbl.Text    = userStatus;
                }
                DispUserLbl.Visible = isLowPri;

                // Pushed FromInstr so only the checkboxes change and nothing is written to the
                // instrument.
                UIUpdateControl(InpFldEnum.Power, InpSrcEnum.FromInstr, isControl);
                UIUpdateControl(InpFldEnum.Enable, InpSrcEnum.FromInstr, isLaserEn);

                DispPnl.Visible     = isControl;

                //
                // Bottom buttons
                //

                RemoteBtn.Enabled   = !isLowPri;
                // Local and Remote buttons swap with the Local session flag. The advanced, profile
                // and user buttons are shown only while it is set.
                LocalBtn.Enabled    = isLowPri;
                AdvBtn.Visible      = isLowPri;
                ProfileBtn.Visible  = isLowPri;
                SUserBtn.Visible    = isLowPri;
                // Super User is clickable until a Super session exists. Normal User is clickable
                // only during one.
                SUserBtn.Enabled    = !hasSuper;
                NUserBtn.Visible    = isLowPri;
                NUserBtn.Enabled    = hasSuper;

                // Power also requires that no power transition is pending. Because UIHasPriv
                // checks the Local flag as well, both conditions must hold.
                PowerBtn.Enabled    = UIHasPriv(QCLInstrument.PrivEnum.Power, isLowPri && !isPending);
                EnableBtn.Enabled   = UIHasPriv(QCLInstrument.PrivEnum.Enable, isLowPri);

                // The numeric fields pass CommControl as the power argument. Each still needs the
                // Local flag and its own privilege.
                mayEdit             = UIHasPriv(QCLInstrument.PrivEnum.LimIsetW, isControl);
                DispSetValLbl.MayUserEdit = mayEdit;

                mayEdit             = UIHasPriv(QCLInstrument.PrivEnum.LimIlimW, isControl);
                DispIlimValLbl.MayUserEdit = mayEdit;

                // The current-limit caption turns red while the instrument reports the ILimReached
                // app flag.
                if (InstrFlags.AppFlags.HasFlag(QCLInstrument.AppStateFlags.ILimReached))
                {
                    DispIlimLbl.ForeColor   = Color.Red;
                }
                else
                {
                    DispIlimLbl.ForeColor   = Color.White;
                }

                mayEdit             = UIHasPriv(QCLInstrument.PrivEnum.LimVlimW, isControl);
                DispVlimValLbl.MayUserEdit = mayEdit;

                mayEdit             = UIHasPriv(QCLInstrument.PrivEnum.LimRcblW, isControl);
                DispRcblValLbl.MayUserEdit = mayEdit;

                mayEdit             = UIHasPriv(QCLInstrument.PrivEnum.LimDelayW, isControl);
                DispDelayVal.MayUserEdit = mayEdit;

                // One VisRun privilege gates all four scan fields and the scan start image.
                mayEdit             = UIHasPriv(QCLInstrument.PrivEnum.VisRun, isControl);

                DispIStartValLbl.MayUserEdit = mayEdit;
                DispIStopValLbl.MayUserEdit = mayEdit;
                DispStepValLbl.MayUserEdit = mayEdit;
                DispIntervalValLbl.MayUserEdit = mayEdit;
                ScanStartImg.Visible = isLowPri;
                ScanStartImg.Enabled = mayEdit;
                ScanLbl.Visible = isLowPri;

                UsbDriveImg.Visible = hasUsbDrive;
                UsbDriveLbl.Visible = hasUsbDrive;

                DataGrp.Visible     = isControl;
                // The chart is shown only with control and at least one series checkbox ticked.
                DataChart.Visible   = isControl && (GraphImonChk.Checked || GraphVmonChk.Checked);
            }
            else
            {
                // Closed instrument: only Open is enabled and all control and graph panels are
                // hidden.
                OpenBtn.Enabled = true;
                CloseBtn.Enabled = false;
                ControlGrp.Visible = false;

                DataChart.Visible   = false;
                DataGrp.Visible     = false;
            }
            // Returns the CommControl state, or false when the instrument is closed.
            return isControl;
        }
        //
        // Pulls in the latest updates for setpoint and voltage/amperage data points
        //
        private bool UIOpGetData()
        {
            // Record whether each series got a point this tick. Only then is the time axis
            // adjusted.
            bool                add_imon    = false;
            bool                add_vmon    = false;

            // Controls are refreshed first. This may show message boxes or block for one second
            // before the values below are drawn.
            UIEnableControls();

            double              startTime;
            double              minY;
            double              maxY;
            double              range;
            // Both values are read once, so the text fields and chart points of this tick show the
            // same reading.
            double              imon        = InstrData.Imon;
            double              vmon        = InstrData.Vmon;
            DateTime            now         = DateTime.Now;

            DispImonVal.Text    = String.Format(FORMAT_IMON_UNITS, imon);
            GraphImonTxt.Text   = String.Format(FORMAT_IMON, imon);
            DispVmonVal.Text    = String.Format(FORMAT_VMON_UNITS, vmon);
            GraphVmonTxt.Text   = String.Format(FORMAT_VMON, vmon);
            // startTime stays 0 only when no series was updated, and in that case the time axis is
            // not touched.
            startTime           = 0.0;

            if (GraphImonChk.Checked)
            {
                try
                {
                    // Each point is the current time as an OADate against the value rounded to 4
                    // decimals.
                    ImonSeries.Points.Add(
                        new DataPoint(now.ToOADate(), Math.Round(imon, 4)));

                    // After the 101st point the oldest is dropped, keeping a sliding window of
                    // MaxDataPoints.
                    if (ImonSeries.Points.Count > MaxDataPoints)
                    {
                        ImonSeries.Points.RemoveAt(0);
                    }

                    // Fits the current axis to the points kept. The span is max minus min with a
                    // floor of 0.025 A, and the axis runs from 10% of the span below the minimum
                    // to 120% of the span above that. For example, points from 1.000 to 1.100 give
                    // 0.99 to 1.11, and a flat 1.000 gives 0.9975 to 1.0275.
                    minY    = ImonSeries.Points.FindMinByValue().YValues[0];
                    maxY    = ImonSeries.Points.FindMaxByValue().YValues[0];
                    range   = maxY - minY;

                    if (range < 0.025)
                    {
                        range = 0.025;
                    }
                    minY    -= range * 0.1;

                    DataChart.ChartAreas[0].AxisY.Minimum   = minY;
                    DataChart.ChartAreas[0].AxisY.Maximum   = minY + range * 1.2;

                    // Point 0 is the oldest kept point, so the time axis starts there.
                    startTime   = ImonSeries.Points[0].XValue;
                    add_imon    = true;
                }
                catch
                {
                }
            }

            if (GraphVmonChk.Checked)
            {
                try
                {
                    VmonSeries.Points.Add(
                        new DataPoint(now.ToOADate(), Math.Round(vmon, 4)));

                    if (VmonSeries.Points.Count > MaxDataPoints)
                    {
                        VmonSeries.Points.RemoveAt(0);
                    }

                    if (add_imon)
                    {
                        // With both series plotted, the axis starts at the older of the two first
                        // points.
                        startTime   = Math.Min(startTime, VmonSeries.Points[0].XValue);
                    }
                    else
                    {
                        startTime   = VmonSeries.Points[0].XValue;
                    }

                    minY    = VmonSeries.Points.FindMinByValue().YValues[0];
                    maxY    = VmonSeries.Points.FindMaxByValue().YValues[0];
                    range   = maxY - minY;

                    // Voltage uses a 0.5 V minimum span. For example, points from 5.0 to 5.2 give
                    // a span of 0.5 and an axis from 4.95 to 5.55.
                    if (range < 0.5)
                        range = 0.5;

                    minY   -= range * 0.1;

                    DataChart.ChartAreas[0].AxisY2.Minimum  = minY;
                    DataChart.ChartAreas[0].AxisY2.Maximum  = minY + range * 1.2;

                    add_vmon    = true;
                }
                catch
                {

                }
            }

            if (add_imon | add_vmon)
            {
                try
                {
                    // The time axis runs from the oldest plotted point to now. Each assignment has
                    // its own guard, so a rejected minimum does not stop the maximum being set.
                    DataChart.ChartAreas[0].AxisX.Minimum = startTime;
                }
                catch
                {
                }

                try
                {
                    DataChart.ChartAreas[0].AxisX.Maximum = now.ToOADate();
                }
                catch
                {
                }
            }

            // While the Local session flag is clear, the values polled by the worker are pushed
            // into the fields with FromInstr, so the display follows the instrument without
            // writing back.
            if (!InstrFlags.Session.HasFlag(QCLInstrument.SessionStateEnum.Local))
            {
                // Only update display is not in local mode
                UIUpdateControl(InpFldEnum.Setpoint, InpSrcEnum.FromInstr, InstrData.Iset);
                UIUpdateControl(InpFldEnum.ILimit, InpSrcEnum.FromInstr, InstrData.Ilim);
                UIUpdateControl(InpFldEnum.VLimit, InpSrcEnum.FromInstr, InstrData.Vlim);
                UIUpdateControl(InpFldEnum.RCable, InpSrcEnum.FromInstr, InstrData.RCable);
                UIUpdateControl(InpFldEnum.OnDelay, InpSrcEnum.FromInstr, InstrData.OnDelay);
                UIUpdateControl(InpFldEnum.ScanStart, InpSrcEnum.FromInstr, VIScan.Start);
                UIUpdateControl(InpFldEnum.ScanStop, InpSrcEnum.FromInstr, VIScan.Stop);
                UIUpdateControl(InpFldEnum.ScanStep, InpSrcEnum.FromInstr, VIScan.Step);
                UIUpdateControl(InpFldEnum.ScanInterval, InpSrcEnum.FromInstr, VIScan.Interval);
            }
            // Returns true in every path, so IoTimer_Tick restarts the timer after each completed
            // tick.
            return true;
        }
        //
        // Refreshes the displayed instrument data
        //
        private bool UIUpdateTab()
        {
            // Both tabs share this one refresh, whichever page is selected.
            return UIOpGetData();
        }
        //
        // Requests that the instrument go into remote mode if not already, and not reserved
        // by a different remote mode connection
        //
        private void UISeize()
        {
            // On a successful seize, permissions and profiles are refreshed and the setpoint field
            // is focused for editing. A refusal shows a message based on LastEndCode. Exceptions
            // are swallowed without a message.
            try
            {
                if (Instr.Seize())
                {
                    UIGetPerms();
                    DispSetValLbl.SelectAll();
                    DispSetValLbl.Focus();
                }
                else
                {
                    // A reserved end code gets its own message about another remote session. Any
                    // other code is shown by its enum name.
                    if (Instr.LastEndCode == Instrument.EndCodeEnum.IO_RESERVED)
                    {   // Another remote connection has control of the instrument
                        MessageBox.Show(this, "Unable to take remote control.  The unit was already under control of another remote session."
                            , "Control Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        String              msg = String.Format(
                            "Unable to take remote control.  The instrument return error code {0}."
                            , Instr.LastEndCode.ToString());

                        MessageBox.Show(this, msg, "Instrument Error", MessageBoxButtons.OK
                            , MessageBoxIcon.Hand);
                    }
                }
            }
            catch
            {
            }
        }
        //
        // User action to return the instrument to user control
        //
        private void UILocal()
        {
            try
            {
                // Errors are ignored. The resulting session change reaches the UI through the
                // flags the worker polls.
                Instr.Local();
            }
            catch
            {
            }
        }
        //
        // User action to request that the instrument power on
        //
        private void UIPowerOn()
        {
            try
            {
                // Errors are ignored, and the power state is picked up by the next poll.
                Instr.Power = true;
            }
            catch
            {
            }
        }
        //
        // User action with password to enable Super User mode
        //
        private void UISUserMode()
        {
            // Asks once for the password, with no confirmation field. Permissions are refreshed
            // only when SuperUser returns true. A false result or an exception gives the same
            // wrong-password message.
            PasswdFrm           ctl     = new PasswdFrm();

            ctl.PromptForConfirm    = false;
            ctl.Text                = "Enter Password";
            ctl.Description         = "Type the password to access Super User mode.";

            if (ctl.ShowDialog(this) == DialogResult.OK)
            {
                bool                    keyOk   = false;

                try
                {
                    keyOk   = Instr.SuperUser(ctl.Password);
                }
                catch
                {

                }

                if (!keyOk)
                {
                    MessageBox.Show(this, "The password specified is not correct."
                        , "Password Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Reloads the lock state and blocked privileges used by UIHasPriv. The Super
                // session flag itself arrives through the worker's next flag read.
                UIGetPerms();
            }
        }
        //
        // Pull data concerning network and privileges from the remote instrument
        //
        private void UIGetPerms()
        {
            try
            {
                // All three steps share one try block. If the lock read fails, the privilege mask
                // and profiles are not refreshed.
                InstrFlags.IsPwdLocked      = Instr.IsPwdLocked;
                InstrFlags.BlockedPrivs     = Instr.ChMod;
                UIGetProfiles();
            }
            catch
            {

            }
        }
        //
        // Action to return the instrument back to normal user privileges
        // from Super User
        //
        private void UINUserMode()
        {
            try
            {
                // Errors are ignored, and the Super flag clears through polling.
                Instr.NormalUser();
            }
            catch
            {
            }
        }
        //
        // Action to show the instrument parameters window
        //
        private void UIShowAdvanced()
        {
            // The dialog is modal. Permissions are re-read afterwards so changes made there take
            // effect in UIHasPriv.
            AdvFrm              form    = new AdvFrm();
            
            form.Instr      = Instr;
            form.ShowDialog(this);
            UIGetPerms();
        }
        //
        // Show the VI Scan progress form
        //
        private void UIScan()
        {
            // The scan dialog shares the live data, flags and scan configuration. IsVIRunning
            // brackets the modal call because the timer keeps ticking while the dialog pumps
            // messages.
            ScanFrm             ctl     = new ScanFrm();

            ctl.Instr       = Instr;
            ctl.Data        = InstrData;
            ctl.Flags       = InstrFlags;
            ctl.Config      = VIScan;
            IsVIRunning     = true;
            ctl.ShowDialog(this);
            IsVIRunning     = false;
            // After the scan the setup is reloaded, since the dialog works on the same instrument.
            UIGetInitialData();
        }
        #endregion UI suport routines

        #region Help support routines
        //
        // Disconnect from the instrument and stop the background thread
        //
        private void AppClose()
        {
            // Disconnects first, then aborts the worker, which ends on the ThreadAbortException
            // caught in ThreadEntry. Join waits until it has exited.
            UIClose();
            Worker.Abort();
            Worker.Join();
        }
        //
        // Shows a particular page of the help content
        //
        private void HelpShow(HelpEnum Content)
        {
            // A page key without an entry falls back to the default page. Setting DocumentText
            // replaces the whole browser content.
            if (!m_Help.ContainsKey(Content))
            {
                Content = HelpEnum.HelpDefault;
            }
            WebCtl.DocumentText     = m_Help[Content].ToHtml();
        }
        //
        // Set the default welcome screen, optionally with instrument information
        //
        private void HelpSetDefault(bool with_info)
        {
            // Without info the default page holds only the support text. With info, the filled-in
            // instrument table is appended.
            String              v_Data  = HTML_SUPPORT;

            if (with_info)
            {
                // The year is the upper 16 bits, the month bits 8 to 15 and the day the low 8
                // bits. Each field is printed in hexadecimal digits ("X4" or "X2"), not decimal.
                uint                v_DateCode  = Instr.LastCalDate;
                String              v_Date      = String.Empty;

                String              v_NewContent    = HTML_INFO.Replace(HTML_FLD_SERIAL, Instr.Serial);
                uint                field_year  = (v_DateCode & 0xFFFF0000) >> 16;

                v_Date      = field_year.ToString("X4");
                v_Date      += "-" + ((v_DateCode & 0x0000FF00) >> 8).ToString("X2");
                v_Date      += "-" + ((v_DateCode & 0x000000FF)).ToString("X2");

                v_NewContent    = v_NewContent.Replace(HTML_FLD_VERSION, Instr.Version);
                v_Data  += v_NewContent.Replace(HTML_FLD_CALDATE, v_Date);
            }
            // Only the stored page changes. HelpShow has to be called for the browser to display
            // it, as UIClose does.
            m_Help[HelpEnum.HelpDefault].Content    = v_Data;
        }
        //
        // Initialize all content pages of the HTML content browser
        //
        private void HelpInit()
        {
            // Adds one page for each of the 22 HelpEnum members, so HelpShow's fallback is only
            // reached for values outside the enum. Add would throw on a repeated key.
            m_Help      = new Dictionary<HelpEnum, HtmlPage>();

            m_Help.Add(HelpEnum.HelpDefault, new HtmlPage(this
                , "Technical Support", HTML_SUPPORT));
            m_Help.Add(HelpEnum.HelpSetpoint, new HtmlPage(this
                , "Laser Current Setpoint", "The setpoint is the desired operating current."));
            m_Help.Add(HelpEnum.HelpIlim, new HtmlPage(this
                , "Laser Current Limit", "The current limit sets the maximum current that can be delivered to the laser load.\u00A0 This safety limit is imposed on the remote setpoint, the locally adjusted digital setpoint, and any external setpoint applied to the external modulation input."));
            m_Help.Add(HelpEnum.HelpVlim, new HtmlPage(this
                , "Max. Supply Voltage", "The maximum supply voltage sets an internal compliance limit on the electronics controlling current to the load.\u00A0 This serves as a safety mechanism to ensure that the instrument will enter a compliance-limited state rather than overvoltage the laser."));
            m_Help.Add(HelpEnum.HelpImon, new HtmlPage(this
                , "Current Monitor", "The laser current monitor indicates the actual current flowing through the laser load."));
            m_Help.Add(HelpEnum.HelpVmon, new HtmlPage(this
                , "Voltage Monitor", "The laser voltage monitor indicates the forward voltage present across the laser load."));
            m_Help.Add(HelpEnum.HelpRcable, new HtmlPage(this
                , "Cable Resistance", "This resistance represents the DC resistance of the cables connecting the current source and the laser load. If the cable resistance is non-zero, the voltage loss across the cables is subtracted from the\u00A0voltage monitor to show the actual voltage across the laser itself."));
            m_Help.Add(HelpEnum.HelpSeize, new HtmlPage(this
                , "Seize Remote Control", "Places the unit into Remote Control mode, if not already controlled by another remote user. When in Remote mode the laser current can be turned off but no other changes can be made from the front panel."));
            m_Help.Add(HelpEnum.HelpLocal, new HtmlPage(this
                , "Return To Local", "Returns the unit to Local mode, allowing full operational control from the front panel.\u00A0Also allows another remote user to take remote control of the instrument."));
            m_Help.Add(HelpEnum.HelpPower, new HtmlPage(this
                , "Instrument Power", "Turns the power to the instrument on or off; equivalent to pressing the power button on the instrument's front panel."));
            m_Help.Add(HelpEnum.HelpEnable, new HtmlPage(this
                , "Output Enable", "Enables or disables current flow to the laser load."));
            m_Help.Add(HelpEnum.HelpSuper, new HtmlPage(this
                , "User Privileges", "The instrument can be operated in either normal or super user mode.  Super user mode allows changes to the network configuration of the instrument to be made, and permissions set regarding operations that can be performed by a normal user.  A password can also be set to protect the instrument from accidental or unintended configuration changes."));
            m_Help.Add(HelpEnum.HelpAdvanced, new HtmlPage(this
                , "Advanced Configuration", "View or change the network configuration for the instrument, change the super user password, or change allowed permissions for normal mode users.  You must be in super user mode to make changes to the advanced configuration options."));
            m_Help.Add(HelpEnum.HelpDelay, new HtmlPage(this
                , "Delayed Start", "The time delay between when laser current is enabled and when the instrument begins a slow start ramp-up of laser current can be configured to meet the safety requirements defined for your application."));
            m_Help.Add(HelpEnum.HelpOpen, new HtmlPage(this
                , "Open Instrument", "Click to connect to an instrument either via USB or Ethernet."));
            m_Help.Add(HelpEnum.HelpClose, new HtmlPage(this
                , "Close Instrument", "Click to disconnect from the current instrument and return it to local mode.  This allows another user to take control of the instrument, or to resume local operation."));
            m_Help.Add(HelpEnum.HelpProfiles, new HtmlPage(this
                , "Configuration Profiles", "View or edit saved configuration profiles for the active instrument.  Once a configuration profile has been saved then local users may recall that profile to quickly return the instrument to a predefined state."));
            m_Help.Add(HelpEnum.HelpScanStart, new HtmlPage(this
                , "VI Scan Start Current", "Specify the load current at which a VI scan will begin."));
            m_Help.Add(HelpEnum.HelpScanStop, new HtmlPage(this
                , "VI Scan Stop Current", "Specify the load current at which the VI scan will stop."));
            m_Help.Add(HelpEnum.HelpScanStep, new HtmlPage(this
                , "VI Scan Step Size", "Specify the step size in output current that should be taken during a VI scan sweep."));
            m_Help.Add(HelpEnum.HelpScanInterval, new HtmlPage(this
                , "VI Scan Time Interval", "Specify the settling time that the instrument should be allowed once a step has been taken during a VI scan before measuring the load current and voltage."));
            m_Help.Add(HelpEnum.HelpScanGoButton, new HtmlPage(this
                , "Start VI Scan", "Begin a new VI scan to characterize the forward voltage curve of a laser with output current using the sweep parameters currently configured."));
        }

        #endregion

        #region UI-generated event handlers

        //
        // Mouse moved over a field, show help content regarding that field
        //

        private void HelpGrp_Enter(object sender, EventArgs e)
        {
            // Wired to the help group's MouseHover event in the designer. It returns the panel to
            // the default page.
            HelpShow(HelpEnum.HelpDefault);
        }

        /// <summary>
        /// Each MouseEnter handler below shows one help page. The designer also wires the field
        /// labels and unit labels to the same handler as their value field.
        /// </summary>
        private void DispImonVal_MouseEnter(object sender, System.EventArgs e)
        {
            HelpShow(HelpEnum.HelpImon);
        }

        private void DispSetValLbl_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpSetpoint);
        }

        private void DispVmonVal_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpVmon);
        }

        private void DispIlimValLbl_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpIlim);
        }

        private void DispVlimValLbl_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpVlim);
        }

        private void DispRcblValLbl_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpRcable);
        }

        private void RemoteBtn_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpSeize);
        }

        private void LocalBtn_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpLocal);
        }

        /// <summary>
        /// The designer wires both the Super User and Normal User buttons to this handler, so both
        /// show the privileges page.
        /// </summary>
        private void SUserBtn_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpSuper);
        }

        private void AdvBtn_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpAdvanced);
        }

        private void DispDelayVal_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpDelay);
        }

        private void DispIStartValLbl_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpScanStart);
        }

        private void DispIStopValLbl_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpScanStop);
        }

        private void DispStepValLbl_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpScanStep);
        }

        private void DispIntervalValLbl_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpScanInterval);
        }

        private void PowerBtn_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpPower);
        }

        private void EnableBtn_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpEnable);
        }

        private void OpenBtn_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpOpen);
        }

        private void CloseBtn_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpClose);
        }

        private void ProfileBtn_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpProfiles);
        }

        private void MainFrm_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpDefault);
        }

        private void ScanStartImg_MouseEnter(object sender, EventArgs e)
        {
            HelpShow(HelpEnum.HelpScanGoButton);
        }
        //
        // User pressed tab while editing a field, capture focus for the target field
        //
        private void QCAText_Tab(object sender, PreviewKeyDownEventArgs e)
        {
            // A valid value is accepted, reformatted, and focus moves around the ring, backwards
            // with Shift. An invalid value has already shown a message in UIGetReal and is then
            // reverted and reformatted, with focus staying put. Either way the text of the box
            // left in ctl is selected.
            QCATextBox                  ctl     = (QCATextBox)sender;

            if (UIGetReal(ctl, true))
            {
                ctl.Context.OnAccept();
                ctl.SetData();

                if (m_TabOrder.ContainsKey(ctl))
                {
                    TabLinkNode<QCATextBox>     node    = m_TabOrder[ctl];

                    if (e.Shift)
                    {
                        // ctl now refers to the neighbour, so the SelectAll at the end selects the
                        // newly focused field.
                        ctl     = node.Previous;
                    }
                    else
                    {
                        ctl     = node.Next;
                    }
                    ctl.Focus();
                }
            }
            else
            {
                ctl.Context.OnCancel();
                ctl.SetData();
            }
            ctl.SelectAll();
        }
        //
        // User entered into text box, raise edit flag
        //
        private void QCAText_Enter(object sender, EventArgs e)
        {
            QCATextBox                  ctl     = (QCATextBox)sender;

            // Marks the box as being edited. QCAText_Leave clears the mark again.
            ctl.UserEdit    = true;
        }
        //
        // User left input field, so determine if in range and commit according to handler
        //
        private void QCAText_Leave(object sender, EventArgs e)
        {
            QCATextBox                  ctl     = (QCATextBox)sender;

            // Leaving a field commits a valid value without any message box. An invalid entry goes
            // back to the last data through RevertData.
            if (UIGetReal(ctl, false))
            {
                ctl.Context.OnAccept();
                ctl.SetData();
            }
            else
            {
                ctl.RevertData();
            }
            ctl.UserEdit    = false;
        }
        //
        // User pressed enter while editing the text box, so accept and update data
        //
        private void QCAText_AcceptHandler(object sender, EventArgs e)
        {
            QCATextBox                  ctl     = (QCATextBox)sender;

            // Enter commits and keeps focus in the field. An invalid value leaves the message
            // shown and the text selected by UIGetReal.
            if (UIGetReal(ctl, true))
            {
                ctl.Context.OnAccept();
                ctl.SetData();
                ctl.SelectAll();
            }
        }
        //
        // User pressed escape while editing the text box, so discard
        //
        private void QCAText_CancelHandler(object sender, EventArgs e)
        {
            QCATextBox                  ctl     = (QCATextBox)sender;

            // Escape restores OriginalData through the context's cancel path and reformats the
            // field.
            ctl.Context.OnCancel();
            ctl.SetData();
        }

        //
        // Function to revert a visible input to the value last returned by the instrument
        //
        private void CancelAll(InputCtx<double> p)
        {
            // Restores the value last loaded into the context. The caller's SetData then shows it.
            p.Data  = p.OriginalData;
        }

        //
        // Accept laser global desired current set point.  This is the level that
        // serves as the target output current when not modulation input is applied
        // or if the modulation input is disabled.
        //
        private void AcceptIset(InputCtx<double> p)
        {
            // If the instrument write fails, the field falls back to its original value instead of
            // showing a value the instrument did not take. The other Accept methods follow the
            // same pattern.
            if (!UIUpdateControl(InpFldEnum.Setpoint, InpSrcEnum.FromUser, p.Data))
            {
                CancelAll(p);
            }
        }
        //
        // Accept laser current limiting point.  This is the maximum current
        // that the laser can receive.  All internal and modulation input are open
        // to clipping controlled by this limit.
        //
        private void AcceptIlim(InputCtx<double> p)
        {
            if (!UIUpdateControl(InpFldEnum.ILimit, InpSrcEnum.FromUser, p.Data))
            {
                CancelAll(p);
            }
        }
        //
        // Accept maximum supply voltage that the laser driver can output.  The
        // driver could provide enough current, but can serve as open circuit protection
        // by limiting voltage and entering a compliance limit comparable to reaching
        // a current limit condition.
        //
        private void AcceptVlim(InputCtx<double> p)
        {
            if (!UIUpdateControl(InpFldEnum.VLimit, InpSrcEnum.FromUser, p.Data))
            {
                CancelAll(p);
            }
        }
        //
        // Accept the load resistance.  This quantity is subtracted from the monitored
        // voltage across the output to calculate voltage at the load
        //
        private void AcceptRcbl(InputCtx<double> p)
        {
            if (!UIUpdateControl(InpFldEnum.RCable, InpSrcEnum.FromUser, p.Data))
            {
                CancelAll(p);
            }
        }
        //
        // Accept the VI scan start point
        //
        private void AcceptVIStart(InputCtx<double> p)
        {
            // A successful write also updates VIScan.Start inside UIUpdateControl.
            if (!UIUpdateControl(InpFldEnum.ScanStart, InpSrcEnum.FromUser, p.Data))
            {
                CancelAll(p);
            }
        }
        //
        // Accept the VI scan stop point
        //
        private void AcceptVIStop(InputCtx<double> p)
        {
            if (!UIUpdateControl(InpFldEnum.ScanStop, InpSrcEnum.FromUser, p.Data))
            {
                CancelAll(p);
            }
        }
        //
        // Accept the VI scan step size
        //
        private void AcceptVIStep(InputCtx<double> p)
        {
            if (!UIUpdateControl(InpFldEnum.ScanStep, InpSrcEnum.FromUser, p.Data))
            {
                CancelAll(p);
            }
        }
        //
        // Accept the settling time between VI steps
        //
        private void AcceptVIWait(InputCtx<double> p)
        {
            if (!UIUpdateControl(InpFldEnum.ScanInterval, InpSrcEnum.FromUser, p.Data))
            {
                CancelAll(p);
            }
        }
        //
        // Accept the the delay between output enable and slow start
        //
        private void AcceptDelay(InputCtx<double> p)
        {
            if (!UIUpdateControl(InpFldEnum.OnDelay, InpSrcEnum.FromUser, p.Data))
            {
                CancelAll(p);
            }
        }
        //
        // User requested to connect with an instrument
        //
        private void OpenBtn_Click(object sender, EventArgs e)
        {
            // All connection work, including error messages, happens in UIOpen.
            UIOpen();
        }
        //
        // User requested to disconnect from an instrument
        //
        private void CloseBtn_Click(object sender, EventArgs e)
        {
            // Same teardown as the one triggered by repeated polling errors.
            UIClose();
        }
        //
        // Application start event raised
        //
        private void MainFrm_Load(object sender, EventArgs e)
        {
            // Starts in the disconnected layout with the default help page, since no instrument is
            // open yet.
            UIEnableControls();
            HelpShow(HelpEnum.HelpDefault);
        }
        //
        // Application shutdown triggered
        //
        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Tears down the connection and the worker whenever the form closes, whether through
            // Exit or the window frame.
            AppClose();
        }
        //
        // Locally driven (user-interface) update timer elapsed
        //
        private void IoTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so a slow tick (message boxes, the 1 s pause, instrument
            // reads) cannot overlap the next one. If the update throws, Enabled is never set and
            // the timer stays stopped.
            IoTimer.Stop();
            IoTimer.Enabled     = UIUpdateTab();
        }
        //
        // User wants to shutdown application
        private void ExitBtn_Click(object sender, EventArgs e)
        {
            // Closing the form raises FormClosing, which runs AppClose.
            Close();
        }
        //
        // User wants to take control of instrument
        //
        private void RemoteBtn_Click(object sender, EventArgs e)
        {
            UISeize();
        }
        //
        // User wants to return instrument to local control
        //
        private void LocalBtn_Click(object sender, EventArgs e)
        {
            UILocal();
        }
        //
        // User wishes to view instrument parameters
        //
        private void AdvBtn_Click(object sender, EventArgs e)
        {
            UIShowAdvanced();
        }
        //
        // User wants to start a new user login session with super user privileges
        //
        private void SUserBtn_Click(object sender, EventArgs e)
        {
            UISUserMode();
        }
        //
        // User wants to end super user privileges and return to normal mode
        //
        private void NUserBtn_Click(object sender, EventArgs e)
        {
            UINUserMode();
        }
        //
        // User wants to alter contents of store configuration profiles
        //
        private void ProfileBtn_Click(object sender, EventArgs e)
        {
            UIEditProfiles();
        }

        private void GraphImonChk_CheckedChanged(object sender, EventArgs e)
        {
            if (GraphImonChk.Checked)
            {
                // Adds the series to the first chart area on the primary Y axis. The current axis
                // ranges set in UIOpGetData apply to it.
                DataChart.Series.Add(ImonSeries);

                ImonSeries.ChartArea    = DataChart.ChartAreas[0].Name;
                ImonSeries.YAxisType    = AxisType.Primary;
                ImonSeries.XAxisType    = AxisType.Primary;
            }
            else
            {
                // Unchecking removes the series and clears its points, so re-checking starts a
                // fresh history.
                DataChart.Series.Remove(ImonSeries);
                ImonSeries.Points.Clear();
            }
        }

        private void GraphVmonChk_CheckedChanged(object sender, EventArgs e)
        {
            if (GraphVmonChk.Checked)
            {
                // Voltage goes on the secondary Y axis (AxisY2) and shares the primary time axis.
                DataChart.Series.Add(VmonSeries);

                VmonSeries.ChartArea    = DataChart.ChartAreas[0].Name;
                VmonSeries.YAxisType    = AxisType.Secondary;
                VmonSeries.XAxisType    = AxisType.Primary;
            }
            else
            {
                DataChart.Series.Remove(VmonSeries);
                VmonSeries.Points.Clear();
            }
        }

        private void PowerBtn_Click(object sender, EventArgs e)
        {
            // Requests the opposite of the Checked value seen when the handler runs. Only the
            // instrument is written, and the checkbox follows the next time UIEnableControls runs.
            UIUpdateControl(InpFldEnum.Power, InpSrcEnum.FromUser, !PowerBtn.Checked);
        }

        private void EnableBtn_Click(object sender, EventArgs e)
        {
            // Same toggle pattern as the power button, for the load enable state.
            UIUpdateControl(InpFldEnum.Enable, InpSrcEnum.FromUser, !EnableBtn.Checked);
        }

        private void ScanStartImg_Click(object sender, EventArgs e)
        {
            // The image's Enabled state is driven by the VisRun privilege in UIEnableControls.
            UIScan();
        }
        #endregion

        //
        // The following sections feed data between content providing entities
        //
        #region Internal enumerations

        //
        // Enumerates the data fields of a QCL instance that may be displayed and controlled
        // on any UI
        //
        private enum InpFldEnum
        {
            /// <summary>
            /// None has no case in either UIUpdateControl overload, so passing it returns false.
            /// </summary>
            None,
            Setpoint,
            ILimit,
            VLimit,
            RCable,
            OnDelay,
            ScanStart,
            ScanStop,
            ScanStep,
            ScanInterval,
            /// <summary>
            /// Power and Enable are handled only by the bool overload and the other fields only by
            /// the double overload. A field sent to the wrong overload reaches the default case and
            /// returns false.
            /// </summary>
            Power,
            Enable
        }

        //
        // Enumerates the origination of data in an UpdateControl message
        //
        private enum InpSrcEnum
        {
            /// <summary>
            /// FromNone matches neither "not FromInstr" test nor "not FromUser" test, so it writes
            /// both the instrument and the display.
            /// </summary>
            FromNone,
            FromUser,
            FromInstr
        }
        //
        // Enumerates the different available content pages of the HTML document
        //
        private enum HelpEnum
        {
            /// <summary>
            /// HelpShow falls back to this page for any value missing from the help map.
            /// </summary>
            HelpDefault,
            HelpSetpoint,
            HelpIlim,
            HelpVlim,
            HelpImon,
            HelpVmon,
            HelpRcable,
            HelpSeize,
            HelpLocal,
            HelpPower,
            HelpEnable,
            HelpSuper,
            HelpAdvanced,
            HelpDelay,
            HelpOpen,
            HelpClose,
            HelpProfiles,
            HelpScanStart,
            HelpScanStop,
            HelpScanStep,
            HelpScanInterval,
            HelpScanGoButton
        }
        //
        #endregion

        #region Windows Form Designer generated code
        //
        // Windows Form Designer support: do not modify the following code except
        // to modify instrument-specific aspects (images, text, etc.) using the
        // Windows Form Editor
        //
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The image list, the context menu and its items are created in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ImageList TabImg;
        private System.Windows.Forms.ContextMenuStrip AddTabMnu;
        private System.Windows.Forms.ToolStripMenuItem AddQCLLabMnu;
        private System.Windows.Forms.ToolStripMenuItem cancelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDataLoggingTabToolStripMenuItem;
        
        /// <summary>
        /// Disposes the components container, which holds the image list, context menu and timer
        /// created with it. base.Dispose takes care of the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Every QCATextBox is read-only, has no tab stop, and routes its
        /// CancelEdit, AcceptEdit, TabPressed, Enter and Leave events to the shared QCAText_*
        /// handlers. The timer interval is 200 ms and the display panel starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            QCA.StyleSheet styleSheet1 = new QCA.StyleSheet();
            QCA.StyleSheet styleSheet2 = new QCA.StyleSheet();
            QCA.StyleSheet styleSheet3 = new QCA.StyleSheet();
            QCA.StyleSheet styleSheet4 = new QCA.StyleSheet();
            QCA.StyleSheet styleSheet5 = new QCA.StyleSheet();
            QCA.StyleSheet styleSheet6 = new QCA.StyleSheet();
            QCA.StyleSheet styleSheet7 = new QCA.StyleSheet();
            QCA.StyleSheet styleSheet8 = new QCA.StyleSheet();
            QCA.StyleSheet styleSheet9 = new QCA.StyleSheet();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();

            this.TabImg = new System.Windows.Forms.ImageList(this.components);
            this.AddTabMnu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddQCLLabMnu = new System.Windows.Forms.ToolStripMenuItem();
            this.addDataLoggingTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InstrTabs = new System.Windows.Forms.TabControl();
            this.OpTab = new System.Windows.Forms.TabPage();
            this.HelpGrp = new System.Windows.Forms.GroupBox();
            this.WebCtl = new System.Windows.Forms.WebBrowser();
            this.ControlGrp = new System.Windows.Forms.GroupBox();
            this.DispUserLbl = new System.Windows.Forms.Label();
            this.ProfileBtn = new System.Windows.Forms.Button();
            this.UsbDriveLbl = new System.Windows.Forms.Label();
            this.UsbDriveImg = new System.Windows.Forms.PictureBox();
            this.NUserBtn = new System.Windows.Forms.Button();
            this.SUserBtn = new System.Windows.Forms.Button();
            this.AdvBtn = new System.Windows.Forms.Button();
            this.LocalBtn = new System.Windows.Forms.Button();
            this.RemoteBtn = new System.Windows.Forms.Button();
            this.FrontPnl = new System.Windows.Forms.Panel();
            this.DispPnl = new System.Windows.Forms.Panel();
            this.ScanLbl = new System.Windows.Forms.Label();
            this.DispDelayLbl = new System.Windows.Forms.Label();
            this.DispDelayUnits = new System.Windows.Forms.Label();
            this.ScanStartImg = new System.Windows.Forms.PictureBox();
            this.VIScanLine = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.DispIntervalUnits = new System.Windows.Forms.Label();
            this.DispStepUnits = new System.Windows.Forms.Label();
            this.DispDelayVal = new QCA.QCATextBox();
            this.DispStopUnits = new System.Windows.Forms.Label();
            this.DispStartUnits = new System.Windows.Forms.Label();
            this.DispRcblUnits = new System.Windows.Forms.Label();
            this.DispVlimUnits = new System.Windows.Forms.Label();
            this.DispIlimUnits = new System.Windows.Forms.Label();
            this.DispSetUnits = new System.Windows.Forms.Label();
            this.EnableLbl = new System.Windows.Forms.Label();
            this.EnableBtn = new QCA.CheckImage();
            this.DispIntervalValLbl = new QCA.QCATextBox();
            this.DispIntervalLbl = new System.Windows.Forms.Label();
            this.DispStepValLbl = new QCA.QCATextBox();
            this.DispIStopValLbl = new QCA.QCATextBox();
            this.DispIStartValLbl = new QCA.QCATextBox();
            this.DispStepLbl = new System.Windows.Forms.Label();
            this.DispIStopLbl = new System.Windows.Forms.Label();
            this.DispIStartLbl = new System.Windows.Forms.Label();
            this.DispRcblValLbl = new QCA.QCATextBox();
            this.DispVlimValLbl = new QCA.QCATextBox();
            this.DispIlimValLbl = new QCA.QCATextBox();
            this.DispRcblLbl = new System.Windows.Forms.Label();
            this.DispVlimLbl = new System.Windows.Forms.Label();
            this.DispIlimLbl = new System.Windows.Forms.Label();
            this.DispVmonVal = new System.Windows.Forms.Label();
            this.DispVmonLbl = new System.Windows.Forms.Label();
            this.DispSetValLbl = new QCA.QCATextBox();
            this.DispSetLbl = new System.Windows.Forms.Label();
            this.DispImonVal = new System.Windows.Forms.Label();
            this.PowerLbl = new System.Windows.Forms.Label();
            this.PowerBtn = new QCA.CheckImage();
            this.DataTab = new System.Windows.Forms.TabPage();
            this.DataGrp = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.GraphVmonTxt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.GraphImonTxt = new System.Windows.Forms.TextBox();
            this.GraphVmonChk = new System.Windows.Forms.CheckBox();
            this.GraphImonChk = new System.Windows.Forms.CheckBox();
            this.DataChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.OpenBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.IoTimer = new System.Windows.Forms.Timer(this.components);
            this.ExitBtn = new System.Windows.Forms.Button();
            this.AddTabMnu.SuspendLayout();
            this.InstrTabs.SuspendLayout();
            this.OpTab.SuspendLayout();
            this.HelpGrp.SuspendLayout();
            this.ControlGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UsbDriveImg)).BeginInit();
            this.FrontPnl.SuspendLayout();
            this.DispPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScanStartImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnableBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PowerBtn)).BeginInit();
            this.DataTab.SuspendLayout();
            this.DataGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataChart)).BeginInit();
            this.SuspendLayout();
            //
            // TabImg
            //
            this.TabImg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TabImg.ImageStream")));
            this.TabImg.TransparentColor = System.Drawing.Color.Transparent;
            this.TabImg.Images.SetKeyName(0, "qcl-icon.png");
            //
            // AddTabMnu
            //
            this.AddTabMnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddQCLLabMnu,
            this.addDataLoggingTabToolStripMenuItem,
            this.cancelToolStripMenuItem});
            this.AddTabMnu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.AddTabMnu.Name = "AddTabMnu";
            this.AddTabMnu.Size = new System.Drawing.Size(210, 70);
            //
            // AddQCLLabMnu
            //
            this.AddQCLLabMnu.Name = "AddQCLLabMnu";
            this.AddQCLLabMnu.Size = new System.Drawing.Size(209, 22);
            this.AddQCLLabMnu.Text = "Add QCL-LAB Instrument";
            //
            // addDataLoggingTabToolStripMenuItem
            //
            this.addDataLoggingTabToolStripMenuItem.Name = "addDataLoggingTabToolStripMenuItem";
            this.addDataLoggingTabToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.addDataLoggingTabToolStripMenuItem.Text = "Add Data Logging Tab";
            //
            // cancelToolStripMenuItem
            //
            this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
            this.cancelToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.cancelToolStripMenuItem.Text = "Cancel";
            //
            // InstrTabs
            //
            this.InstrTabs.Controls.Add(this.OpTab);
            this.InstrTabs.Controls.Add(this.DataTab);
            this.InstrTabs.Location = new System.Drawing.Point(12, 12);
            this.InstrTabs.Name = "InstrTabs";
            this.InstrTabs.SelectedIndex = 0;
            this.InstrTabs.Size = new System.Drawing.Size(923, 582);
            this.InstrTabs.TabIndex = 0;
            this.InstrTabs.TabStop = false;
            //
            // OpTab
            //
            this.OpTab.Controls.Add(this.HelpGrp);
            this.OpTab.Controls.Add(this.ControlGrp);
            this.OpTab.Location = new System.Drawing.Point(4, 22);
            this.OpTab.Name = "OpTab";
            this.OpTab.Padding = new System.Windows.Forms.Padding(3);
            this.OpTab.Size = new System.Drawing.Size(915, 556);
            this.OpTab.TabIndex = 0;
            this.OpTab.Text = "Instrument Operation";
            this.OpTab.UseVisualStyleBackColor = true;
            //
            // HelpGrp
            //
            this.HelpGrp.Controls.Add(this.WebCtl);
            this.HelpGrp.Location = new System.Drawing.Point(684, 6);
            this.HelpGrp.Name = "HelpGrp";
            this.HelpGrp.Size = new System.Drawing.Size(225, 544);
            this.HelpGrp.TabIndex = 1;
            this.HelpGrp.TabStop = false;
            this.HelpGrp.Text = "Help Information";
            this.HelpGrp.MouseHover += new System.EventHandler(this.HelpGrp_Enter);
            //
            // WebCtl
            //
            this.WebCtl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebCtl.IsWebBrowserContextMenuEnabled = false;
            this.WebCtl.Location = new System.Drawing.Point(3, 16);
            this.WebCtl.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebCtl.Name = "WebCtl";
            this.WebCtl.ScriptErrorsSuppressed = true;
            this.WebCtl.ScrollBarsEnabled = false;
            this.WebCtl.Size = new System.Drawing.Size(219, 525);
            this.WebCtl.TabIndex = 0;
            this.WebCtl.TabStop = false;
            this.WebCtl.WebBrowserShortcutsEnabled = false;
            //
            // ControlGrp
            //
            this.ControlGrp.Controls.Add(this.DispUserLbl);
            this.ControlGrp.Controls.Add(this.ProfileBtn);
            this.ControlGrp.Controls.Add(this.UsbDriveLbl);
            this.ControlGrp.Controls.Add(this.UsbDriveImg);
            this.ControlGrp.Controls.Add(this.NUserBtn);
            this.ControlGrp.Controls.Add(this.SUserBtn);
            this.ControlGrp.Controls.Add(this.AdvBtn);
            this.ControlGrp.Controls.Add(this.LocalBtn);
            this.ControlGrp.Controls.Add(this.RemoteBtn);
            this.ControlGrp.Controls.Add(this.FrontPnl);
            this.ControlGrp.Location = new System.Drawing.Point(6, 6);
            this.ControlGrp.Name = "ControlGrp";
            this.ControlGrp.Size = new System.Drawing.Size(672, 544);
            this.ControlGrp.TabIndex = 0;
            this.ControlGrp.TabStop = false;
            //
            // DispUserLbl
            //
            this.DispUserLbl.AutoSize = true;
            this.DispUserLbl.Location = new System.Drawing.Point(84, 464);
            this.DispUserLbl.Name = "DispUserLbl";
            this.DispUserLbl.Size = new System.Drawing.Size(68, 13);
            this.DispUserLbl.TabIndex = 35;
            this.DispUserLbl.Text = "(User Status)";
            //
            // ProfileBtn
            //
            this.ProfileBtn.Location = new System.Drawing.Point(168, 515);
            this.ProfileBtn.Name = "ProfileBtn";
            this.ProfileBtn.Size = new System.Drawing.Size(75, 23);
            this.ProfileBtn.TabIndex = 34;
            this.ProfileBtn.TabStop = false;
            this.ProfileBtn.Text = "Profiles...";
            this.ProfileBtn.UseVisualStyleBackColor = true;
            this.ProfileBtn.Click += new System.EventHandler(this.ProfileBtn_Click);
            this.ProfileBtn.MouseEnter += new System.EventHandler(this.ProfileBtn_MouseEnter);
            //
            // UsbDriveLbl
            //
            this.UsbDriveLbl.AutoSize = true;
            this.UsbDriveLbl.Location = new System.Drawing.Point(436, 499);
            this.UsbDriveLbl.Name = "UsbDriveLbl";
            this.UsbDriveLbl.Size = new System.Drawing.Size(217, 13);
            this.UsbDriveLbl.TabIndex = 18;
            this.UsbDriveLbl.Text = "USB Drive Present In Instrument Front Panel";
            //
            // UsbDriveImg
            //
            this.UsbDriveImg.ErrorImage = global::QCA.Properties.Resources.ImgDrive;
            this.UsbDriveImg.Image = ((System.Drawing.Image)(resources.GetObject("UsbDriveImg.Image")));
            this.UsbDriveImg.Location = new System.Drawing.Point(382, 490);
            this.UsbDriveImg.Name = "UsbDriveImg";
            this.UsbDriveImg.Size = new System.Drawing.Size(48, 48);
            this.UsbDriveImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.UsbDriveImg.TabIndex = 17;
            this.UsbDriveImg.TabStop = false;
            //
            // NUserBtn
            //
            this.NUserBtn.Location = new System.Drawing.Point(87, 515);
            this.NUserBtn.Name = "NUserBtn";
            this.NUserBtn.Size = new System.Drawing.Size(75, 23);
            this.NUserBtn.TabIndex = 16;
            this.NUserBtn.TabStop = false;
            this.NUserBtn.Text = "Normal User";
            this.NUserBtn.UseVisualStyleBackColor = true;
            this.NUserBtn.Click += new System.EventHandler(this.NUserBtn_Click);
            this.NUserBtn.MouseEnter += new System.EventHandler(this.SUserBtn_MouseEnter);
            //
            // SUserBtn
            //
            this.SUserBtn.Location = new System.Drawing.Point(86, 486);
            this.SUserBtn.Name = "SUserBtn";
            this.SUserBtn.Size = new System.Drawing.Size(75, 23);
            this.SUserBtn.TabIndex = 15;
            this.SUserBtn.TabStop = false;
            this.SUserBtn.Text = "Super User";
            this.SUserBtn.UseVisualStyleBackColor = true;
            this.SUserBtn.Click += new System.EventHandler(this.SUserBtn_Click);
            this.SUserBtn.MouseEnter += new System.EventHandler(this.SUserBtn_MouseEnter);
            //
            // AdvBtn
            //
            this.AdvBtn.Location = new System.Drawing.Point(249, 515);
            this.AdvBtn.Name = "AdvBtn";
            this.AdvBtn.Size = new System.Drawing.Size(75, 23);
            this.AdvBtn.TabIndex = 14;
            this.AdvBtn.TabStop = false;
            this.AdvBtn.Text = "Advanced";
            this.AdvBtn.UseVisualStyleBackColor = true;
            this.AdvBtn.Click += new System.EventHandler(this.AdvBtn_Click);
            this.AdvBtn.MouseEnter += new System.EventHandler(this.AdvBtn_MouseEnter);
            //
            // LocalBtn
            //
            this.LocalBtn.Location = new System.Drawing.Point(6, 515);
            this.LocalBtn.Name = "LocalBtn";
            this.LocalBtn.Size = new System.Drawing.Size(75, 23);
            this.LocalBtn.TabIndex = 6;
            this.LocalBtn.TabStop = false;
            this.LocalBtn.Text = "Local";
            this.LocalBtn.UseVisualStyleBackColor = true;
            this.LocalBtn.Click += new System.EventHandler(this.LocalBtn_Click);
            this.LocalBtn.MouseEnter += new System.EventHandler(this.LocalBtn_MouseEnter);
            //
            // RemoteBtn
            //
            this.RemoteBtn.Location = new System.Drawing.Point(6, 486);
            this.RemoteBtn.Name = "RemoteBtn";
            this.RemoteBtn.Size = new System.Drawing.Size(75, 23);
            this.RemoteBtn.TabIndex = 5;
            this.RemoteBtn.TabStop = false;
            this.RemoteBtn.Text = "Seize";
            this.RemoteBtn.UseVisualStyleBackColor = true;
            this.RemoteBtn.Click += new System.EventHandler(this.RemoteBtn_Click);
            this.RemoteBtn.MouseEnter += new System.EventHandler(this.RemoteBtn_MouseEnter);
            //
            // FrontPnl
            //
            this.FrontPnl.BackColor = System.Drawing.Color.Black;
            this.FrontPnl.Controls.Add(this.DispPnl);
            this.FrontPnl.Controls.Add(this.PowerLbl);
            this.FrontPnl.Controls.Add(this.PowerBtn);
            this.FrontPnl.Location = new System.Drawing.Point(6, 19);
            this.FrontPnl.Name = "FrontPnl";
            this.FrontPnl.Size = new System.Drawing.Size(660, 420);
            this.FrontPnl.TabIndex = 4;
            //
            // DispPnl
            //
            this.DispPnl.Controls.Add(this.ScanLbl);
            this.DispPnl.Controls.Add(this.DispDelayLbl);
            this.DispPnl.Controls.Add(this.DispDelayUnits);
            this.DispPnl.Controls.Add(this.ScanStartImg);
            this.DispPnl.Controls.Add(this.VIScanLine);
            this.DispPnl.Controls.Add(this.label3);
            this.DispPnl.Controls.Add(this.DispIntervalUnits);
            this.DispPnl.Controls.Add(this.DispStepUnits);
            this.DispPnl.Controls.Add(this.DispDelayVal);
            this.DispPnl.Controls.Add(this.DispStopUnits);
            this.DispPnl.Controls.Add(this.DispStartUnits);
            this.DispPnl.Controls.Add(this.DispRcblUnits);
            this.DispPnl.Controls.Add(this.DispVlimUnits);
            this.DispPnl.Controls.Add(this.DispIlimUnits);
            this.DispPnl.Controls.Add(this.DispSetUnits);
            this.DispPnl.Controls.Add(this.EnableLbl);
            this.DispPnl.Controls.Add(this.EnableBtn);
            this.DispPnl.Controls.Add(this.DispIntervalValLbl);
            this.DispPnl.Controls.Add(this.DispIntervalLbl);
            this.DispPnl.Controls.Add(this.DispStepValLbl);
            this.DispPnl.Controls.Add(this.DispIStopValLbl);
            this.DispPnl.Controls.Add(this.DispIStartValLbl);
            this.DispPnl.Controls.Add(this.DispStepLbl);
            this.DispPnl.Controls.Add(this.DispIStopLbl);
            this.DispPnl.Controls.Add(this.DispIStartLbl);
            this.DispPnl.Controls.Add(this.DispRcblValLbl);
            this.DispPnl.Controls.Add(this.DispVlimValLbl);
            this.DispPnl.Controls.Add(this.DispIlimValLbl);
            this.DispPnl.Controls.Add(this.DispRcblLbl);
            this.DispPnl.Controls.Add(this.DispVlimLbl);
            this.DispPnl.Controls.Add(this.DispIlimLbl);
            this.DispPnl.Controls.Add(this.DispVmonVal);
            this.DispPnl.Controls.Add(this.DispVmonLbl);
            this.DispPnl.Controls.Add(this.DispSetValLbl);
            this.DispPnl.Controls.Add(this.DispSetLbl);
            this.DispPnl.Controls.Add(this.DispImonVal);
            this.DispPnl.Location = new System.Drawing.Point(84, 3);
            this.DispPnl.Name = "DispPnl";
            this.DispPnl.Size = new System.Drawing.Size(573, 455);
            this.DispPnl.TabIndex = 38;
            this.DispPnl.Visible = false;
            //
            // ScanLbl
            //
            this.ScanLbl.AutoSize = true;
            this.ScanLbl.Font = new System.Drawing.Font("Modaerne", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanLbl.ForeColor = System.Drawing.Color.White;
            this.ScanLbl.Location = new System.Drawing.Point(493, 372);
            this.ScanLbl.Name = "ScanLbl";
            this.ScanLbl.Size = new System.Drawing.Size(63, 40);
            this.ScanLbl.TabIndex = 65;
            this.ScanLbl.Text = "START\nSCAN";
            //
            // DispDelayLbl
            //
            this.DispDelayLbl.AutoSize = true;
            this.DispDelayLbl.Font = new System.Drawing.Font("Source Sans Pro", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispDelayLbl.ForeColor = System.Drawing.Color.White;
            this.DispDelayLbl.Location = new System.Drawing.Point(391, 171);
            this.DispDelayLbl.Name = "DispDelayLbl";
            this.DispDelayLbl.Size = new System.Drawing.Size(73, 46);
            this.DispDelayLbl.TabIndex = 64;
            this.DispDelayLbl.Text = "Turn-On\nDelay";
            this.DispDelayLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // DispDelayUnits
            //
            this.DispDelayUnits.AutoSize = true;
            this.DispDelayUnits.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DispDelayUnits.ForeColor = System.Drawing.Color.White;
            this.DispDelayUnits.Location = new System.Drawing.Point(437, 234);
            this.DispDelayUnits.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.DispDelayUnits.Name = "DispDelayUnits";
            this.DispDelayUnits.Size = new System.Drawing.Size(24, 31);
            this.DispDelayUnits.TabIndex = 63;
            this.DispDelayUnits.Text = "s";
            //
            // ScanStartImg
            //
            this.ScanStartImg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ScanStartImg.Image = global::QCA.Properties.Resources.ImgStartScan;
            this.ScanStartImg.Location = new System.Drawing.Point(492, 305);
            this.ScanStartImg.Name = "ScanStartImg";
            this.ScanStartImg.Size = new System.Drawing.Size(64, 64);
            this.ScanStartImg.TabIndex = 62;
            this.ScanStartImg.TabStop = false;
            this.ScanStartImg.Click += new System.EventHandler(this.ScanStartImg_Click);
            this.ScanStartImg.MouseEnter += new System.EventHandler(this.ScanStartImg_MouseEnter);
            //
            // VIScanLine
            //
            this.VIScanLine.BackColor = System.Drawing.Color.White;
            this.VIScanLine.Location = new System.Drawing.Point(80, 292);
            this.VIScanLine.Name = "VIScanLine";
            this.VIScanLine.Size = new System.Drawing.Size(486, 1);
            this.VIScanLine.TabIndex = 61;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Source Sans Pro", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(13, 280);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 23);
            this.label3.TabIndex = 60;
            this.label3.Text = "VI Scan";
            //
            // DispIntervalUnits
            //
            this.DispIntervalUnits.AutoSize = true;
            this.DispIntervalUnits.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DispIntervalUnits.ForeColor = System.Drawing.Color.White;
            this.DispIntervalUnits.Location = new System.Drawing.Point(440, 377);
            this.DispIntervalUnits.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.DispIntervalUnits.Name = "DispIntervalUnits";
            this.DispIntervalUnits.Size = new System.Drawing.Size(24, 31);
            this.DispIntervalUnits.TabIndex = 58;
            this.DispIntervalUnits.Text = "s";
            this.DispIntervalUnits.MouseEnter += new System.EventHandler(this.DispIntervalValLbl_MouseEnter);
            //
            // DispStepUnits
            //
            this.DispStepUnits.AutoSize = true;
            this.DispStepUnits.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DispStepUnits.ForeColor = System.Drawing.Color.White;
            this.DispStepUnits.Location = new System.Drawing.Point(340, 377);
            this.DispStepUnits.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.DispStepUnits.Name = "DispStepUnits";
            this.DispStepUnits.Size = new System.Drawing.Size(27, 31);
            this.DispStepUnits.TabIndex = 59;
            this.DispStepUnits.Text = "A";
            this.DispStepUnits.MouseEnter += new System.EventHandler(this.DispStepValLbl_MouseEnter);
            //
            // DispDelayVal
            //
            this.DispDelayVal.BackColor = System.Drawing.Color.Black;
            this.DispDelayVal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DispDelayVal.ColorScheme = styleSheet1;
            this.DispDelayVal.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DispDelayVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(255)))));
            this.DispDelayVal.Location = new System.Drawing.Point(391, 234);
            this.DispDelayVal.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.DispDelayVal.MayUserEdit = true;
            this.DispDelayVal.Name = "DispDelayVal";
            this.DispDelayVal.ReadOnly = true;
            this.DispDelayVal.Size = new System.Drawing.Size(46, 31);
            this.DispDelayVal.TabIndex = 19;
            this.DispDelayVal.TabStop = false;
            this.DispDelayVal.Tag = "laser turn-on delay period";
            this.DispDelayVal.Text = "0.0";
            this.DispDelayVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DispDelayVal.UserEdit = false;
            this.DispDelayVal.CancelEdit += new System.EventHandler(this.QCAText_CancelHandler);
            this.DispDelayVal.AcceptEdit += new System.EventHandler(this.QCAText_AcceptHandler);
            this.DispDelayVal.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.QCAText_Tab);
            this.DispDelayVal.Enter += new System.EventHandler(this.QCAText_Enter);
            this.DispDelayVal.Leave += new System.EventHandler(this.QCAText_Leave);
            this.DispDelayVal.MouseEnter += new System.EventHandler(this.DispDelayVal_MouseEnter);
            //
            // DispStopUnits
            //
            this.DispStopUnits.AutoSize = true;
            this.DispStopUnits.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DispStopUnits.ForeColor = System.Drawing.Color.White;
            this.DispStopUnits.Location = new System.Drawing.Point(222, 377);
            this.DispStopUnits.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.DispStopUnits.Name = "DispStopUnits";
            this.DispStopUnits.Size = new System.Drawing.Size(27, 31);
            this.DispStopUnits.TabIndex = 58;
            this.DispStopUnits.Text = "A";
            this.DispStopUnits.MouseEnter += new System.EventHandler(this.DispIStopValLbl_MouseEnter);
            //
            // DispStartUnits
            //
            this.DispStartUnits.AutoSize = true;
            this.DispStartUnits.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DispStartUnits.ForeColor = System.Drawing.Color.White;
            this.DispStartUnits.Location = new System.Drawing.Point(93, 377);
            this.DispStartUnits.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.DispStartUnits.Name = "DispStartUnits";
            this.DispStartUnits.Size = new System.Drawing.Size(27, 31);
            this.DispStartUnits.TabIndex = 57;
            this.DispStartUnits.Text = "A";
            this.DispStartUnits.MouseEnter += new System.EventHandler(this.DispIStartValLbl_MouseEnter);
            //
            // DispRcblUnits
            //
            this.DispRcblUnits.AutoSize = true;
            this.DispRcblUnits.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DispRcblUnits.ForeColor = System.Drawing.Color.White;
            this.DispRcblUnits.Location = new System.Drawing.Point(343, 234);
            this.DispRcblUnits.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.DispRcblUnits.Name = "DispRcblUnits";
            this.DispRcblUnits.Size = new System.Drawing.Size(33, 31);
            this.DispRcblUnits.TabIndex = 56;
            this.DispRcblUnits.Text = "Ω";
            this.DispRcblUnits.MouseEnter += new System.EventHandler(this.DispRcblValLbl_MouseEnter);
            //
            // DispVlimUnits
            //
            this.DispVlimUnits.AutoSize = true;
            this.DispVlimUnits.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DispVlimUnits.ForeColor = System.Drawing.Color.White;
            this.DispVlimUnits.Location = new System.Drawing.Point(222, 234);
            this.DispVlimUnits.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.DispVlimUnits.Name = "DispVlimUnits";
            this.DispVlimUnits.Size = new System.Drawing.Size(26, 31);
            this.DispVlimUnits.TabIndex = 55;
            this.DispVlimUnits.Text = "V";
            this.DispVlimUnits.MouseEnter += new System.EventHandler(this.DispVlimValLbl_MouseEnter);
            //
            // DispIlimUnits
            //
            this.DispIlimUnits.AutoSize = true;
            this.DispIlimUnits.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DispIlimUnits.ForeColor = System.Drawing.Color.White;
            this.DispIlimUnits.Location = new System.Drawing.Point(93, 234);
            this.DispIlimUnits.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.DispIlimUnits.Name = "DispIlimUnits";
            this.DispIlimUnits.Size = new System.Drawing.Size(27, 31);
            this.DispIlimUnits.TabIndex = 54;
            this.DispIlimUnits.Text = "A";
            this.DispIlimUnits.MouseEnter += new System.EventHandler(this.DispIlimValLbl_MouseEnter);
            //
            // DispSetUnits
            //
            this.DispSetUnits.AutoSize = true;
            this.DispSetUnits.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispSetUnits.ForeColor = System.Drawing.Color.White;
            this.DispSetUnits.Location = new System.Drawing.Point(271, 98);
            this.DispSetUnits.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.DispSetUnits.Name = "DispSetUnits";
            this.DispSetUnits.Size = new System.Drawing.Size(27, 31);
            this.DispSetUnits.TabIndex = 53;
            this.DispSetUnits.Text = "A";
            this.DispSetUnits.MouseEnter += new System.EventHandler(this.DispSetValLbl_MouseEnter);
            //
            // EnableLbl
            //
            this.EnableLbl.AutoSize = true;
            this.EnableLbl.Font = new System.Drawing.Font("Modaerne", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EnableLbl.ForeColor = System.Drawing.Color.White;
            this.EnableLbl.Location = new System.Drawing.Point(483, 151);
            this.EnableLbl.Name = "EnableLbl";
            this.EnableLbl.Size = new System.Drawing.Size(83, 20);
            this.EnableLbl.TabIndex = 52;
            this.EnableLbl.Text = "ENABLE";
            this.EnableLbl.MouseEnter += new System.EventHandler(this.EnableBtn_MouseEnter);
            //
            // EnableBtn
            //
            this.EnableBtn.Checked = false;
            this.EnableBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EnableBtn.Image = ((System.Drawing.Image)(resources.GetObject("EnableBtn.Image")));
            this.EnableBtn.Location = new System.Drawing.Point(499, 98);
            this.EnableBtn.Name = "EnableBtn";
            this.EnableBtn.Size = new System.Drawing.Size(50, 50);
            this.EnableBtn.TabIndex = 51;
            this.EnableBtn.TabStop = false;
            this.EnableBtn.Click += new System.EventHandler(this.EnableBtn_Click);
            this.EnableBtn.MouseEnter += new System.EventHandler(this.EnableBtn_MouseEnter);
            //
            // DispIntervalValLbl
            //
            this.DispIntervalValLbl.BackColor = System.Drawing.Color.Black;
            this.DispIntervalValLbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DispIntervalValLbl.ColorScheme = styleSheet2;
            this.DispIntervalValLbl.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispIntervalValLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(255)))));
            this.DispIntervalValLbl.Location = new System.Drawing.Point(375, 377);
            this.DispIntervalValLbl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.DispIntervalValLbl.MayUserEdit = true;
            this.DispIntervalValLbl.Name = "DispIntervalValLbl";
            this.DispIntervalValLbl.ReadOnly = true;
            this.DispIntervalValLbl.Size = new System.Drawing.Size(62, 31);
            this.DispIntervalValLbl.TabIndex = 50;
            this.DispIntervalValLbl.TabStop = false;
            this.DispIntervalValLbl.Text = "0.0";
            this.DispIntervalValLbl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DispIntervalValLbl.UserEdit = false;
            this.DispIntervalValLbl.CancelEdit += new System.EventHandler(this.QCAText_CancelHandler);
            this.DispIntervalValLbl.AcceptEdit += new System.EventHandler(this.QCAText_AcceptHandler);
            this.DispIntervalValLbl.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.QCAText_Tab);
            this.DispIntervalValLbl.Enter += new System.EventHandler(this.QCAText_Enter);
            this.DispIntervalValLbl.Leave += new System.EventHandler(this.QCAText_Leave);
            this.DispIntervalValLbl.MouseEnter += new System.EventHandler(this.DispIntervalValLbl_MouseEnter);
            //
            // DispIntervalLbl
            //
            this.DispIntervalLbl.AutoSize = true;
            this.DispIntervalLbl.Font = new System.Drawing.Font("Source Sans Pro", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispIntervalLbl.ForeColor = System.Drawing.Color.White;
            this.DispIntervalLbl.Location = new System.Drawing.Point(393, 314);
            this.DispIntervalLbl.Name = "DispIntervalLbl";
            this.DispIntervalLbl.Size = new System.Drawing.Size(68, 46);
            this.DispIntervalLbl.TabIndex = 49;
            this.DispIntervalLbl.Text = "Time\nInterval";
            this.DispIntervalLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.DispIntervalLbl.MouseEnter += new System.EventHandler(this.DispIntervalValLbl_MouseEnter);
            //
            // DispStepValLbl
            //
            this.DispStepValLbl.BackColor = System.Drawing.Color.Black;
            this.DispStepValLbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DispStepValLbl.ColorScheme = styleSheet3;
            this.DispStepValLbl.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispStepValLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(255)))));
            this.DispStepValLbl.Location = new System.Drawing.Point(276, 377);
            this.DispStepValLbl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.DispStepValLbl.MayUserEdit = true;
            this.DispStepValLbl.Name = "DispStepValLbl";
            this.DispStepValLbl.ReadOnly = true;
            this.DispStepValLbl.Size = new System.Drawing.Size(64, 31);
            this.DispStepValLbl.TabIndex = 48;
            this.DispStepValLbl.TabStop = false;
            this.DispStepValLbl.Text = "0.000";
            this.DispStepValLbl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DispStepValLbl.UserEdit = false;
            this.DispStepValLbl.CancelEdit += new System.EventHandler(this.QCAText_CancelHandler);
            this.DispStepValLbl.AcceptEdit += new System.EventHandler(this.QCAText_AcceptHandler);
            this.DispStepValLbl.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.QCAText_Tab);
            this.DispStepValLbl.Enter += new System.EventHandler(this.QCAText_Enter);
            this.DispStepValLbl.Leave += new System.EventHandler(this.QCAText_Leave);
            this.DispStepValLbl.MouseEnter += new System.EventHandler(this.DispStepValLbl_MouseEnter);
            //
            // DispIStopValLbl
            //
            this.DispIStopValLbl.BackColor = System.Drawing.Color.Black;
            this.DispIStopValLbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DispIStopValLbl.ColorScheme = styleSheet4;
            this.DispIStopValLbl.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispIStopValLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(255)))));
            this.DispIStopValLbl.Location = new System.Drawing.Point(158, 377);
            this.DispIStopValLbl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.DispIStopValLbl.MayUserEdit = true;
            this.DispIStopValLbl.Name = "DispIStopValLbl";
            this.DispIStopValLbl.ReadOnly = true;
            this.DispIStopValLbl.Size = new System.Drawing.Size(64, 31);
            this.DispIStopValLbl.TabIndex = 47;
            this.DispIStopValLbl.TabStop = false;
            this.DispIStopValLbl.Text = "0.000";
            this.DispIStopValLbl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DispIStopValLbl.UserEdit = false;
            this.DispIStopValLbl.CancelEdit += new System.EventHandler(this.QCAText_CancelHandler);
            this.DispIStopValLbl.AcceptEdit += new System.EventHandler(this.QCAText_AcceptHandler);
            this.DispIStopValLbl.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.QCAText_Tab);
            this.DispIStopValLbl.Enter += new System.EventHandler(this.QCAText_Enter);
            this.DispIStopValLbl.Leave += new System.EventHandler(this.QCAText_Leave);
            this.DispIStopValLbl.MouseEnter += new System.EventHandler(this.DispIStopValLbl_MouseEnter);
            //
            // DispIStartValLbl
            //
            this.DispIStartValLbl.BackColor = System.Drawing.Color.Black;
            this.DispIStartValLbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DispIStartValLbl.ColorScheme = styleSheet5;
            this.DispIStartValLbl.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispIStartValLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(255)))));
            this.DispIStartValLbl.Location = new System.Drawing.Point(29, 377);
            this.DispIStartValLbl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.DispIStartValLbl.MayUserEdit = true;
            this.DispIStartValLbl.Name = "DispIStartValLbl";
            this.DispIStartValLbl.ReadOnly = true;
            this.DispIStartValLbl.Size = new System.Drawing.Size(64, 31);
            this.DispIStartValLbl.TabIndex = 46;
            this.DispIStartValLbl.TabStop = false;
            this.DispIStartValLbl.Text = "0.000";
            this.DispIStartValLbl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DispIStartValLbl.UserEdit = false;
            this.DispIStartValLbl.CancelEdit += new System.EventHandler(this.QCAText_CancelHandler);
            this.DispIStartValLbl.AcceptEdit += new System.EventHandler(this.QCAText_AcceptHandler);
            this.DispIStartValLbl.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.QCAText_Tab);
            this.DispIStartValLbl.Enter += new System.EventHandler(this.QCAText_Enter);
            this.DispIStartValLbl.Leave += new System.EventHandler(this.QCAText_Leave);
            this.DispIStartValLbl.MouseEnter += new System.EventHandler(this.DispIStartValLbl_MouseEnter);
            //
            // DispStepLbl
            //
            this.DispStepLbl.AutoSize = true;
            this.DispStepLbl.Font = new System.Drawing.Font("Source Sans Pro", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispStepLbl.ForeColor = System.Drawing.Color.White;
            this.DispStepLbl.Location = new System.Drawing.Point(298, 314);
            this.DispStepLbl.Name = "DispStepLbl";
            this.DispStepLbl.Size = new System.Drawing.Size(45, 46);
            this.DispStepLbl.TabIndex = 45;
            this.DispStepLbl.Text = "Step\nSize";
            this.DispStepLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.DispStepLbl.MouseEnter += new System.EventHandler(this.DispStepValLbl_MouseEnter);
            //
            // DispIStopLbl
            //
            this.DispIStopLbl.AutoSize = true;
            this.DispIStopLbl.Font = new System.Drawing.Font("Source Sans Pro", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispIStopLbl.ForeColor = System.Drawing.Color.White;
            this.DispIStopLbl.Location = new System.Drawing.Point(167, 314);
            this.DispIStopLbl.Name = "DispIStopLbl";
            this.DispIStopLbl.Size = new System.Drawing.Size(67, 46);
            this.DispIStopLbl.TabIndex = 44;
            this.DispIStopLbl.Text = "Current\nStop";
            this.DispIStopLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.DispIStopLbl.MouseEnter += new System.EventHandler(this.DispIStopValLbl_MouseEnter);
            //
            // DispIStartLbl
            //
            this.DispIStartLbl.AutoSize = true;
            this.DispIStartLbl.Font = new System.Drawing.Font("Source Sans Pro", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispIStartLbl.ForeColor = System.Drawing.Color.White;
            this.DispIStartLbl.Location = new System.Drawing.Point(40, 314);
            this.DispIStartLbl.Name = "DispIStartLbl";
            this.DispIStartLbl.Size = new System.Drawing.Size(67, 46);
            this.DispIStartLbl.TabIndex = 43;
            this.DispIStartLbl.Text = "Current\nStart";
            this.DispIStartLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.DispIStartLbl.MouseEnter += new System.EventHandler(this.DispIStartValLbl_MouseEnter);
            //
            // DispRcblValLbl
            //
            this.DispRcblValLbl.BackColor = System.Drawing.Color.Black;
            this.DispRcblValLbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DispRcblValLbl.ColorScheme = styleSheet6;
            this.DispRcblValLbl.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispRcblValLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(255)))));
            this.DispRcblValLbl.Location = new System.Drawing.Point(279, 234);
            this.DispRcblValLbl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.DispRcblValLbl.MayUserEdit = true;
            this.DispRcblValLbl.Name = "DispRcblValLbl";
            this.DispRcblValLbl.ReadOnly = true;
            this.DispRcblValLbl.Size = new System.Drawing.Size(64, 31);
            this.DispRcblValLbl.TabIndex = 42;
            this.DispRcblValLbl.TabStop = false;
            this.DispRcblValLbl.Text = "0.000";
            this.DispRcblValLbl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DispRcblValLbl.UserEdit = false;
            this.DispRcblValLbl.CancelEdit += new System.EventHandler(this.QCAText_CancelHandler);
            this.DispRcblValLbl.AcceptEdit += new System.EventHandler(this.QCAText_AcceptHandler);
            this.DispRcblValLbl.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.QCAText_Tab);
            this.DispRcblValLbl.Enter += new System.EventHandler(this.QCAText_Enter);
            this.DispRcblValLbl.Leave += new System.EventHandler(this.QCAText_Leave);
            this.DispRcblValLbl.MouseEnter += new System.EventHandler(this.DispRcblValLbl_MouseEnter);
            //
            // DispVlimValLbl
            //
            this.DispVlimValLbl.BackColor = System.Drawing.Color.Black;
            this.DispVlimValLbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DispVlimValLbl.ColorScheme = styleSheet7;
            this.DispVlimValLbl.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispVlimValLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(255)))));
            this.DispVlimValLbl.Location = new System.Drawing.Point(158, 234);
            this.DispVlimValLbl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.DispVlimValLbl.MayUserEdit = true;
            this.DispVlimValLbl.Name = "DispVlimValLbl";
            this.DispVlimValLbl.ReadOnly = true;
            this.DispVlimValLbl.Size = new System.Drawing.Size(64, 31);
            this.DispVlimValLbl.TabIndex = 41;
            this.DispVlimValLbl.TabStop = false;
            this.DispVlimValLbl.Text = "0.000";
            this.DispVlimValLbl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DispVlimValLbl.UserEdit = false;
            this.DispVlimValLbl.CancelEdit += new System.EventHandler(this.QCAText_CancelHandler);
            this.DispVlimValLbl.AcceptEdit += new System.EventHandler(this.QCAText_AcceptHandler);
            this.DispVlimValLbl.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.QCAText_Tab);
            this.DispVlimValLbl.Enter += new System.EventHandler(this.QCAText_Enter);
            this.DispVlimValLbl.Leave += new System.EventHandler(this.QCAText_Leave);
            this.DispVlimValLbl.MouseEnter += new System.EventHandler(this.DispVlimValLbl_MouseEnter);
            //
            // DispIlimValLbl
            //
            this.DispIlimValLbl.BackColor = System.Drawing.Color.Black;
            this.DispIlimValLbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DispIlimValLbl.ColorScheme = styleSheet8;
            this.DispIlimValLbl.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispIlimValLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(255)))));
            this.DispIlimValLbl.Location = new System.Drawing.Point(29, 234);
            this.DispIlimValLbl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.DispIlimValLbl.MayUserEdit = true;
            this.DispIlimValLbl.Name = "DispIlimValLbl";
            this.DispIlimValLbl.ReadOnly = true;
            this.DispIlimValLbl.Size = new System.Drawing.Size(64, 31);
            this.DispIlimValLbl.TabIndex = 40;
            this.DispIlimValLbl.TabStop = false;
            this.DispIlimValLbl.Text = "0.000";
            this.DispIlimValLbl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DispIlimValLbl.UserEdit = false;
            this.DispIlimValLbl.CancelEdit += new System.EventHandler(this.QCAText_CancelHandler);
            this.DispIlimValLbl.AcceptEdit += new System.EventHandler(this.QCAText_AcceptHandler);
            this.DispIlimValLbl.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.QCAText_Tab);
            this.DispIlimValLbl.Enter += new System.EventHandler(this.QCAText_Enter);
            this.DispIlimValLbl.Leave += new System.EventHandler(this.QCAText_Leave);
            this.DispIlimValLbl.MouseEnter += new System.EventHandler(this.DispIlimValLbl_MouseEnter);
            //
            // DispRcblLbl
            //
            this.DispRcblLbl.AutoSize = true;
            this.DispRcblLbl.Font = new System.Drawing.Font("Source Sans Pro", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispRcblLbl.ForeColor = System.Drawing.Color.White;
            this.DispRcblLbl.Location = new System.Drawing.Point(275, 171);
            this.DispRcblLbl.Name = "DispRcblLbl";
            this.DispRcblLbl.Size = new System.Drawing.Size(91, 46);
            this.DispRcblLbl.TabIndex = 39;
            this.DispRcblLbl.Text = "Cable\nResistance";
            this.DispRcblLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.DispRcblLbl.MouseEnter += new System.EventHandler(this.DispRcblValLbl_MouseEnter);
            //
            // DispVlimLbl
            //
            this.DispVlimLbl.AutoSize = true;
            this.DispVlimLbl.Font = new System.Drawing.Font("Source Sans Pro", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispVlimLbl.ForeColor = System.Drawing.Color.White;
            this.DispVlimLbl.Location = new System.Drawing.Point(151, 171);
            this.DispVlimLbl.Name = "DispVlimLbl";
            this.DispVlimLbl.Size = new System.Drawing.Size(99, 46);
            this.DispVlimLbl.TabIndex = 38;
            this.DispVlimLbl.Text = "MAX Supply\nVoltage";
            this.DispVlimLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.DispVlimLbl.MouseEnter += new System.EventHandler(this.DispVlimValLbl_MouseEnter);
            //
            // DispIlimLbl
            //
            this.DispIlimLbl.AutoSize = true;
            this.DispIlimLbl.Font = new System.Drawing.Font("Source Sans Pro", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispIlimLbl.ForeColor = System.Drawing.Color.White;
            this.DispIlimLbl.Location = new System.Drawing.Point(40, 171);
            this.DispIlimLbl.Name = "DispIlimLbl";
            this.DispIlimLbl.Size = new System.Drawing.Size(67, 46);
            this.DispIlimLbl.TabIndex = 37;
            this.DispIlimLbl.Text = "Limit\nCurrent";
            this.DispIlimLbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.DispIlimLbl.MouseEnter += new System.EventHandler(this.DispIlimValLbl_MouseEnter);
            //
            // DispVmonVal
            //
            this.DispVmonVal.AutoSize = true;
            this.DispVmonVal.Font = new System.Drawing.Font("Source Sans Pro", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispVmonVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
            this.DispVmonVal.Location = new System.Drawing.Point(237, 129);
            this.DispVmonVal.Name = "DispVmonVal";
            this.DispVmonVal.Size = new System.Drawing.Size(54, 23);
            this.DispVmonVal.TabIndex = 36;
            this.DispVmonVal.Text = "0.00 V";
            this.DispVmonVal.MouseEnter += new System.EventHandler(this.DispVmonVal_MouseEnter);
            //
            // DispVmonLbl
            //
            this.DispVmonLbl.AutoSize = true;
            this.DispVmonLbl.Font = new System.Drawing.Font("Source Sans Pro", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispVmonLbl.ForeColor = System.Drawing.Color.White;
            this.DispVmonLbl.Location = new System.Drawing.Point(50, 129);
            this.DispVmonLbl.Name = "DispVmonLbl";
            this.DispVmonLbl.Size = new System.Drawing.Size(106, 23);
            this.DispVmonLbl.TabIndex = 35;
            this.DispVmonLbl.Text = "QCL Voltage:";
            this.DispVmonLbl.MouseEnter += new System.EventHandler(this.DispVmonVal_MouseEnter);
            //
            // DispSetValLbl
            //
            this.DispSetValLbl.BackColor = System.Drawing.Color.Black;
            this.DispSetValLbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DispSetValLbl.ColorScheme = styleSheet9;
            this.DispSetValLbl.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispSetValLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(255)))));
            this.DispSetValLbl.Location = new System.Drawing.Point(185, 98);
            this.DispSetValLbl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.DispSetValLbl.MayUserEdit = true;
            this.DispSetValLbl.Name = "DispSetValLbl";
            this.DispSetValLbl.ReadOnly = true;
            this.DispSetValLbl.Size = new System.Drawing.Size(86, 31);
            this.DispSetValLbl.TabIndex = 34;
            this.DispSetValLbl.TabStop = false;
            this.DispSetValLbl.Text = "0.000";
            this.DispSetValLbl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DispSetValLbl.UserEdit = false;
            this.DispSetValLbl.CancelEdit += new System.EventHandler(this.QCAText_CancelHandler);
            this.DispSetValLbl.AcceptEdit += new System.EventHandler(this.QCAText_AcceptHandler);
            this.DispSetValLbl.TabPressed += new System.EventHandler<System.Windows.Forms.PreviewKeyDownEventArgs>(this.QCAText_Tab);
            this.DispSetValLbl.Enter += new System.EventHandler(this.QCAText_Enter);
            this.DispSetValLbl.Leave += new System.EventHandler(this.QCAText_Leave);
            this.DispSetValLbl.MouseEnter += new System.EventHandler(this.DispSetValLbl_MouseEnter);
            //
            // DispSetLbl
            //
            this.DispSetLbl.AutoSize = true;
            this.DispSetLbl.Font = new System.Drawing.Font("Source Sans Pro", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispSetLbl.ForeColor = System.Drawing.Color.White;
            this.DispSetLbl.Location = new System.Drawing.Point(50, 98);
            this.DispSetLbl.Name = "DispSetLbl";
            this.DispSetLbl.Size = new System.Drawing.Size(106, 31);
            this.DispSetLbl.TabIndex = 33;
            this.DispSetLbl.Text = "Setpoint:";
            this.DispSetLbl.MouseEnter += new System.EventHandler(this.DispSetValLbl_MouseEnter);
            //
            // DispImonVal
            //
            this.DispImonVal.AutoSize = true;
            this.DispImonVal.Font = new System.Drawing.Font("Source Sans Pro", 80F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DispImonVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
            this.DispImonVal.Location = new System.Drawing.Point(0, -3);
            this.DispImonVal.Margin = new System.Windows.Forms.Padding(0);
            this.DispImonVal.Name = "DispImonVal";
            this.DispImonVal.Size = new System.Drawing.Size(322, 101);
            this.DispImonVal.TabIndex = 32;
            this.DispImonVal.Text = "0.0000 A";
            this.DispImonVal.MouseEnter += new System.EventHandler(this.DispImonVal_MouseEnter);
            //
            // PowerLbl
            //
            this.PowerLbl.AutoSize = true;
            this.PowerLbl.Font = new System.Drawing.Font("Modaerne", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PowerLbl.ForeColor = System.Drawing.Color.White;
            this.PowerLbl.Location = new System.Drawing.Point(4, 154);
            this.PowerLbl.Name = "PowerLbl";
            this.PowerLbl.Size = new System.Drawing.Size(75, 20);
            this.PowerLbl.TabIndex = 36;
            this.PowerLbl.Text = "POWER";
            this.PowerLbl.MouseEnter += new System.EventHandler(this.PowerBtn_MouseEnter);
            //
            // PowerBtn
            //
            this.PowerBtn.Checked = false;
            this.PowerBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PowerBtn.Image = ((System.Drawing.Image)(resources.GetObject("PowerBtn.Image")));
            this.PowerBtn.Location = new System.Drawing.Point(16, 101);
            this.PowerBtn.Name = "PowerBtn";
            this.PowerBtn.Size = new System.Drawing.Size(50, 50);
            this.PowerBtn.TabIndex = 36;
            this.PowerBtn.TabStop = false;
            this.PowerBtn.Click += new System.EventHandler(this.PowerBtn_Click);
            this.PowerBtn.MouseEnter += new System.EventHandler(this.PowerBtn_MouseEnter);
            //
            // DataTab
            //
            this.DataTab.Controls.Add(this.DataGrp);
            this.DataTab.Controls.Add(this.DataChart);
            this.DataTab.Location = new System.Drawing.Point(4, 22);
            this.DataTab.Name = "DataTab";
            this.DataTab.Padding = new System.Windows.Forms.Padding(3);
            this.DataTab.Size = new System.Drawing.Size(915, 556);
            this.DataTab.TabIndex = 1;
            this.DataTab.Text = "Graphing";
            this.DataTab.UseVisualStyleBackColor = true;
            //
            // DataGrp
            //
            this.DataGrp.Controls.Add(this.label2);
            this.DataGrp.Controls.Add(this.GraphVmonTxt);
            this.DataGrp.Controls.Add(this.label1);
            this.DataGrp.Controls.Add(this.GraphImonTxt);
            this.DataGrp.Controls.Add(this.GraphVmonChk);
            this.DataGrp.Controls.Add(this.GraphImonChk);
            this.DataGrp.Location = new System.Drawing.Point(6, 467);
            this.DataGrp.Name = "DataGrp";
            this.DataGrp.Size = new System.Drawing.Size(284, 83);
            this.DataGrp.TabIndex = 1;
            this.DataGrp.TabStop = false;
            this.DataGrp.Text = "Data Fields";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(264, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "V";
            //
            // GraphVmonTxt
            //
            this.GraphVmonTxt.Location = new System.Drawing.Point(199, 43);
            this.GraphVmonTxt.Name = "GraphVmonTxt";
            this.GraphVmonTxt.ReadOnly = true;
            this.GraphVmonTxt.Size = new System.Drawing.Size(59, 20);
            this.GraphVmonTxt.TabIndex = 4;
            this.GraphVmonTxt.TabStop = false;
            this.GraphVmonTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(264, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "A";
            //
            // GraphImonTxt
            //
            this.GraphImonTxt.Location = new System.Drawing.Point(199, 17);
            this.GraphImonTxt.Name = "GraphImonTxt";
            this.GraphImonTxt.ReadOnly = true;
            this.GraphImonTxt.Size = new System.Drawing.Size(59, 20);
            this.GraphImonTxt.TabIndex = 2;
            this.GraphImonTxt.TabStop = false;
            this.GraphImonTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // GraphVmonChk
            //
            this.GraphVmonChk.AutoSize = true;
            this.GraphVmonChk.Location = new System.Drawing.Point(6, 45);
            this.GraphVmonChk.Name = "GraphVmonChk";
            this.GraphVmonChk.Size = new System.Drawing.Size(118, 17);
            this.GraphVmonChk.TabIndex = 1;
            this.GraphVmonChk.TabStop = false;
            this.GraphVmonChk.Text = "Graph laser voltage";
            this.GraphVmonChk.UseVisualStyleBackColor = true;
            this.GraphVmonChk.CheckedChanged += new System.EventHandler(this.GraphVmonChk_CheckedChanged);
            //
            // GraphImonChk
            //
            this.GraphImonChk.AutoSize = true;
            this.GraphImonChk.Location = new System.Drawing.Point(6, 19);
            this.GraphImonChk.Name = "GraphImonChk";
            this.GraphImonChk.Size = new System.Drawing.Size(116, 17);
            this.GraphImonChk.TabIndex = 0;
            this.GraphImonChk.TabStop = false;
            this.GraphImonChk.Text = "Graph laser current";
            this.GraphImonChk.UseVisualStyleBackColor = true;
            this.GraphImonChk.CheckedChanged += new System.EventHandler(this.GraphImonChk_CheckedChanged);
            //
            // DataChart
            //
            this.DataChart.BorderSkin.BackColor = System.Drawing.Color.Gainsboro;
            this.DataChart.BorderSkin.SkinStyle = System.Windows.Forms.DataVisualization.Charting.BorderSkinStyle.FrameTitle7;
            chartArea2.AlignmentOrientation = System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.Horizontal;
            chartArea2.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea2.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea2.AxisX.IsStartedFromZero = false;
            chartArea2.AxisX.LabelStyle.Format = "hh:mm:ss";
            chartArea2.AxisX.MajorTickMark.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
            chartArea2.AxisX.Title = "Time";
            chartArea2.AxisY.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea2.AxisY.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea2.AxisY.IsStartedFromZero = false;
            chartArea2.AxisY.LabelStyle.Format = "N3";
            chartArea2.AxisY.Title = "Laser Current";
            chartArea2.AxisY2.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea2.AxisY2.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea2.AxisY2.IsStartedFromZero = false;
            chartArea2.AxisY2.LabelStyle.Format = "N2";
            chartArea2.AxisY2.Title = "Laser Voltage";
            chartArea2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            chartArea2.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.DiagonalRight;
            chartArea2.CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Minutes;
            chartArea2.Name = "ChartArea1";
            this.DataChart.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.DataChart.Legends.Add(legend2);
            this.DataChart.Location = new System.Drawing.Point(6, 6);
            this.DataChart.Name = "DataChart";
            this.DataChart.Size = new System.Drawing.Size(903, 455);
            this.DataChart.TabIndex = 0;
            //
            // OpenBtn
            //
            this.OpenBtn.Location = new System.Drawing.Point(12, 600);
            this.OpenBtn.Name = "OpenBtn";
            this.OpenBtn.Size = new System.Drawing.Size(112, 23);
            this.OpenBtn.TabIndex = 1;
            this.OpenBtn.TabStop = false;
            this.OpenBtn.Text = "Open Instrument";
            this.OpenBtn.UseVisualStyleBackColor = true;
            this.OpenBtn.Click += new System.EventHandler(this.OpenBtn_Click);
            this.OpenBtn.MouseEnter += new System.EventHandler(this.OpenBtn_MouseEnter);
            //
            // CloseBtn
            //
            this.CloseBtn.Location = new System.Drawing.Point(130, 600);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(112, 23);
            this.CloseBtn.TabIndex = 2;
            this.CloseBtn.TabStop = false;
            this.CloseBtn.Text = "Close Instrument";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            this.CloseBtn.MouseEnter += new System.EventHandler(this.CloseBtn_MouseEnter);
            //
            // IoTimer
            //
            this.IoTimer.Interval = 200;
            this.IoTimer.Tick += new System.EventHandler(this.IoTimer_Tick);
            //
            // ExitBtn
            //
            this.ExitBtn.Location = new System.Drawing.Point(860, 600);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.Size = new System.Drawing.Size(75, 23);
            this.ExitBtn.TabIndex = 3;
            this.ExitBtn.TabStop = false;
            this.ExitBtn.Text = "Exit";
            this.ExitBtn.UseVisualStyleBackColor = true;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            //
            // MainFrm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(947, 635);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.OpenBtn);
            this.Controls.Add(this.InstrTabs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QCL-LAB";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.MouseEnter += new System.EventHandler(this.MainFrm_MouseEnter);
            this.AddTabMnu.ResumeLayout(false);
            this.InstrTabs.ResumeLayout(false);
            this.OpTab.ResumeLayout(false);
            this.HelpGrp.ResumeLayout(false);
            this.ControlGrp.ResumeLayout(false);
            this.ControlGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UsbDriveImg)).EndInit();
            this.FrontPnl.ResumeLayout(false);
            this.FrontPnl.PerformLayout();
            this.DispPnl.ResumeLayout(false);
            this.DispPnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScanStartImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnableBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PowerBtn)).EndInit();
            this.DataTab.ResumeLayout(false);
            this.DataGrp.ResumeLayout(false);
            this.DataGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataChart)).EndInit();
            this.ResumeLayout(false);
        }
        //
        #endregion

        private System.Windows.Forms.TabControl InstrTabs;
        /// <summary>
        /// The operation tab, compared against the selected tab in UIControlTabIsActive.
        /// </summary>
        private System.Windows.Forms.TabPage OpTab;
        private System.Windows.Forms.TabPage DataTab;
        private System.Windows.Forms.Button OpenBtn;
        private System.Windows.Forms.Button CloseBtn;
        private System.Windows.Forms.GroupBox ControlGrp;
        private System.Windows.Forms.Panel FrontPnl;
        /// <summary>
        /// Drives the 200 ms UI refresh. UIOpen starts it and IoTimer_Tick restarts it.
        /// </summary>
        private System.Windows.Forms.Timer IoTimer;
        private System.Windows.Forms.Button ExitBtn;
        private System.Windows.Forms.Button LocalBtn;
        private System.Windows.Forms.Button RemoteBtn;
        private System.Windows.Forms.GroupBox HelpGrp;
        private System.Windows.Forms.WebBrowser WebCtl;
        private System.Windows.Forms.Button AdvBtn;
        private System.Windows.Forms.Button NUserBtn;
        private System.Windows.Forms.Button SUserBtn;
        private System.Windows.Forms.PictureBox UsbDriveImg;
        private System.Windows.Forms.Label UsbDriveLbl;
        /// <summary>
        /// The turn-on delay field, limited to 0 to 5 s in UIGetInitialData.
        /// </summary>
        private QCATextBox DispDelayVal;
        /// <summary>
        /// One chart area with AxisY for current, AxisY2 for voltage and a time axis labelled
        /// "hh:mm:ss", which is a 12-hour hour field.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart DataChart;
        private System.Windows.Forms.GroupBox DataGrp;
        private System.Windows.Forms.CheckBox GraphImonChk;
        private System.Windows.Forms.CheckBox GraphVmonChk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox GraphImonTxt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox GraphVmonTxt;
        private System.Windows.Forms.Button ProfileBtn;
        /// <summary>
        /// Power checkbox. Its Checked state follows the CommControl state pushed by
        /// UIEnableControls.
        /// </summary>
        private CheckImage PowerBtn;
        private System.Windows.Forms.Label PowerLbl;
        /// <summary>
        /// Holds all monitor and setpoint displays. It is visible only while the instrument reports
        /// comm control.
        /// </summary>
        private System.Windows.Forms.Panel DispPnl;
        private QCATextBox DispIntervalValLbl;
        private System.Windows.Forms.Label DispIntervalLbl;
        private QCATextBox DispStepValLbl;
        private QCATextBox DispIStopValLbl;
        private QCATextBox DispIStartValLbl;
        private System.Windows.Forms.Label DispStepLbl;
        private System.Windows.Forms.Label DispIStopLbl;
        private System.Windows.Forms.Label DispIStartLbl;
        private QCATextBox DispRcblValLbl;
        private QCATextBox DispVlimValLbl;
        private QCATextBox DispIlimValLbl;
        private System.Windows.Forms.Label DispRcblLbl;
        private System.Windows.Forms.Label DispVlimLbl;
        private System.Windows.Forms.Label DispIlimLbl;
        private System.Windows.Forms.Label DispVmonVal;
        private System.Windows.Forms.Label DispVmonLbl;
        /// <summary>
        /// First field of the tab ring, and the one focused after a successful seize.
        /// </summary>
        private QCATextBox DispSetValLbl;
        private System.Windows.Forms.Label DispSetLbl;
        private System.Windows.Forms.Label DispImonVal;
        private System.Windows.Forms.Label EnableLbl;
        /// <summary>
        /// Load enable checkbox. Its Checked state follows the LoadEnabled state.
        /// </summary>
        private CheckImage EnableBtn;
        private System.Windows.Forms.Label DispSetUnits;
        private System.Windows.Forms.Label DispIlimUnits;
        private System.Windows.Forms.Label DispRcblUnits;
        private System.Windows.Forms.Label DispVlimUnits;
        private System.Windows.Forms.Label DispStepUnits;
        private System.Windows.Forms.Label DispStopUnits;
        private System.Windows.Forms.Label DispStartUnits;
        private System.Windows.Forms.Label DispIntervalUnits;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel VIScanLine;
        private System.Windows.Forms.PictureBox ScanStartImg;
        private System.Windows.Forms.Label DispDelayUnits;
        private System.Windows.Forms.Label DispDelayLbl;
        /// <summary>
        /// Shows the session level. It is visible only while the Local session flag is set.
        /// </summary>
        private System.Windows.Forms.Label DispUserLbl;
        private System.Windows.Forms.Label ScanLbl;
    }
}
