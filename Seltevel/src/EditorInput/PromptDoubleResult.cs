/*
 * Carries the status and text of a prompt, plus the double the user entered. Three internal
 * constructors accept the status as an int, through a native string, or as a PromptStatus.
 * SetValue lets the value be replaced later from an untyped object.
 */
using System;
using System.Runtime.CompilerServices;

namespace Seltevel.EditorInput
{
    public sealed class PromptDoubleResult : PromptResult
    {
        private double m_Val;

        internal PromptDoubleResult(int retRes, string strRes, double val)
            : base((PromptStatus)retRes, strRes)
        {
            // This constructor keeps the value only when the status is OK. For any other status
            // Value stays at its default of 0. The other two constructors store val
            // unconditionally.
            if (retRes == (int)PromptStatus.OK)
                m_Val = val;
        }

        internal unsafe PromptDoubleResult(int retRes, double val, char* stringRes)
            : base(retRes, stringRes)
        {
            m_Val = val;
        }

        internal PromptDoubleResult(PromptStatus st, string res, double val)
            : base(st, res)
        {
            m_Val = val;
        }

        internal override sealed void SetValue(object val)
        {
            double tempVal;
            // Any value that is not exactly a Double replaces the stored value with 0.
            if (val.GetType() == typeof(Double))
            {
                tempVal = (Double)val;
            }
            else
            {
                tempVal = 0;
            }
            m_Val = tempVal;
        }

        public string ToString(IFormatProvider frPr)
        {
            object[] tempObj = new object[2];

            tempObj[0] = base.ToString(frPr);
            tempObj[1] = m_Val;

            // Produces "( base text, value )". The provider formats both parts, so a culture that
            // uses a comma decimal separator shows 2.5 as "2,5".
            return string.Format(frPr, "( {0}, {1} )", tempObj);
        }

        public sealed override string ToString()
        {
            // A null provider makes string.Format use the current culture.
            return ToString(null);
        }

        public double Value
        {
            get
            {
                return m_Val;
            }
        }
    }
}
