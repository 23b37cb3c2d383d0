/*
 * Base for editor prompts. It keeps the init-get flag word that subclasses expose as properties
 * and that InitGet hands to the native side. The string constructors start the word at 1, which
 * refuses an empty reply; the native-pointer constructors take the caller's flags as given.
 */
namespace Seltevel.EditorInput {
    public abstract unsafe partial class PromptEditorOptions : PromptOptions {
        // Methods
        internal PromptEditorOptions(char* promptMsg, int initGetFlag, char* pKwords, object defVal)
            : base(promptMsg, pKwords, defVal) {
            this.m_getFlags = initGetFlag;
        }

        internal PromptEditorOptions(char* promptMsg, int initGetFlag, char* pKwords)
            : base(promptMsg, pKwords) {
            this.m_getFlags = initGetFlag;
        }

        protected internal PromptEditorOptions(string promptAndKwords, string glKwords)
            : base(promptAndKwords, glKwords) {
            m_getFlags = 1;
        }

        protected internal PromptEditorOptions(string msg)
            : base(msg) {
            m_getFlags = 1;
        }

        public PromptEditorOptions() {
        }

        /// <summary>
        /// For an empty reply (PromptStatus.None), a default value wins over a default keyword. The
        /// code becomes OK and DefaultValWorker replaces val, or else the code becomes Keyword with
        /// the default keyword as text. Any other code returns val unchanged.
        /// </summary>
        private protected object ApplyDefaults(int* resNum, ref string stringRes, object val) {
            KeywordCollection coll = this.Keywords;
            if (*resNum == (int)PromptStatus.None) {
                if (UseDefaultVal) {
                    *resNum = (int)PromptStatus.OK;
                    return DefaultValWorker;
                }
                if (HasDefaultKword) {
                    stringRes = coll.Default;
                    *resNum = (int)PromptStatus.Keyword;
                }
            }
            return val;
        }

        private protected void ApplyDefaults(int* resNum, ref string stringRes) {
            ApplyDefaults(resNum, ref stringRes, null);
        }

        private void CommonInit() {
            m_getFlags = 1;
        }

        private int InitGetFlags {
            set {
                throwIfReadOnly();
                m_getFlags = value;
            }
            get {
                return m_getFlags;
            }
        }

        // Fields
        private protected int m_getFlags;
    }
}
