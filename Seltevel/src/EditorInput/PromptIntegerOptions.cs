/*
 * Holds the settings for asking for a whole number: the prompt text and keywords from the
 * numerical base, a default value, and an inclusive lower and upper limit. DoIt reads the limits
 * stored here. When it gets an OK number outside them, it prints the range and asks again.
 */
namespace Seltevel.EditorInput {
    public sealed unsafe partial class PromptIntegerOptions : PromptNumericalOptions {
        // Methods
        public PromptIntegerOptions(string promptAndKwords, string glKwords, int lowerBound, int upperBound)
            : base(promptAndKwords, glKwords) {
            // The limits are inclusive and stored as given; no check puts them in order.
            m_lowerBound = lowerBound;
            m_upperBound = upperBound;
        }

        public PromptIntegerOptions(string promptAndKwords, string glKwords)
            : base(promptAndKwords, glKwords) {
            // Without given limits, the range is that of a 16-bit signed integer.
            m_lowerBound = -32768;
            m_upperBound = 32767;
        }

        public PromptIntegerOptions(string msg)
            : base(msg) {
            m_lowerBound = -32768;
            m_upperBound = 32767;
        }

        // Properties
        public int DefaultValue {
            // Reading with no default set throws from DefaultValWorker; a stored default that is
            // not an int reads as 0.
            get {
                object val = DefaultValWorker;
                if (val.GetType().Equals(typeof(int))) {
                    return (int)val;
                }
                return 0;
            }
            set {
                DefaultValWorker = value;
            }
        }

        public int LowerLimit {
            get {
                return m_lowerBound;
            }
            set {
                m_lowerBound = value;
            }
        }

        public int UpperLimit {
            get {
                return m_upperBound;
            }
            set {
                m_upperBound = value;
            }
        }

        // Fields
        private int m_lowerBound;
        private int m_upperBound;
    } // end of class definition
}
