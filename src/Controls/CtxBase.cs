/*
 * Holds a value for an input control, together with a display format and units, and checks that
 * value. Assigning Data stores the value and copies it into Original; when AutoValidate is on, a
 * value that IsDataValid rejects throws instead. FormatData and FormatOriginal render either value
 * through one shared routine. TryParse reads the attached Field's text and passes it to
 * IsDataValid, which in this class accepts any non-null object. The virtual members let subclasses
 * change the parsing, the checks and the failure message.
 */
using System;
using System.Windows.Forms;

namespace QCA.Controls
{
    /// <summary>
    /// The intent of the class would be to consolidate our data 
    /// control and validation
    /// </summary>
    public class CtxBase
    {
        #region Public fields

        public bool AutoValidate;


        /// <summary>
        /// Composite format string with the value as argument 0, for example "{0:F2}" turns 3.14159
        /// into "3.14"; an empty or whitespace format means plain ToString.
        /// </summary>
        public string Format;

        public string Units;

        /// <summary>
        /// The control whose Text TryParse reads and whose Tag names the value in FailMessage; it
        /// stays null until assigned.
        /// </summary>
        public Control Field;

        #endregion

        #region Private fields

        private object m_Data;
        private object m_Original;
        #endregion

        #region Constructors
        public CtxBase(string f, string fu)
        {
            Format = f;
            Units = fu;
            AutoValidate = false;
            Field = null;
        }
        #endregion

        #region Properties

        #endregion

        #region Public methods

        public virtual string FormatData(bool units)
        {
            return m_FormatVal(Data, units);
        }

        public virtual string FormatOriginal(bool units){
            return m_FormatVal(Original, units);
        }

        #endregion




        #region Protected methods
        #endregion

        #region Private methods

        /// <summary>
        /// With Format "{0:F1}", Units "mm", o = 2.5 and units true, the result is "2.5 mm". With
        /// units false, or with blank Units, the suffix is left off. A null value with no format
        /// gives an empty string.
        /// </summary>
        private string m_FormatVal(object o, bool units)
        {
            string res = string.Empty;

            if(string.IsNullOrWhiteSpace(Format)){
                res = o == null ? string.Empty : o.ToString();
            } else {
                res = string.Format(Format, o);
            }

            if (units && !string.IsNullOrWhiteSpace(Units))
            {
                res += string.Format(" {0}", Units);
            }

            return res;
        }

        #endregion

        public virtual object Data
        {
            get
            {
                return m_Data;
            } 
            set
            {
                // The check only runs when AutoValidate is set; otherwise any value, null
                // included, is stored. A rejected value throws before either field changes.
                if (AutoValidate && !IsDataValid(value))
                {
                    throw new ArgumentException();
                }
                m_Data = value;
                // Original holds the last value assigned through Data, because its setter is
                // protected and nothing else here writes it.
                Original = value;
            }
        }

        public virtual object Original
        {
            get
            {
                return m_Original;
            }
            protected set
            {
                m_Original = value;
            }
        }

        public virtual bool IsDataValid(object o)
        {
                return ! (null == o);
        }

        public virtual bool IsDataValid()
        {
            object o;
            // The parsed value is thrown away; only whether the field's text passes matters.
            return TryParse(out o);
        }

        public virtual bool TryParse(out object o)
        {
            if (Field == null)
            {
                // Without a field the candidate is null, which the base IsDataValid rejects.
                o = null;              
            } else
            {
                o = Field.Text;
            }

            return IsDataValid(o);
        }

        public virtual string FailMessage
        {
            get
            {
                if (Field == null)
                {
                    return string.Empty;
                }

                // Field.Tag fills the placeholder, so a field tagged "width" gives "The value for
                // the width is invalid."
                return string.Format("The value for the {0} is invalid.", Field.Tag);
            }
        }
    }
}
