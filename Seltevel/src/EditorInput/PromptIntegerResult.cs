/*
 * Carries the status and text of an integer prompt, together with the number entered.
 */
namespace Seltevel.EditorInput {
    using System;

    public sealed unsafe class PromptIntegerResult : PromptResult {
        // Methods
        internal PromptIntegerResult(int retNum, string strRes, int val)
            : base((PromptStatus)retNum, strRes) {
            // The number is kept only for an OK status; for a keyword, cancel or any other status,
            // Value stays 0.
            if (retNum == (int)PromptStatus.OK) {
                m_Val = val;
            }
        }

        internal PromptIntegerResult(int retSt, int retVal, char* pKword)
            : base(retSt, pKword) {
            m_Val = retVal;
        }

        internal PromptIntegerResult(PromptStatus st, string stringRes, int val)
            : base(st, stringRes) {
            m_Val = val;
        }

        /// <summary>
        /// A boxed value of any other type stores 0; a null argument throws when GetType is called
        /// on it.
        /// </summary>
        internal sealed override void SetValue(object val) {
            int num = 0;
            if (val.GetType().Equals(typeof(int))) {
                num = (int)val;
            }
            m_Val = num;
        }

        /// <summary>
        /// Wraps the base text, so an OK reply of 7 formats as "( ( OK, s ), 7 )", where s is the
        /// string result.
        /// </summary>
        public string ToString(IFormatProvider frPr) {
            return string.Format(frPr, "( {0}, {1} )", base.ToString(frPr), m_Val);
        }

        public sealed override string ToString() {
            return ToString(null);
        }

        // Properties
        public int Value {
            get {
                return m_Val;
            }
        }

        // Fields
        private int m_Val;
    }
}
