/*
 * Holds the outcome a prompt returns: a status and a string result. Derived results extend it with
 * a typed value.
 */
using System;

namespace Seltevel.EditorInput
{
    public class PromptResult
    {
        internal PromptResult()
        {
        }
        internal unsafe PromptResult(int resNum,  char *stringRes)
        {
            // The native number is cast to PromptStatus without a range check, and the text is
            // read from a null-terminated native string.
            m_state = (global::Seltevel.EditorInput.PromptStatus)resNum;
            m_promptRes = new string(stringRes);
        }
        internal PromptResult(PromptStatus st, string stringRes)
        {
            m_state = st;
            m_promptRes = stringRes;
        }

        internal void SetStatus(PromptStatus val)
        {
            m_state = val;
        }
        internal void SetStringResult(string val)
        {
            m_promptRes = val;
        }

        /// <summary>
        /// An argument that is neither a string nor null throws InvalidCastException; derived
        /// results override this to store their own value.
        /// </summary>
        internal virtual void SetValue(object val) {
            m_promptRes = (string)val;
        }
        
        public string ToString(IFormatProvider provider)
        {
			// With a null provider, the current culture formats both items.
			object [] ppArgs = new object[2]{m_state, m_promptRes};
            return System.String.Format(provider, "( {0}, {1} )", ppArgs);
        }        
        
        public override string ToString()
        {
			return ToString(null);
		}

        public PromptStatus Status
        {
            get { return m_state; }
        }

        public string StringResult
        {
            get { return m_promptRes; }
        }

        private PromptStatus m_state;
        private string m_promptRes;
    }
}
