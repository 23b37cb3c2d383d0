/*
 * Base for prompt settings: a message, a keyword collection, an optional default value and two
 * switches. Options built from native char pointers are read-only, and each setter here throws
 * InvalidOperationException on them; the string constructors build editable ones. A derived class
 * overrides DoIt to run the prompt. DoIt calls FormatPrompt to build the text shown, which joins
 * the message, the keywords and the default.
 */
namespace Seltevel.EditorInput {
    using System;
    using System.Text;

    public abstract unsafe class PromptOptions {
        internal PromptOptions(char* prompt, char* pKwords, object val) {
            InitReadOnly(prompt, pKwords, val);
        }

        internal PromptOptions(char* prompt, char* pKwords) {
            InitReadOnly(prompt, pKwords, null);
        }

        /// <summary>
        /// Parses the message and keywords through PromptParser; a null message leaves the prompt
        /// empty.
        /// </summary>
        protected internal PromptOptions(string promptAndKwords, string globalKwords) {
            m_addKwords = true;
            SetMessageAndKeywords(promptAndKwords, globalKwords);
        }

        protected internal PromptOptions(string prompt) {
            m_prompt = prompt;
            m_addKwords = true;
            if (m_prompt == null) {
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// Leaves the message null, so FormatPrompt throws until Message is set.
        /// </summary>
        public PromptOptions() {
        }

        public void SetMessageAndKeywords(string promptAndKwords, string globalKwords) {
            if (m_isreadOnly) {
                throw new System.InvalidOperationException();
            }
            PromptParser parser = new PromptParser();
            parser.Parse(promptAndKwords, globalKwords);
            // A message without brackets yields no keywords, so the existing keywords stay. A
            // global list whose count differs throws ArgumentException from Parse.
            if (parser.Prompt != null) {
                m_prompt = parser.Prompt;
            }
            if (parser.Kwords != null) {
                m_kwords = parser.Kwords;
            }
        }

        protected internal virtual PromptResult DoIt() {
            return null;
        }

        protected internal string FormatPrompt() {
            string kwStr;
            StringBuilder sb;
            // Example: the message "Count: " trims to "Count"; with keyword text K and a default
            // of 5, the result is "Count K <5>: ".
            string s = this.m_prompt.TrimEnd(new char[] { ' ', ':' });
            if (m_kwords == null) {
                m_kwords = new KeywordCollection();
            }
            // Passes UseDefaultVal, which is true only while a default value is stored.
            kwStr = m_kwords.GetDisplayString(UseDefaultVal);
            if (!string.IsNullOrEmpty(kwStr)) {
                kwStr = kwStr.TrimEnd(new char[] { ' ', ':' });
            }
            // With AppendKeywordsToMessage false, the keyword text is left out even when there is
            // some.
            if (m_addKwords && kwStr != null) {
                sb = new StringBuilder(kwStr.Length + s.Length + 2);
                sb.AppendFormat("{0} {1}", s, kwStr);
            } else {
                sb = new StringBuilder(s);
            }
            if (m_defVal != null) {
                sb.AppendFormat(" <{0}>", GetDefaultValueString());
            }
            sb.Append(": ");
            return sb.ToString();
        }

        /// <summary>
        /// Derived classes can override this to format the default; FormatPrompt calls it only when
        /// a default is stored.
        /// </summary>
        protected internal virtual string GetDefaultValueString() {
            object val = m_defVal;
            if (val == null) {
                throw new System.NullReferenceException();
            }
            return val.ToString();
        }

        internal static string TrimTrailingCharacters(string msg) {
            return msg.TrimEnd(new char[] { ' ', ':' });
        }

        private void Init(string prompt) {
            m_prompt = prompt;
            m_kwords = null;
            m_isreadOnly = false;
            m_addKwords = true;
            m_defVal = null;
        }

        private void InitReadOnly(char* prompt, char* pKwords, object val) {
            // Reads a null-terminated native string, and marks the options read-only before any
            // setter can run.
            this.m_prompt = new String(prompt);
            m_isreadOnly = true;
            this.m_addKwords = true;
            this.m_defVal = val;
            // A null keyword pointer leaves the collection null; Keywords and FormatPrompt create
            // an empty one on first use.
            if (pKwords != null) {
                m_kwords = new KeywordCollection(pKwords);
            }
        }

        public bool AppendKeywordsToMessage {
            get {
                return m_addKwords;
            }
            set {
                if (m_isreadOnly) {
                    throw new System.InvalidOperationException();
                }
                m_addKwords = value;
            }
        }

        public bool IsReadOnly {
            get {
                return m_isreadOnly;
            }
        }

        public KeywordCollection Keywords {
            get {
                // Created lazily, so reading Keywords never returns null.
                if (m_kwords == null) {
                    m_kwords = new KeywordCollection();
                }
                return m_kwords;
            }
        }

        public string Message {
            get {
                return m_prompt;
            }
            set {
                if (m_isreadOnly) {
                    throw new System.InvalidOperationException();
                }
                m_prompt = value;
            }
        }

        private protected void throwIfReadOnly() {
            if (m_isreadOnly) {
                throw new System.InvalidOperationException();
            }
        }

        // Properties
        private protected bool UseDefaultVal {
            get {
                return (m_defVal != null);
            }
            // Only clearing is possible here; a default value is set through DefaultValWorker.
            set {
                if (m_isreadOnly) {
                    throw new System.InvalidOperationException();
                }
                if (!value) {
                    m_defVal = null;
                }
            }
        }

        private protected bool HasDefaultKword {
            get {
                // True when a keyword collection exists and names a default keyword.
                KeywordCollection coll = m_kwords;
                if ((coll != null) && (coll.Default != null)) {
                    return true;
                }
                return false;
            }
        }

        private protected object DefaultValWorker {
            get {
                object val;
                val = m_defVal;
                // Unlike UseDefaultVal, reading with no default throws rather than returning null.
                if (val == null) {
                    throw new System.NullReferenceException(" Value hasn't been set ");
                }
                return val;
            }
            set {
                if (m_isreadOnly) {
                    throw new System.InvalidOperationException();
                }
                m_defVal = value;
            }
        }

        // Fields
        private object m_defVal;
        private KeywordCollection m_kwords;
        private string m_prompt;
        private bool m_addKwords;
        private bool m_isreadOnly;
    }
}
