// Stand-in for the instrument maker's I/O library: a simulated laser current source (QCL driver)
// that keeps its settings in memory. The Sim* fields let tests put it in a fault, open an interlock,
// have it held by another session or lose the link; nothing in the program sets them.
using System;
using System.IO;
using System.Net;

namespace Wavelength.Instrument.IO
{
    public class QCLInstrument : Instrument
    {
        public enum InstrFaultEnum
        {
            FAULT_NONE,
            FAULT_5V,
            FAULT_Q15V,
            FAULT_M15V,
            FAULT_TEMP1_HARD,
            FAULT_TEMP2_HARD,
            FAULT_TEMP1_SOFT,
            FAULT_TEMP2_SOFT,
            FAULT_SURGE,
            FAULT_OPEN_CIRCUIT,
            FAULT_SHORT_CIRCUIT,
            FAULT_LPS_TIMEOUT,
            None = FAULT_NONE,
            LoadOpen = FAULT_OPEN_CIRCUIT,
            LoadShort = FAULT_SHORT_CIRCUIT
        }

        [Flags]
        public enum InstrStateFlags : uint
        {
            PowerEnabled = 0x001,
            OutputEnabled = 0x002,
            LoadEnabled = 0x004,
            KeyswitchClear = 0x008,
            DSubClear = 0x010,
            BNCClear = 0x020,
            CommControl = 0x040,
            PowerDown = 0x080,
            UsbDrivePresent = 0x100
        }

        [Flags]
        public enum SessionStateEnum : uint
        {
            Local = 0x01,
            Super = 0x02,
            Admin = 0x04,
            RemoteProfile = 0x08,
            RemoteAdvanced = 0x10
        }

        [Flags]
        public enum AppStateFlags : uint
        {
            ILimReached = 0x01
        }

        [Flags]
        public enum PrivEnum : uint
        {
            PulseMode = 0x0001,
            ProfileLoad = 0x0002,
            LaserCurrent = 0x0004,
            LaserLimit = 0x0008,
            SupplyLimit = 0x0010,
            LoadResistance = 0x0020,
            Power = 0x0040,
            Enable = 0x0080,
            LimIsetW = 0x0100,
            LimIlimW = 0x0200,
            LimVlimW = 0x0400,
            LimRcblW = 0x0800,
            LimDelayW = 0x1000,
            VisRun = 0x2000
        }

        private const InstrStateFlags INTERLOCKS =
            InstrStateFlags.KeyswitchClear | InstrStateFlags.DSubClear | InstrStateFlags.BNCClear;
        private const double SELF_CHECK_SECONDS = 1.5;
        private const double FORWARD_VOLTS = 1.2;
        private const double LOAD_OHMS = 1.5;
        private const int PROFILE_COUNT = 11;

        /// <summary>Test hooks: the fault code, the interlocks that are clear, another session holding the unit, a lost link.</summary>
        public InstrFaultEnum SimFault = InstrFaultEnum.FAULT_NONE;
        public InstrStateFlags SimInterlocks = INTERLOCKS;
        public bool SimReserved;
        public bool SimLinkLost;

        private double m_Iset = 0.5, m_Ilim = 1.0, m_Vlim = 15.0, m_Rcable = 0.1, m_Delay = 1.0;
        private double m_VIStart = 0.1, m_VIStop = 1.0, m_VIStep = 0.1, m_VIWait = 0.5;
        private bool m_Power, m_Enable;
        private DateTime m_PowerAt, m_EnableAt;
        private InstrStateFlags m_Reported;
        private SessionStateEnum m_Session;
        private PrivEnum m_Blocked;
        private string m_Password = string.Empty;
        private IPAddress m_Address = IPAddress.Parse("192.168.0.10");
        private IPAddress m_Mask = IPAddress.Parse("255.255.255.0");
        private IPAddress m_Gateway = IPAddress.Parse("192.168.0.1");
        private readonly Profile[] m_Profiles = new Profile[PROFILE_COUNT];
        private uint m_ProfileID, m_ProfileFlags;

        private class Profile
        {
            public double Iset, Ilim = 1.0, Vlim = 15.0, Rcbl, Start = 0.1, Stop = 1.0, Step = 0.1, Wait = 0.5;
            public string Line1, Line2 = string.Empty;
        }

        public QCLInstrument()
        {
            for (int i = 0; i < PROFILE_COUNT; i++)
                m_Profiles[i] = new Profile { Line1 = i == 0 ? "Factory Default" : "Profile " + i };
        }

        #region Access

        private void Check()
        {
            if (!IsOpen)
            {
                LastEndCode = EndCodeEnum.IO_NOT_OPEN;
                throw new InvalidOperationException("The instrument is not open.");
            }
            if (SimLinkLost)
            {
                LastEndCode = EndCodeEnum.IO_ERROR;
                throw new IOException("The instrument does not answer.");
            }
        }

        private T Get<T>(Func<T> read)
        {
            lock (m_Lock)
            {
                Check();
                return read();
            }
        }

        private void Set(Action write)
        {
            lock (m_Lock)
            {
                Check();
                write();
            }
        }

        private static double InRange(double value, double min, double max)
        {
            if (value < min || value > max)
                throw new ArgumentOutOfRangeException("value", value, string.Format("Must be {0} to {1}.", min, max));
            return value;
        }

        /// <summary>
        /// The state the simulated unit is in now: the self-check runs for a while after power-up,
        /// and the output and the load come on once the turn-on delay has passed (the program waits
        /// the delay for OutputEnabled). A fault or an open interlock turns the output off.
        /// </summary>
        private InstrStateFlags States()
        {
            InstrStateFlags s = SimInterlocks & INTERLOCKS;
            if (m_Power)
            {
                if ((DateTime.Now - m_PowerAt).TotalSeconds < SELF_CHECK_SECONDS)
                    s |= InstrStateFlags.PowerDown;
                else
                    s |= InstrStateFlags.PowerEnabled | InstrStateFlags.CommControl;
            }
            m_Enable &= s.HasFlag(InstrStateFlags.PowerEnabled) && (s & INTERLOCKS) == INTERLOCKS
                && SimFault == InstrFaultEnum.FAULT_NONE;
            if (m_Enable && (DateTime.Now - m_EnableAt).TotalSeconds >= m_Delay)
                s |= InstrStateFlags.OutputEnabled | InstrStateFlags.LoadEnabled;
            return s;
        }

        private double Current()
        {
            return States().HasFlag(InstrStateFlags.LoadEnabled) ? Math.Min(m_Iset, m_Ilim) : 0.0;
        }

        #endregion

        #region Limits

        public double IsetMax { get { return Get(() => 2.0); } }
        public double IlimMin { get { return Get(() => 0.1); } }
        public double IlimMax { get { return Get(() => 2.0); } }
        public double VlimMin { get { return Get(() => 6.0); } }
        public double VlimMax { get { return Get(() => 20.0); } }
        public double RcableMin { get { return Get(() => 0.0); } }
        public double RcableMax { get { return Get(() => 1.0); } }

        #endregion

        #region Settings

        public double Iset
        {
            get { return Get(() => m_Iset); }
            set { Set(() => m_Iset = InRange(value, 0.0, IsetMax)); }
        }

        public double Ilim
        {
            get { return Get(() => m_Ilim); }
            set { Set(() => m_Ilim = InRange(value, IlimMin, IlimMax)); }
        }

        public double Vlim
        {
            get { return Get(() => m_Vlim); }
            set { Set(() => m_Vlim = InRange(value, VlimMin, VlimMax)); }
        }

        public double Rcable
        {
            get { return Get(() => m_Rcable); }
            set { Set(() => m_Rcable = InRange(value, RcableMin, RcableMax)); }
        }

        /// <summary>Turn-on delay in seconds between output enable and current in the load.</summary>
        public double Delay
        {
            get { return Get(() => m_Delay); }
            set { Set(() => m_Delay = value); }
        }

        public double VIStart
        {
            get { return Get(() => m_VIStart); }
            set { Set(() => m_VIStart = InRange(value, 0.0, IsetMax)); }
        }

        public double VIStop
        {
            get { return Get(() => m_VIStop); }
            set { Set(() => m_VIStop = InRange(value, 0.0, IsetMax)); }
        }

        public double VIStep
        {
            get { return Get(() => m_VIStep); }
            set { Set(() => m_VIStep = value); }
        }

        public double VIWait
        {
            get { return Get(() => m_VIWait); }
            set { Set(() => m_VIWait = value); }
        }

        #endregion

        #region Output

        public bool Power
        {
            get { return Get(() => m_Power); }
            set
            {
                Set(() =>
                {
                    if (value && !m_Power)
                        m_PowerAt = DateTime.Now;
                    m_Power = value;
                    m_Enable &= value;
                });
            }
        }

        public bool Enable
        {
            get { return Get(() => m_Enable); }
            set
            {
                Set(() =>
                {
                    if (value && !m_Enable)
                        m_EnableAt = DateTime.Now;
                    m_Enable = value;
                    States();
                });
            }
        }

        public double Imon { get { return Get(Current); } }

        /// <summary>A forward voltage plus the load's resistance times the current, while the load is on.</summary>
        public double Vmon
        {
            get { return Get(() => States().HasFlag(InstrStateFlags.LoadEnabled) ? FORWARD_VOLTS + LOAD_OHMS * Current() : 0.0); }
        }

        public InstrFaultEnum Fault { get { return Get(() => SimFault); } }

        public InstrStateFlags StateFlags { get { return Get(States); } }

        /// <summary>The state bits that changed since the last read of this property.</summary>
        public InstrStateFlags StateEvents
        {
            get
            {
                return Get(() =>
                {
                    InstrStateFlags now = States();
                    InstrStateFlags changed = now ^ m_Reported;
                    m_Reported = now;
                    return changed;
                });
            }
        }

        public AppStateFlags AppEvents
        {
            get
            {
                return Get(() => States().HasFlag(InstrStateFlags.LoadEnabled) && m_Iset > m_Ilim
                    ? AppStateFlags.ILimReached : 0);
            }
        }

        #endregion

        #region Session

        public SessionStateEnum SessionFlags { get { return Get(() => m_Session); } }

        /// <summary>Takes remote control, unless another session holds the unit.</summary>
        public bool Seize()
        {
            return Get(() =>
            {
                if (SimReserved)
                {
                    LastEndCode = EndCodeEnum.IO_RESERVED;
                    return false;
                }
                m_Session = SessionStateEnum.Local | SessionStateEnum.RemoteProfile;
                LastEndCode = EndCodeEnum.IO_SUCCESS;
                return true;
            });
        }

        public void Local()
        {
            Set(() => m_Session = 0);
        }

        public bool SuperUser(string password)
        {
            return Get(() =>
            {
                if (password != m_Password)
                    return false;
                m_Session |= SessionStateEnum.Super | SessionStateEnum.RemoteAdvanced;
                return true;
            });
        }

        public void NormalUser()
        {
            Set(() => m_Session &= ~(SessionStateEnum.Super | SessionStateEnum.RemoteAdvanced));
        }

        public bool IsPwdLocked { get { return Get(() => m_Password.Length > 0); } }

        /// <summary>Sets the super user password; an empty one removes it.</summary>
        public void SetPassword(string password)
        {
            Set(() => m_Password = password ?? string.Empty);
        }

        /// <summary>The operations blocked for normal users.</summary>
        public PrivEnum ChMod
        {
            get { return Get(() => m_Blocked); }
            set { Set(() => m_Blocked = value); }
        }

        public IPAddress NetAddress
        {
            get { return Get(() => m_Address); }
            set { Set(() => m_Address = value); }
        }

        public IPAddress NetMask
        {
            get { return Get(() => m_Mask); }
            set { Set(() => m_Mask = value); }
        }

        public IPAddress NetGateway
        {
            get { return Get(() => m_Gateway); }
            set { Set(() => m_Gateway = value); }
        }

        public override void Close()
        {
            lock (m_Lock)
            {
                m_Session = 0;
                base.Close();
            }
        }

        #endregion

        #region Profiles

        /// <summary>Selects the profile that the Profile* members read and write.</summary>
        public uint ProfileID
        {
            get { return Get(() => m_ProfileID); }
            set { Set(() => m_ProfileID = (uint)InRange(value, 0, PROFILE_COUNT - 1)); }
        }

        private Profile Selected { get { return m_Profiles[m_ProfileID]; } }

        public double ProfileIset { get { return Get(() => Selected.Iset); } set { Set(() => Selected.Iset = value); } }
        public double ProfileIlim { get { return Get(() => Selected.Ilim); } set { Set(() => Selected.Ilim = value); } }
        public double ProfileVlim { get { return Get(() => Selected.Vlim); } set { Set(() => Selected.Vlim = value); } }
        public double ProfileRcbl { get { return Get(() => Selected.Rcbl); } set { Set(() => Selected.Rcbl = value); } }
        public double ProfileStart { get { return Get(() => Selected.Start); } set { Set(() => Selected.Start = value); } }
        public double ProfileStop { get { return Get(() => Selected.Stop); } set { Set(() => Selected.Stop = value); } }
        public double ProfileStep { get { return Get(() => Selected.Step); } set { Set(() => Selected.Step = value); } }
        public double ProfileWait { get { return Get(() => Selected.Wait); } set { Set(() => Selected.Wait = value); } }
        public string ProfileLine1 { get { return Get(() => Selected.Line1); } set { Set(() => Selected.Line1 = value); } }
        public string ProfileLine2 { get { return Get(() => Selected.Line2); } set { Set(() => Selected.Line2 = value); } }

        /// <summary>The block bits of all profiles in one word.</summary>
        public uint ProfileFlags
        {
            get { return Get(() => m_ProfileFlags); }
            set { Set(() => m_ProfileFlags = value); }
        }

        /// <summary>Keeps the profiles as written; the simulated unit holds them in memory.</summary>
        public bool Save()
        {
            // This always succeeds here, so a caller's handling of a failed save is never taken
            // against this stub.
            return Get(() => true);
        }

        #endregion
    }
}
