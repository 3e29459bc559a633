/*
 * Describes a linear scan from Start to Stop in increments of Step, plus an Interval, with every
 * value read and written through the DataGroup GetData and SetData helpers. StepCount and StepVal
 * derive the number of steps and the value at a step index, working upward or downward depending
 * on which end is larger.
 */
using System;
using System.Windows.Forms;

namespace QCA
{
    public class ScanConfig : DataGroup
    {
        protected double m_Start = 0;
        protected double m_Stop = 0;
        protected double m_Step = 0;
        protected double m_Interval = 0;

        public double Start
        {
            get { return GetData<double>(ref m_Start); }
            set { SetData<double>(ref m_Start, value); }
        }

        public double Stop
        {
            get { return GetData<double>(ref m_Stop); }
            set { SetData<double>(ref m_Stop, value); }
        }

        public double Step
        {
            get { return GetData<double>(ref m_Step); }
            set { SetData<double>(ref m_Step, value); }
        }

        public double Interval
        {
            get { return GetData<double>(ref m_Interval); }
            set { SetData<double>(ref m_Interval, value); }
        }

        public int StepCount
        {
            get
            {
                double diff = Math.Abs(Stop - Start);
                // Rounding to three decimals keeps tiny floating error from pushing the ceiling up
                // a whole step; with Start 0, Stop 1, Step 0.3 this gives 3.333 and a count of 4.
                double val = Math.Round(diff / Step, 3);
                return (int)Math.Ceiling(val);
            }
        }

        public bool IsSlopePositive
        {
            get
            {
                return Stop >= Start;
            }
        }

        /// <summary>
        /// The result is clamped at Stop: with Start 0, Stop 1, Step 0.3, index 4 gives min(1, 1.2)
        /// = 1; with Start 1 and Stop 0 the step is subtracted instead.
        /// </summary>
        public double StepVal(int x)
        {
            double diff = x * Step;
            double s = Start;
            double stop = Stop;
            double res = 0;
            if (IsSlopePositive)
            {
                res = Math.Min(stop, s + diff);
            }
            else
            {
                res = Math.Max(stop, s - diff);
            }
            return res;
        }
    }

}
