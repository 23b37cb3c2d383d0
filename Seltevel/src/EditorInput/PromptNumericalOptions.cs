/*
 * Adds number-specific answer rules to editor options, each held as one bit of the shared
 * m_getFlags word. Bit 0 forbids an empty reply, bit 1 forbids zero, bit 2 forbids negatives, and
 * bit 7 allows arbitrary input. Each setter first throws on read-only options, then sets or clears
 * its bit with the matching mask.
 */
namespace Seltevel.EditorInput {
    public unsafe class PromptNumericalOptions : PromptEditorOptions {
        // Methods
        private protected PromptNumericalOptions(char* prompt, int initGetFlag, char* pKwords, object defVal)
            : base(prompt, initGetFlag, pKwords, defVal) {
        }

        /// <summary>
        /// The constructors are private protected, so only derived classes in this assembly can
        /// create one.
        /// </summary>
        private protected PromptNumericalOptions(char* prompt, int initGetFlag, char* pKwords)
            : base(prompt, initGetFlag, pKwords) {
        }

        private protected PromptNumericalOptions(string promptAndKwords, string glKwords)
            : base(promptAndKwords, glKwords) {
        }

        private protected PromptNumericalOptions(string msg)
            : base(msg) {
        }

        // Properties
        public bool AllowArbitraryInput {
            get {
                // Arbitrary input is the only flag here whose set bit means allowed; mask -129
                // clears bit 7.
                return (((this.m_getFlags >> 7) & 1) != 0);
            }
            set {
                if (value) {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags | 0x80;
                }
                else {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags & -129;
                }
            }
        }

        public bool AllowNegative {
            get {
                // Reads bit 2 inverted. With m_getFlags 5 (bits 0 and 2 set), AllowNone and
                // AllowNegative read false, and AllowZero reads true.
                return (((~(this.m_getFlags >> 2) & 1) != 0));
            }
            set {
                if (value) {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags & -5;
                }
                else {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags | 4;
                }
            }
        }

        public bool AllowNone {
            get {
                return (((~this.m_getFlags & 1) != 0));
            }
            set {
                if (value) {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags & -2;
                }
                else {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags | 1;
                }
            }
        }

        public bool AllowZero {
            get {
                return (((~(this.m_getFlags >> 1) & 1) != 0));
            }
            set {
                if (value) {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags & -3;
                }
                else {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags | 2;
                }
            }
        }

        /// <summary>
        /// Reads true only while a default value is stored; setting true changes nothing, and
        /// setting false drops the default.
        /// </summary>
        public bool UseDefaultValue {
            get {
                return UseDefaultVal;
            }
            set {
                UseDefaultVal = value;
            }
        }
    } // end of class definition
}
