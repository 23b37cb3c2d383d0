namespace Seltevel.EditorInput {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Text;
    using Teigha.Runtime;
    using Teigha.Geometry;
    using Teigha.DatabaseServices;
    using Seltevel.Runtime;
    using Seltevel.ApplicationServices;
    using Teigha;
    using c;

    /// <summary>
    /// Base for all prompt option sets. Instances built from native strings are read-only, and
    /// every setter that calls throwIfReadOnly or checks m_isreadOnly throws
    /// InvalidOperationException on them.
    /// </summary>
    public abstract unsafe class PromptOptions {
        /// <summary>
        /// Read-only form. The prompt and keywords are copied from null-terminated native strings,
        /// and val becomes the default value.
        /// </summary>
        internal PromptOptions(char* prompt, char* pKwords, object val) {
            InitReadOnly(prompt, pKwords, val);
        }

        internal PromptOptions(char* prompt, char* pKwords) {
            InitReadOnly(prompt, pKwords, null);
        }

        /// <summary>
        /// The prompt and keywords come from one string and are split by PromptParser. Keywords are
        /// appended to the shown message by default.
        /// </summary>
        protected internal PromptOptions(string promptAndKwords, string globalKwords) {
            m_addKwords = true;
            SetMessageAndKeywords(promptAndKwords, globalKwords);
        }

        /// <summary>
        /// A null prompt throws ArgumentNullException, but only after both fields are assigned.
        /// </summary>
        protected internal PromptOptions(string prompt) {
            m_prompt = prompt;
            m_addKwords = true;
            if (m_prompt == null) {
                throw new ArgumentNullException();
            }
        }

        public PromptOptions() {
        }

        /// <summary>
        /// A part the parser returns as null leaves the current prompt or keywords unchanged, so a
        /// call can replace one without clearing the other.
        /// </summary>
        public void SetMessageAndKeywords(string promptAndKwords, string globalKwords) {
            if (m_isreadOnly) {
                throw new System.InvalidOperationException();
            }
            PromptParser parser = new PromptParser();
            parser.Parse(promptAndKwords, globalKwords);
            if (parser.Prompt != null) {
                m_prompt = parser.Prompt;
            }
            if (parser.Kwords != null) {
                m_kwords = parser.Kwords;
            }
        }

        /// <summary>
        /// The base type prompts for nothing and returns null. Derived option types supply the real
        /// request.
        /// </summary>
        protected internal virtual PromptResult DoIt() {
            return null;
        }

        /// <summary>
        /// Builds the shown prompt as the message, then the keywords, then the default in angle
        /// brackets, then ": ". For example, message "Enter count: " with keyword text "K" and
        /// default 5 gives "Enter count K &lt;5&gt;: ".
        /// </summary>
        protected internal string FormatPrompt() {
            string kwStr;
            StringBuilder sb;
            // Trailing spaces and colons are stripped from the message and the keyword text so the
            // single ": " added at the end is never doubled.
            string s = this.m_prompt.TrimEnd(new char[] { ' ', ':' });
            // Creating an empty collection here lets GetDisplayString run even when no keywords
            // were ever set.
            if (m_kwords == null) {
                m_kwords = new KeywordCollection();
            }
            kwStr = m_kwords.GetDisplayString(UseDefaultVal);
            if (!string.IsNullOrEmpty(kwStr)) {
                kwStr = kwStr.TrimEnd(new char[] { ' ', ':' });
            }
            // If AppendKeywordsToMessage is false, the keywords are left out of the text but still
            // stay in the collection.
            if (m_addKwords && kwStr != null) {
                // The extra 2 in the capacity covers the joining space plus one spare character.
                // The builder grows as needed, so this is only a size hint.
                sb = new StringBuilder(kwStr.Length + s.Length + 2);
                sb.AppendFormat("{0} {1}", s, kwStr);
            } else {
                sb = new StringBuilder(s);
            }
            // The default is shown only while a default value is set, and its text comes from the
            // overridable GetDefaultValueString.
            if (m_defVal != null) {
                string str = GetDefaultValueString();
                sb.AppendFormat(" <{0}>", str);
            }
            sb.Append(": ");
            return sb.ToString();
        }

        /// <summary>
        /// Derived types override this to format the default for the user, as the angle options do
        /// for angle units.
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

        /// <summary>
        /// Keywords stay null when pKwords is null. The Keywords getter and FormatPrompt create an
        /// empty collection lazily.
        /// </summary>
        private void InitReadOnly(char* prompt, char* pKwords, object val) {
            this.m_prompt = new String(prompt);
            m_isreadOnly = true;
            this.m_addKwords = true;
            this.m_defVal = val;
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

        /// <summary>
        /// Never returns null, because an empty collection is created and kept on first access.
        /// </summary>
        public KeywordCollection Keywords {
            get {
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
            set {
                if (m_isreadOnly) {
                    throw new System.InvalidOperationException();
                }
                if (!value) {
                    m_defVal = null;
                }
            }
        }

        /// <summary>
        /// True only when keywords exist and one of them is marked as the default.
        /// </summary>
        private protected bool HasDefaultKword {
            get {
                KeywordCollection coll = m_kwords;
                if ((coll != null) && (coll.Default != null)) {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Reading before any value is set throws NullReferenceException, so check UseDefaultVal
        /// first.
        /// </summary>
        private protected object DefaultValWorker {
            get {
                object val;
                val = m_defVal;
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

    /// <summary>
    /// Adds the m_getFlags input-control bits. Here a set bit usually forbids something: bit 0
    /// forbids an empty reply, bit 1 forbids zero, bit 2 forbids negatives, and bit 3 turns off
    /// limit checking. Bit 5 (dashed line) and bit 7 (arbitrary input) enable features when set.
    /// </summary>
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
            // A starting value of 1 sets bit 0, so options built from strings reject an empty
            // reply until AllowNone is set to true.
            m_getFlags = 1;
        }

        protected internal PromptEditorOptions(string msg)
            : base(msg) {
            m_getFlags = 1;
        }

        public PromptEditorOptions() {
        }

        /// <summary>
        /// Applies defaults to a result code of 5000. A stored default value wins: the code becomes
        /// 5100, the code the result constructors treat as carrying a value, and that value is
        /// returned. Otherwise a default keyword is copied into stringRes and the code becomes
        /// -5005. Any other code passes val through unchanged.
        /// </summary>
        private protected object ApplyDefaults(int* resNum, ref string stringRes, object val) {
            KeywordCollection coll = this.Keywords;
            // Order matters here. When both a default value and a default keyword exist, the
            // keyword is never used.
            if (*resNum == 5000) {
                if (UseDefaultVal) {
                    *resNum = 5100;
                    return DefaultValWorker;
                }
                if (HasDefaultKword) {
                    stringRes = coll.Default;
                    *resNum = -5005;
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

    /// <summary>
    /// Adds the numeric input flags. The Allow* getters return the inverse of their bits, so a
    /// cleared bit means "allowed".
    /// </summary>
    public unsafe class PromptNumericalOptions : PromptEditorOptions {
        // Methods
        private protected PromptNumericalOptions(char* prompt, int initGetFlag, char* pKwords, object defVal)
            : base(prompt, initGetFlag, pKwords, defVal) {
        }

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
                // Bit 7 (0x80). Clearing it uses the mask -129, which is ~0x80.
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
                // Bit 2 set means negatives are refused. Clearing it uses the mask -5, which is
                // ~4.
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
                // Bit 0 set means an empty reply is refused. The mask -2 is ~1.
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
                // Bit 1 set means zero is refused. The mask -3 is ~2.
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

        public bool UseDefaultValue {
            get {
                return UseDefaultVal;
            }
            set {
                UseDefaultVal = value;
            }
        }
    } // end of class definition

    /// <summary>
    /// Holds the whole number the user entered along with the status.
    /// </summary>
    public sealed unsafe class PromptIntegerResult : PromptResult {
        // Methods
        internal PromptIntegerResult(int retNum, string strRes, int val)
            : base((PromptStatus)retNum, strRes) {
            // The value is stored only for code 5100. Any other code leaves Value at 0.
            if (retNum == 5100) {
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
        /// A non-int value, such as a boxed long, is stored as 0 rather than converted. A null val
        /// throws when GetType is called on it.
        /// </summary>
        internal sealed override void SetValue(object val) {
            int num = 0;
            if (val.GetType().Equals(typeof(int))) {
                num = (int)val;
            }
            m_Val = num;
        }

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

    /// <summary>
    /// Whole-number prompt with inclusive bounds. Without explicit bounds it uses the 16-bit signed
    /// range, -32768 to 32767.
    /// </summary>
    public sealed unsafe partial class PromptIntegerOptions : PromptNumericalOptions {
        // Methods
        public PromptIntegerOptions(string promptAndKwords, string glKwords, int lowerBound, int upperBound)
            : base(promptAndKwords, glKwords) {
            m_lowerBound = lowerBound;
            m_upperBound = upperBound;
        }

        public PromptIntegerOptions(string promptAndKwords, string glKwords)
            : base(promptAndKwords, glKwords) {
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
            get {
                object val = DefaultValWorker;
                // A stored default that is not a boxed int reads as 0. The getter throws if no
                // default is set.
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

    /// <summary>
    /// Carries the picked object and the point where it was picked.
    /// </summary>
    public unsafe partial class PromptEntityResult : PromptResult {
        // Methods
        internal PromptEntityResult(PromptStatus st, string stringRes, ObjectId objId, Point3d pickPnt)
            : base(st, stringRes) {
            m_pickPnt = pickPnt;
            m_id = objId;
        }

        public string ToString(IFormatProvider frPr) {
            return string.Format(frPr, "( {0}, {1}, {2} )", base.ToString(frPr), m_id, m_pickPnt);
        }

        public override string ToString() {
            return ToString(null);
        }

        // Properties
        public ObjectId ObjectId {
            get {
                return m_id;
            }
        }

        public Point3d PickedPoint {
            get {
                return m_pickPnt;
            }
        }

        // Fields
        private Point3d m_pickPnt;
        private ObjectId m_id;
    }

    /// <summary>
    /// Object-pick prompt. It can be limited to certain classes, which requires a reject message
    /// first.
    /// </summary>
    public sealed unsafe partial class PromptEntityOptions : PromptEditorOptions {
        // Methods
        internal PromptEntityOptions(char* pPrompts, int initGetFlags, char* pKwords, bool allowObjOnLockedLayer)
            : base(pPrompts, initGetFlags, pKwords) {
            this.m_permitObjectOnLockedLayer = allowObjOnLockedLayer;
        }

        public PromptEntityOptions(string promptAndKwords, string glKwords)
            : base(promptAndKwords, glKwords) {
            m_permitObjectOnLockedLayer = false;
        }

        public PromptEntityOptions(string msg)
            : base(msg) {
            m_permitObjectOnLockedLayer = false;
        }

        /// <summary>
        /// SetRejectMessage must be called before this, or it throws. A class already in the list
        /// is ignored, so its first match flag is kept.
        /// </summary>
        public void AddAllowedClass(Type type, bool match) {
            int num;
            this.throwIfReadOnly();
            if (this.m_rejectMsg == null) {
                throw new InvalidOperationException("Use SetRejectMessage first!");
            }
            RXClass teighaClass = RXObject.GetClass(type);
            if (this.m_permittedClasses == null) {
                this.m_permittedClasses = new ArrayList();
            }
            int count = this.m_permittedClasses.Count;
            for (num = 0; num < count; num++) {
                // Classes are compared by the RXClass found for the type, so two types that map to
                // the same RXClass count as duplicates.
                if (((AllowedClass)this.m_permittedClasses[num]).m_allowedTeighaClass == teighaClass) {
                    return;
                }
            }
            AllowedClass value = new AllowedClass(teighaClass, match);
            this.m_permittedClasses.Add(value);
        }

        /// <summary>
        /// Removes only the first matching entry. An unknown type, or an empty list, does nothing.
        /// </summary>
        public void RemoveAllowedClass(Type type) {
            int num;
            this.throwIfReadOnly();
            if (this.m_permittedClasses != null) {
                RXClass teighaClass = RXObject.GetClass(type);
                int count = this.m_permittedClasses.Count;
                for (num = 0; num < count; num++) {
                    if (((AllowedClass)this.m_permittedClasses[num]).m_allowedTeighaClass == teighaClass) {
                        this.m_permittedClasses.RemoveAt(num);
                        break;
                    }
                }
            }
        }

        public void SetRejectMessage(string msg) {
            this.throwIfReadOnly();
            this.m_rejectMsg = msg;
        }

        // Properties
        public bool AllowNone {
            get {
                // Same bit 0 rule as the other AllowNone properties: a cleared bit means an empty
                // reply is accepted.
                return (((~this.m_getFlags & 1) == 1));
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

        public bool AllowObjectOnLockedLayer {
            get {
                return m_permitObjectOnLockedLayer;
            }
            set {
                this.throwIfReadOnly();
                m_permitObjectOnLockedLayer = value;
            }
        }

        // Fields
        private ArrayList m_permittedClasses;
        private bool m_permitObjectOnLockedLayer;
        private string m_rejectMsg;
    }

    public sealed unsafe partial class PromptNestedEntityResult : PromptEntityResult {
        // Methods
        internal PromptNestedEntityResult(int retNum, string strRes, long* name, double* pnt, blm* mtx, resbuf* buf)
            : base(retNum, strRes, name, pnt) {
            // The transform and container list are read from native data only for code 5100.
            if (retNum == 5100) {
                Matrix3d matrixd = Module1.ToMatrix3d1(mtx);
                m_mtx = matrixd;
                InitContainers(buf);
            }
            // Keeps this object alive until the native reads above have finished.
            GC.KeepAlive(this);
        }

        internal PromptNestedEntityResult(PromptStatus st, string stringRes, ObjectId objId, Point3d pickPnt, Matrix3d mtx, resbuf* cnts)
            : base(st, stringRes, objId, pickPnt) {
            m_mtx = mtx;
            InitContainers(cnts);
        }

        /// <summary>
        /// Returns the stored array itself and not a copy, so changes made by callers affect this
        /// result.
        /// </summary>
        public ObjectId[] GetContainers() {
            return m_cnts;
        }

        public string ToString(IFormatProvider frPr) {
            return string.Format(frPr, "( {0}, {1}, {2} )", base.ToString(frPr), m_mtx.ToString(frPr), m_cnts);
        }

        public sealed override string ToString() {
            return ToString(null);
        }

        // Properties
        public Matrix3d Transform {
            get {
                return m_mtx;
            }
        }

        // Fields
        private ObjectId[] m_cnts;
        private Matrix3d m_mtx;
    }

    public sealed unsafe partial class PromptNestedEntityOptions : PromptEditorOptions {
        // Methods
        internal PromptNestedEntityOptions(char* pPrompts, int pickFlag, int initGetFlags, char* pKeywords)
            : base(pPrompts, initGetFlags, pKeywords) {
            // Any non-zero pickFlag turns on the given pick point.
            if (pickFlag != 0) {
                m_useGivenPickPnt = true;
            }
            else {
                m_useGivenPickPnt = false;
            }
        }

        public PromptNestedEntityOptions(string promptAndKwords, string glKwords)
            : base(promptAndKwords, glKwords) {
            m_useGivenPickPnt = false;
        }

        public PromptNestedEntityOptions(string msg)
            : base(msg) {
            m_useGivenPickPnt = false;
        }

        // Properties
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

        /// <summary>
        /// Used in place of an interactive pick only while UseNonInteractivePickPoint is true.
        /// </summary>
        public Point3d NonInteractivePickPoint {
            get {
                return m_givenPickPnt;
            }
            set {
                this.throwIfReadOnly();
                m_givenPickPnt = value;
            }
        }

        public bool UseNonInteractivePickPoint {
            get {
                return m_useGivenPickPnt;
            }
            set {
                this.throwIfReadOnly();
                m_useGivenPickPnt = value;
            }
        }

        // Fields
        private bool m_useGivenPickPnt;
        private Point3d m_givenPickPnt;
    }

    /// <summary>
    /// Corner prompt measured from BasePoint. It adds the limit-check, dashed-line and
    /// arbitrary-input flags.
    /// </summary>
    public unsafe partial class PromptCornerOptions : PromptEditorOptions {
        // Methods
        public PromptCornerOptions(string promptAndKwords, string glKwords, Point3d basePnt)
            : base(promptAndKwords, glKwords) {
            m_bPnt = basePnt;
        }

        public PromptCornerOptions(string msg, Point3d basePnt)
            : base(msg) {
            m_bPnt = basePnt;
        }

        // Properties
        public bool AllowArbitraryInput {
            get {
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

        public Point3d BasePoint {
            get {
                return m_bPnt;
            }
            set {
                this.throwIfReadOnly();
                m_bPnt = value;
            }
        }

        public bool LimitsChecked {
            get {
                // Bit 3 set turns limit checking off, so the getter inverts it. The mask -9 is ~8.
                return (((~(this.m_getFlags >> 3) & 1) != 0));
            }
            set {
                if (value) {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags & -9;
                }
                else {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags | 8;
                }
            }
        }

        public bool UseDashedLine {
            get {
                // Bit 5 (0x20) set draws the rubber band dashed. The mask -33 is ~0x20.
                return (((this.m_getFlags >> 5) & 1) != 0);
            }
            set {
                if (value) {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags | 0x20;
                }
                else {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags & -33;
                }
            }
        }

        // Fields
        private Point3d m_bPnt;
    }

    public sealed unsafe class PromptPointResult : PromptResult {
        // Methods
        internal PromptPointResult(PromptStatus status, string stringRes, Point3d value)
            : base(status, stringRes) {
            m_Val = value;
        }

        public string ToString(IFormatProvider frPr) {
            return string.Format(frPr, "( {0}, {1} )", base.ToString(frPr), m_Val);
        }

        public sealed override string ToString() {
            return ToString(null);
        }

        // Properties
        public Point3d Value {
            get {
                return m_Val;
            }
        }

        // Fields
        private Point3d m_Val;
    }

    public unsafe partial class PromptPointOptions : PromptCornerOptions {
        // Methods
        internal PromptPointOptions(AcGePoint3d* pntIn, char* pPrompts, int initGetFlags, char* pKwords)
            : base(pntIn, pPrompts, initGetFlags, pKwords) {
            // A base point is used only when the native side supplied one.
            if (pntIn != null) {
                m_useBasePnt = true;
            }
            else {
                m_useBasePnt = false;
            }
        }

        // Properties
        public bool UseBasePoint {
            get {
                return m_useBasePnt;
            }
            set {
                this.throwIfReadOnly();
                m_useBasePnt = value;
            }
        }

        // Fields
        private bool m_useBasePnt;
    }

    /// <summary>
    /// Angle prompt. Options built from strings start with the angle base on and the base point
    /// off.
    /// </summary>
    public unsafe sealed partial class PromptAngleOptions : PromptEditorOptions {
        // Methods
        public PromptAngleOptions(string promptAndKwords, string globalKwords)
            : base(promptAndKwords, globalKwords) {
            m_useBasePoint = false;
            m_useAngleBase = true;
        }

        public PromptAngleOptions(string prompt)
            : base(prompt) {
            m_useBasePoint = false;
            m_useAngleBase = true;
        }

        /// <summary>
        /// A double default is shown in the current angular unit format. Any other value uses
        /// ToString. Reading the default throws if none is set.
        /// </summary>
        protected internal sealed override string GetDefaultValueString() {
            object val;
            double num;
            val = DefaultValWorker;
            if (val == null) {
                throw new System.NullReferenceException();
            }
            if (val.GetType().Equals(typeof(double))) {
                num = (double)val;
                return Seltevel.Runtime.Converter.AngleToString(num, Seltevel.Runtime.AngularUnitFormat.Current, -1);
            }
            return val.ToString();
        }

        // Properties
        public bool AllowArbitraryInput {
            get {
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

        public bool AllowNone {
            get {
                return ((~this.m_getFlags & 1) == 1);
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

        public double DefaultValue {
            get {
                object val = DefaultValWorker;
                // A stored default that is not a boxed double reads as 0.0.
                if (val.GetType().Equals(typeof(double))) {
                    return (double)val;
                }
                return 0.0;
            }
            set {
                DefaultValWorker = value;
            }
        }

        public bool UseAngleBase {
            get {
                return m_useAngleBase;
            }
            set {
                this.throwIfReadOnly();
                m_useAngleBase = value;
            }
        }

        public bool UseBasePoint {
            get {
                return m_useBasePoint;
            }
            set {
                this.throwIfReadOnly();
                m_useBasePoint = value;
            }
        }

        public bool UseDashedLine {
            get {
                // Same bit 5 (0x20) as the corner options.
                return ((this.m_getFlags >> 5 & 1) == 1);
            }
            set {
                if (value) {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags | 0x20;
                }
                else {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags & -33;
                }
            }
        }

        public bool UseDefaultValue {
            get {
                return UseDefaultVal;
            }
            set {
                UseDefaultVal = value;
            }
        }

        public Point3d BasePoint {
            get {
                return m_bPnt;
            }
            set {
                this.throwIfReadOnly();
                m_bPnt = value;
            }
        }

        // Fields
        private bool m_useAngleBase;
        private bool m_useBasePoint;
        private Point3d m_bPnt;
    }

}
