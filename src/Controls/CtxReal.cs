using System;
using System.Linq;

namespace QCA.Controls
{
    /// <summary>
    /// This class is a context class, for handling real number data types
    /// and state used for coordinating input attempts through the GUI
    /// </summary>
    public class CtxReal : CtxBase
    {
        /// <summary>
        /// The minimum of the number
        /// </summary>
        private double m_Min;
        /// <summary>
        /// The maximum of the number
        /// </summary>
        private double m_Max;
        /// <summary>
        /// The number of decimal-adjusting digits
        /// supported/allowed
        /// </summary>
        private int m_Digits;

        /// <summary>
        /// Constructs a real number context with the given precision, range and units
        /// </summary>
        /// <param name="digits">The number of digits after the decimal point</param>
        /// <param name="min">The minimum value</param>
        /// <param name="max">The maximum value</param>
        /// <param name="u">The units of the value</param>
        public CtxReal(int digits, double min, double max, string u)
            : base(string.Format("{{0:N{0}}}", digits), u)
        {
            // Digits is set first because the Min and Max getters round to it.
            Digits = digits;
            Min = min;
            Max = max;
        }
        /// <summary>
        /// Gets or sets the number of digits of precision supported/allowed
        /// </summary>
        public int Digits
        {
            get { return m_Digits; }
            set { m_Digits = value; }
        }
        /// <summary>
        /// Gets or sets the minimum value
        /// </summary>
        public double Min
        {
            // Reads round to Digits with banker's rounding, so a stored 0.125 with Digits 2 reads
            // back as 0.12. The range check and the fail message both use the rounded bound.
            get { return Math.Round(m_Min, Digits); }
            set { m_Min = value; }
        }
        /// <summary>
        /// Gets or sets the maximum value
        /// </summary>
        public double Max
        {
            // Rounded like Min, so typed values are checked against the bounds at display
            // precision.
            get { return Math.Round(m_Max, Digits); }
            set { m_Max = value; }
        }

        /// <summary>
        /// Performs range checking
        /// </summary>
        /// <param name="o">The value to validate</param>
        /// <returns>True if within bounds, false if out of bounds</returns>
        public override bool IsDataValid(object o)
        {
            // The argument must be a boxed double; any other boxed type throws
            // InvalidCastException on unboxing.
            if ((double)o < Min)
                return false;
            if ((double)o > Max)
                return false;
            return true;
        }
        /// <summary>
        /// Returns false if there is no Field, the text does not parse or the value is out of
        /// range. n is 0 when there is no Field or the parse fails.
        /// </summary>
        protected bool m_Validate(out double n)
        {
            bool B = false;
            // Without a bound Field there is no text, so the result stays false.
            if (Field != null)
            {
                if (double.TryParse(Field.Text, out n))
                    B = IsDataValid(n);
            }
            else
                n = new double();
            return B;
        }
        /// <summary>
        /// Parse a value from the display data passed and performs validation
        /// </summary>
        /// <param name="n">The value that was parsed</param>
        /// <returns>True if the value is in bounds, False if the value is out of bounds</returns>
        public bool TryParse(out double n)
        {
            // Returns false both for text that is not a number and for an out-of-range number.
            return m_Validate(out n);
        }
        /// <summary>
        /// Attempts to wrap a value in a double
        /// </summary>
        /// <param name="o">The parsed value</param>
        /// <returns>True it the value is valid, False if out of bounds</returns>
        public override bool TryParse(out object o)
        {
            // o always gets a boxed double, even on failure, so callers must check the result
            // before using it.
            double p;
            bool B = m_Validate(out p);
            o = p;
            return B;
        }
        /// <summary>
        /// This message reports to the user the reason a value was rejected
        /// </summary>
        public override string FailMessage
        {
            get
            {
                if (Field == null)
                    return base.FailMessage;
                // Min and Max are shown with default double formatting, not the N format given to
                // the base.
                string fmt = "The {0} value must be greater than or equal to {1} and less than or equal to {2} {3}.";
                return string.Format(fmt, Field.Tag, Min, Max, Units);
            }
        }
    }
}
