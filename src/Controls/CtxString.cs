/*
 * Checks text typed into a bound field against two bounding strings. Input must sort between Min
 * and Max, and its length must lie between their lengths. Both TryParse overloads read the field
 * text through m_Validate, and FailMessage describes the length limits to the user.
 */
using System;

namespace QCA.Controls
{
    public class CtxString : CtxBase
    {
        public string Min;
        public string Max;

        public CtxString(string n, string x, string f, string u)
            : base(f, u)
        {
            Min = n;
            Max = x;
        }
        /// <summary>
        /// Each bound is checked twice, by culture-aware sort order and by length. With Min "b" and
        /// Max "dd", "c" passes, "a" sorts too early and "ccc" is too long.
        /// </summary>
        public override bool IsDataValid(object o)
        {
            if (Min.CompareTo(o) > 0)
                return false;
            if (Min.Length > ((string)o).Length)
                return false;
            if (Max.CompareTo(o) < 0)
                return false;
            if (Max.Length < ((string)o).Length)
                return false;
            return true;
        }
        protected bool m_Validate(out string s)
        {
            bool B = false;
            // With no bound field, the result is false and s is empty rather than unassigned.
            if (Field != null)
            {
                B = IsDataValid(Field.Text);
                s = Field.Text;
            }
            else
                s = string.Empty;
            return B;
        }
        public bool TryParse(out string s)
        {
            return m_Validate(out s);
        }
        public override bool TryParse(out Object o)
        {
            string s;
            bool B = m_Validate(out s);
            o = s;
            return B;
        }
        public override string FailMessage
        {
            get
            {
                if (Field == null)
                    return base.FailMessage;
                string minchar = Min.Length == 1 ? "character" : "characters";
                string maxchar = Max.Length == 1 ? "character" : "characters";
                // When Min is empty, the message states only the Max length.
                if (string.IsNullOrEmpty(Min))
                {
                    return string.Format("The {0} string may consist of upper and lower case characters, numbers, or punctuation, and must be shorter than {1} {2}.",
                      Field.Tag,
                      Max.Length,
                      maxchar
                    );
                }
                // Placeholders 3 and 4 supply the singular or plural word for the Min and Max
                // lengths.
                string fmt = "The {0} string may consist of upper and lower case characters, numbers, or punctuation, and must be longer than {1} {3}, and shorter than {2} {4}.";
                return string.Format(fmt,
                  Field.Tag,
                  Min.Length,
                  Max.Length,
                  minchar,
                  maxchar
                );
            }
        }
    }
}
