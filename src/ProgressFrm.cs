using System;
using System.Windows.Forms;

namespace QCA
{
    /// <summary>
    /// This contains the form used to show progress while a time intensive task is executing
    /// </summary>
    public partial class ProgressFrm : Form
    {
        /// <summary>
        /// This is the time when the form is first displayed that is used to update the progress bar
        /// </summary>
        private DateTime m_tStart;
        /// <summary>
        /// This is true whenever the form is shown (i.e. between the Load and FormClosing events)
        /// </summary>
        private bool m_IsShown;
        /// <summary>
        /// The calling form or function can set this. When the form is displayed, the progress bar shows the fraction
        /// of this limit that has elapsed
        /// </summary>
        public double ExpectedTimeLimit;
        /// <summary>
        /// This creates a new progress bar form
        /// </summary>
        public ProgressFrm()
        {
            InitializeComponent();
            m_IsShown = false;
        }
        /// <summary>
        /// This is true whenever the form is shown (i.e. between the Load and FormClosing events)
        /// </summary>
        public bool IsShown
        {
            get { return m_IsShown; }
        }
        /// <summary>
        /// This allows the calling form to set the message shown in the form
        /// </summary>
        public string WaitMessage
        {
            get { return MessageLbl.Text; }
            set { MessageLbl.Text = value;}
        }
        /// <summary>
        /// This responds to the Load event by storing the start time and commencing the progress bar.
        /// </summary>
        /// <param name="sender">system argument</param>
        /// <param name="e">system argument</param>
        private void ProgressFrm_Load(object sender, EventArgs e)
        {
            // Progress is measured from the first display, not from construction.
            m_tStart = DateTime.Now;
            m_IsShown = true;
            ActiveBar.Value = 0;
            ProgTimer.Start();
        }

        /// <summary>
        /// This responds to the Tick event on the ProgTimer by updating the progress bar
        /// </summary>
        /// <param name="sender">system argument</param>
        /// <param name="e">system argument</param>
        private void ProgTimer_Tick(object sender, EventArgs e)
        {
            // The timer stays off while the bar is updated and is re-enabled below only if the
            // limit is not yet reached, so ticking ends once the bar is full.
            ProgTimer.Stop();
            bool bContinueUpdating;
            bContinueUpdating = true;
            double dSeconds;
            TimeSpan tDuration;
            tDuration = DateTime.Now - m_tStart;
            // Fraction of the expected time that has elapsed, e.g. 5 s elapsed against a limit of
            // 20 s gives 0.25.
            dSeconds = (tDuration.TotalSeconds) / ExpectedTimeLimit;
            // Elapsed time taken from the wall clock can be negative if the system clock is set
            // back after Load.
            if (dSeconds < 0.0)
            {
                dSeconds = 0.0;         // cannot have a negative percentage
            }
            if (dSeconds > 1)
            {
                dSeconds = 1;
                bContinueUpdating = false;
            }
            // Scales the fraction onto the bar's range and truncates, e.g. a range of 0 to 100
            // with 0.25 gives 25.
            ActiveBar.Value = ActiveBar.Minimum + (int)((ActiveBar.Maximum-ActiveBar.Minimum) * dSeconds);
            ProgTimer.Enabled = bContinueUpdating;
        }
        /// <summary>
        /// this stops the progress bar timer when the form closes and indicates that the form is no longer shown
        /// </summary>
        /// <param name="sender">system argument</param>
        /// <param name="e">system argument</param>
        private void ProgressFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_IsShown = false;
            // Stops further ticks from updating the bar after the form closes.
            ProgTimer.Stop();
        }
    }
}
