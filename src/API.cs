using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Wavelength.Instrument.IO;

namespace QCA
{
    /// <summary>
    /// This serves as a reusable way to add a lock
    /// and a mutex to a group of variables
    /// </summary>
    public class DataGroup
    {
        /// <summary>
        /// The Mutex is owned per thread and can be re-entered, so a thread may nest Get/Set calls
        /// without deadlock.
        /// </summary>
        private System.Threading.Mutex m_Lock;
        /// <summary>
        /// Instantiates the DataGroup with the Mutex
        /// ready state
        /// </summary>
        public DataGroup()
        {
            // false means the creating thread does not own the mutex at the start.
            m_Lock = new System.Threading.Mutex(false);
        }
        /// <summary>
        /// Clean up the mutex object
        /// </summary>
        ~DataGroup()
        {
            // Runs on the finalizer thread, so the mutex must not be used by another thread at
            // that point.
            m_Lock.Close();
            m_Lock.Dispose();
            m_Lock = null;
        }
        /// <summary>
        /// Gets data with a mutex lock
        /// </summary>
        /// <typeparam name="T">Type of the return type</typeparam>
        /// <param name="var">member variable to get</param>
        /// <returns>Value of var passed</returns>
        protected T GetData<T>(ref T var)
        {
            T T_Ret = default(T);
            // WaitOne with no timeout blocks until the mutex is free. It throws
            // AbandonedMutexException if an owning thread exits without releasing it.
            if (m_Lock.WaitOne())
            {
                // The value is copied while locked, so the caller never reads a half-written
                // field.
                T_Ret = var;
                m_Lock.ReleaseMutex();
            }
            return T_Ret;
        }
        /// <summary>
        /// Sets data with a mutex lock
        /// </summary>
        /// <typeparam name="T">Type of data being set</typeparam>
        /// <param name="var">Member variable to set</param>
        /// <param name="data">Value to set member variable to</param>
        protected void SetData<T>(ref T var, T data)
        {
            // Blocks like GetData. The assignment happens only while the mutex is held.
            if (m_Lock.WaitOne())
            {
                var = data;
                m_Lock.ReleaseMutex();
            }
        }
    }

    /// <summary>
    /// One graph sample: a time stamp and a value.
    /// </summary>
    public class GraphPt
    {
        public DateTime x;
        public double y;
        public GraphPt(DateTime _x, double _y)
        {
            x = _x;
            y = _y;
        }
    }

    /// <summary>
    /// A simple HTML page built from a style, a title and content
    /// </summary>
    public class HtmlPage
    {
        /// <summary>
        /// Constructs a HTML page without specifying content - this is useful if you
        /// need to save the original content of a page for state save/restore
        /// </summary>
        /// <param name="Parent"></param>
        public HtmlPage(Control Parent)
        {
            Style = new HtmlStyle(Parent);
        }
        /// <summary>
        /// Constructs a HTML page with the specified title
        /// and contents in the pattern of [STYLE]
        /// [TITLE] [CONTENT]
        /// </summary>
        /// <param name="Parent"></param>
        /// <param name="t"></param>
        /// <param name="c"></param>
        public HtmlPage(Control Parent, string t, string c)
        {
            Style = new HtmlStyle(Parent);
            Title = t;
            Content = c;
        }
        protected const string
            FLD_STYLE = "($STYLE)"
          , FLD_CONTENT = "($CONTENT)"
          , FLD_TITLE = "($TITLE)"
          , STR_PAGE = "<html>"
                     + "<head>"
                     + "<title></title>"
                     + "($STYLE)"
                     + "</head>"
                     + "<body>"
                     + "<p><b>($TITLE)</b></p>"
                     + "<p>($CONTENT)</p>"
                     + "</body>"
                     + "</html>"
        ;
        /// <summary>
        /// HTML Style of the page
        /// </summary>
        public HtmlStyle Style;
        /// <summary>
        /// HTML Title of this page
        /// </summary>
        public string Title;
        /// <summary>
        /// Remaining content of HTML body for the page
        /// </summary>
        public string Content;
        /// <summary>
        /// Gets the entire page in legal HTML
        /// </summary>
        /// <returns>A legal HTML page that can be used by an
        /// HTML renderer</returns>
        public string ToHtml()
        {
            string S = string.Empty;
            // The style is inserted first, then the title, then the content. A title containing
            // "($CONTENT)" is therefore also replaced by the content.
            S = STR_PAGE.Replace(FLD_STYLE, Style.ToHtml());
            // Title and Content are inserted as given, so any markup in them is rendered as HTML.
            S = S.Replace(FLD_TITLE, Title);
            S = S.Replace(FLD_CONTENT, Content);
            // Replace already swaps every "\n", so the loop body runs once. A "\r" before each
            // newline stays in the output.
            while (S.Contains("\n"))
                S = S.Replace("\n", "<br>");
            return S;
        }
    }
    /// <summary>
    /// Describes the Style of an HTML controlled item
    /// </summary>
    public class HtmlStyle
    {
        /// <summary>
        /// Instantiate an HtmlStyle, based on the Font of the Parent which is passed
        /// </summary>
        /// <param name="Parent">
        /// The Control whose Font is being used to select Style information
        /// </param>
        public HtmlStyle(Control Parent)
        {
            // Only the font is kept; later font changes on the parent are not followed.
            Font = Parent.Font;
        }
        protected const string
            FLD_CONTENT = "($CONTENT)"
          , FLD_FAMILY = "($FONT_FAMILY)"
          , FLD_SIZE = "($FONT_SIZE)"
          , STR_STYLE = "<style type=\"text/css\">($CONTENT)</style>"
          , STR_TEMPL = "a:active, a:visited { color: blue; } "
                      + "body, p, td, div { font-family: \"($FONT_FAMILY)\"; font-size: ($FONT_SIZE)pt; }"
        ;
        /// <summary>
        /// Gets or sets the Font to be used in selecting Style information
        /// </summary>
        public Font Font;
        /// <summary>
        /// Gets the HTML Style portion of the HTML BODY
        /// </summary>
        /// <returns>HTML Style, in properly formed markup</returns>
        public string ToHtml()
        {
            string s = string.Empty;
            s = STR_TEMPL.Replace(FLD_FAMILY, Font.Name);
            // The size uses the invariant number format, e.g. 8.25 for an 8.25 pt font.
            s = s.Replace(FLD_SIZE, Font.SizeInPoints.ToString(CultureInfo.InvariantCulture));
            return STR_STYLE.Replace(FLD_CONTENT, s);
        }
    }

    /// <summary>
    /// Holds bounds, a current value and an original value for a struct-typed input, plus Accept
    /// and Cancel callbacks.
    /// </summary>
    public class InputCtx<T> where T : struct
    {
        /// <summary>
        /// Event handler for the OnAccept event
        /// </summary>
        public Action<InputCtx<T>> Accept;
        /// <summary>
        /// Event handler for the OnCancel event
        /// </summary>
        public Action<InputCtx<T>> Cancel;

        public InputCtx()
            : this(string.Empty, string.Empty, new T(), new T(), new T(), null)
        { }
        public InputCtx(string desc, string fmt, T n, T x, T d)
            : this(desc, fmt, n, x, d, null)
        { }
        public InputCtx(string desc, string fmt, T n, T x, T d, Action<InputCtx<T>> fn)
        { Init(desc, fmt, n, x, d, fn); }

        private void Init(string desc, string fmt, T n, T x, T d, Action<InputCtx<T>> fn)
        {
            Desc = desc;
            Format = fmt;
            Min = n;
            Max = x;
            Data = d;
            // Adding a null fn leaves Accept unchanged. Cancel is always cleared, so it must be
            // attached after construction.
            Accept += fn;
            Cancel = null;
        }

        public virtual void OnAccept()
        {
            if (Accept != null)
                Accept(this);
        }
        public virtual void OnCancel()
        {
            if (Cancel != null)
                Cancel(this);
        }

        public QCATextBox Owner;

        public string Desc;
        public string Format;
        public string FormatUnits;
        public T Min, Max, Data, OriginalData;
        public virtual string FormatData(bool with_units)
        {
            string res = string.Empty;
            // When FormatUnits or Format is null or blank, Data's plain ToString is used.
            string fmt = with_units ? FormatUnits : Format;
            if (!string.IsNullOrWhiteSpace(fmt))
                res = string.Format(fmt, Data);
            else
                res = Data.ToString();
            return res;
        }
    }

    /// <summary>
    /// Each reading goes through the shared mutex, so it can be read and written from several
    /// threads. Each property access locks on its own, so reading two values gives no consistent
    /// pair.
    /// </summary>
    public class InstrDataSafe : DataGroup
    {
        private double m_Imon;
        private double m_Vmon;
        private double m_Iset;
        private double m_Ilim;
        private double m_Vlim;
        private double m_RCable;
        private double m_OnDelay;

        public double Imon
        {
            get { return GetData(ref m_Imon); }
            set { SetData(ref m_Imon, value); }
        }
        public double Vmon
        {
            get { return GetData(ref m_Vmon); }
            set { SetData(ref m_Vmon, value); }
        }
        public double Iset
        {
            get { return GetData(ref m_Iset); }
            set { SetData(ref m_Iset, value); }
        }
        public double Ilim
        {
            get { return GetData(ref m_Ilim); }
            set { SetData(ref m_Ilim, value); }
        }
        public double Vlim
        {
            get { return GetData(ref m_Vlim); }
            set { SetData(ref m_Vlim, value); }
        }
        public double RCable
        {
            get { return GetData(ref m_RCable); }
            set { SetData(ref m_RCable, value); }
        }
        public double OnDelay
        {
            get { return GetData(ref m_OnDelay); }
            set { SetData(ref m_OnDelay, value); }
        }
    }

    /// <summary>
    /// Holds status flags under the same per-access lock as InstrDataSafe; several reads are not
    /// taken together.
    /// </summary>
    public class InstrFlagsSafe : DataGroup
    {
        private QCLInstrument.AppStateFlags m_AppFlags;
        private QCLInstrument.SessionStateEnum m_Session;
        private QCLInstrument.InstrStateFlags m_States;
        private QCLInstrument.InstrStateFlags m_Events;
        private QCLInstrument.PrivEnum m_Blocked;
        private bool m_PwdLocked;

        public bool IsPwdLocked
        {
            get { return GetData(ref m_PwdLocked); }
            set { SetData(ref m_PwdLocked, value); }
        }
        public QCLInstrument.PrivEnum BlockedPrivs
        {
            get { return GetData(ref m_Blocked); }
            set { SetData(ref m_Blocked, value); }
        }
        public QCLInstrument.AppStateFlags AppFlags
        {
            get { return GetData(ref m_AppFlags); }
            set { SetData(ref m_AppFlags, value); }
        }
        public QCLInstrument.SessionStateEnum Session
        {
            get { return GetData(ref m_Session); }
            set { SetData(ref m_Session, value); }
        }
        public QCLInstrument.InstrStateFlags States
        {
            get { return GetData(ref m_States); }
            set { SetData(ref m_States, value); }
        }
        public QCLInstrument.InstrStateFlags Events
        {
            get { return GetData(ref m_Events); }
            set { SetData(ref m_Events, value); }
        }
    }

    /// <summary>
    /// Describes an instrument setting profile
    /// </summary>
    public class InstrProfile
    {
        private const uint FLAG_READ = 0x00010000;
        private const uint FLAG_WRITE = 0x00000001;

        public uint ProfileID;

        public double Iset;
        public double Ilim;
        public double Vlim;
        public double Rcable;
        public double ScanStart, ScanStop, ScanStep, ScanPeriod;

        public string Line1;
        public string Line2;

        public bool BlockRecall, BlockSave;

        /// <summary>
        /// Packs both block bits for this profile. ProfileID 2 with both set gives 0x00010001
        /// &lt;&lt; 2 = 0x00040004.
        /// </summary>
        public uint Flags
        {
            get
            {
                uint flags = 0;
                if (BlockSave)
                    flags |= FLAG_WRITE;
                if (BlockRecall)
                    flags |= FLAG_READ;
                // A uint shift uses only the low 5 bits of the count, so ProfileID 32 shifts by 0.
                flags <<= (int)ProfileID;
                return flags;
            }
            set
            {
                // Shifts back by the same ID, so both bits are read at positions 16 and 0.
                uint mask = value >> (int)ProfileID;
                BlockRecall = (FLAG_READ == (FLAG_READ & mask));
                BlockSave = (1 == (1 & mask));
            }
        }

        /// <summary>
        /// ProfileID is not copied; Other keeps its own.
        /// </summary>
        public void CopyTo(InstrProfile Other)
        {
            Other.Line1 = Line1;
            Other.Line2 = Line2;
            Other.Iset = Iset;
            Other.Ilim = Ilim;
            Other.Vlim = Vlim;
            Other.Rcable = Rcable;
            Other.ScanStart = ScanStart;
            Other.ScanStop = ScanStop;
            Other.ScanStep = ScanStep;
            Other.ScanPeriod = ScanPeriod;
            Other.BlockRecall = BlockRecall;
            Other.BlockSave = BlockSave;
        }
    }
    /// <summary>
    /// This is an advanced Set class type that can support many to many mapping
    /// of any two given types
    /// </summary>
    /// <typeparam name="TKeyA">Left Key Type</typeparam>
    /// <typeparam name="TKeyB">Right Type Key</typeparam>
    public class Intersection<TKeyA, TKeyB>
        where TKeyA : IComparable
        where TKeyB : IComparable
    {
        /// <summary>
        /// Constructs an intersection object
        /// </summary>
        public Intersection()
        {
            m_Data = new List<Row<TKeyA, TKeyB>>();
        }
        /// <summary>
        /// Holds the many to many mapping
        /// </summary>
        protected List<Row<TKeyA, TKeyB>> m_Data;
        /// <summary>
        /// Core search method for the class
        /// </summary>
        /// <param name="A">Left Key</param>
        /// <param name="B">Right Key</param>
        /// <returns>The row element if found, or null for not found</returns>
        public Row<TKeyA, TKeyB> m_FindIntersection(TKeyA A, TKeyB B)
        {
            // A probe row is built so the lookup reuses Row.CompareTo; each search is linear in
            // the row count.
            Row<TKeyA, TKeyB> rowT
                = new Row<TKeyA, TKeyB>(A, B);
            for (int i = 0; i < m_Data.Count; i++)
            {
                Row<TKeyA, TKeyB> rowM = m_Data[i];
                if ( 0 == rowM.CompareTo(rowT))
                    return rowM;
            }
            return null;
        }
        /// <summary>
        /// Determines if the left key has a mapping with the right key
        /// </summary>
        /// <param name="A">Left Key</param>
        /// <param name="B">Right Key</param>
        /// <returns>True if there is a map, or False if there is not a map</returns>
        public bool HasIntersection(TKeyA A, TKeyB B)
        { return !(null == m_FindIntersection(A,B)); }
        /// <summary>
        /// Establishes the mapping between a key for type A with a key for type B
        /// </summary>
        /// <param name="A">Left Key to use for Mapping</param>
        /// <param name="B">Right Key to use for Mapping</param>
        /// <returns>True if the mapping is established, or False if the mapping already exists</returns>
        public bool Intersect(TKeyA A, TKeyB B)
        {
            // This check keeps each (A, B) pair stored at most once.
            if (HasIntersection(A, B))
                return false;
            m_Data.Add(new Row<TKeyA,TKeyB>(A,B));
            return true;
        }
        /// <summary>
        /// Breaks the mapping between a key for type A with a key for type B
        /// </summary>
        /// <param name="A">Left Key to find Map</param>
        /// <param name="B">Right key to find Map</param>
        /// <returns>True if the mapping is broken, or False if there is no mapping there</returns>
        public bool Diverge(TKeyA A, TKeyB B)
        {
            // When no row matches, the search returns null, and Remove of null on this list
            // returns false.
            return m_Data.Remove(m_FindIntersection(A,B));
        }
        /// <summary>
        /// Get the keys for type B, given a key for type A
        /// </summary>
        /// <param name="AKey">The key for type A</param>
        /// <returns>An array of mapped element keys of type B</returns>
        public TKeyB[] GetBList(TKeyA AKey)
        {
            List<TKeyB> L = new List<TKeyB>();
            for (int i = 0; i < m_Data.Count; i++)
            {
                Row<TKeyA, TKeyB> R = m_Data[i];
                // Keys are compared with CompareTo, so a null key in a stored row throws.
                if (R.A.CompareTo(AKey) == 0)
                    L.Add(R.B);
            }
            return L.ToArray();
        }
        /// <summary>
        /// Get the keys for type A, given a key for type B
        /// </summary>
        /// <param name="BKey">The key for type B</param>
        /// <returns>An array of mapped element keys of type A</returns>
        public TKeyA[] GetAList(TKeyB BKey)
        {
            List<TKeyA> L = new List<TKeyA>();
            for (int i = 0; i < m_Data.Count; i++)
            {
                Row<TKeyA, TKeyB> R = m_Data[i];
                if (R.B.CompareTo(BKey) == 0)
                    L.Add(R.A);
            }
            return L.ToArray();
        }
        /// <summary>
        /// Internal representation of a row of mapping data
        /// </summary>
        /// <typeparam name="TRowKeyA">The type of key for the left key</typeparam>
        /// <typeparam name="TRowKeyB">The type of key for the right key</typeparam>
        public class Row<TRowKeyA, TRowKeyB> : IComparable<Row<TRowKeyA, TRowKeyB>>
            where TRowKeyA : IComparable
            where TRowKeyB : IComparable
        {
            /// <summary>
            /// Left Key
            /// </summary>
            public TRowKeyA A;
            /// <summary>
            /// Right Key
            /// </summary>
            public TRowKeyB B;
            /// <summary>
            /// Constructs a row indicating an many to many map
            /// </summary>
            /// <param name="_a">Left key</param>
            /// <param name="_b">Right Key</param>
            public Row(TRowKeyA _a, TRowKeyB _b)
            {
                A = _a;
                B = _b;
            }
            /// <summary>
            /// Compares the left keys of both rows, and if they are equal,
            /// compares the right keys
            /// </summary>
            /// <param name="other">The row to compare with</param>
            /// <returns>The result of the left key comparison, or of the right key comparison if the left keys are equal</returns>
            public int CompareTo(Row<TRowKeyA, TRowKeyB> other)
            {
                // Both keys are compared before either result is used, so a null key throws even
                // when the left keys differ.
                int a = A.CompareTo(other.A);
                int b = B.CompareTo(other.B);
                if (a != 0)
                    return a;
                return b;
            }
        }
    }
}
