/*
 * Holds the settings for a selection prompt: switches for duplicates, aperture picks, single
 * selection, sub-selections and rejection rules, the add and remove messages, and an optional
 * keyword set. The internal constructor fills these from native data, including a string of
 * colon-prefixed control codes. Callers can hook typed keyword input and unknown text input, one
 * handler each, and native code delivers that input through the Fire methods. The public
 * constructor also records the newest instance in a static field.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Teigha.Geometry;
using Teigha.DatabaseServices;
using System.Collections.Generic;

namespace Seltevel.EditorInput
{
    public sealed class PromptSelectionOptions
    {
        #region Private Variables
        /// <summary>
        /// Set by the public constructor to the most recently created instance. The internal
        /// constructor leaves it unchanged.
        /// </summary>
        static internal PromptSelectionOptions stObj = null;
        private bool m_AllowDplcts = false;
        private bool m_EthingInAperture = false;
        private KeywordCollection m_kW = null;
        private string m_msgAdd = null;
        private string m_msgRmv = null;
        private bool m_PrpOptDet = false;
        private bool m_rjtObjInNonCrntSp;
        private bool m_rjtObjOnLckLayers;
        private bool m_rjtPprSpVP;
        private bool m_sgOnly = false;
        private bool m_sgPickInSp = false;
        private bool m_allowSubSel = false;
        private bool m_forceSubSel = false;
        private SelectionTextInputEventHandler m_hKeywordIn = null;
        private SelectionTextInputEventHandler m_hUnknownIn = null;
        private bool selectionTextKeywordInput;
        private bool selectionTextUnknownInput;
        #endregion //Private Variables

        #region Constructors and Initialization

        unsafe internal PromptSelectionOptions(char* pMsg, int initFlgs, char* pKw, char* pSSCtrls)
        {
            // A keyword collection is built only when a keyword pointer is supplied. Otherwise
            // Keywords creates an empty one on first access.
            if (pKw != null)
                m_kW = new KeywordCollection(pKw);

            string str = new string(pSSCtrls);
            // The codes from ":D" through ":V" form one else-if chain, so only the first code
            // found in that order takes effect. For example, a string holding both ":D" and ":S"
            // sets only AllowDuplicates. ":N" is matched but sets nothing, and still stops the
            // later checks.
            if (str.IndexOf(":D") >= 0)
                m_AllowDplcts = true;
            else if (str.IndexOf(":A") >= 0)
                m_sgPickInSp = true;
            else if (str.IndexOf(":E") >= 0)
                m_EthingInAperture = true;
            else if (str.IndexOf(":N") >= 0)
            {

            }
            else if (str.IndexOf(":S") >= 0)
                m_sgOnly = true;
            else if (str.IndexOf(":U") >= 0)
                m_allowSubSel = true;
            else if (str.IndexOf(":V") >= 0)
                m_forceSubSel = true;

            // ":L", ":C" and ":P" are tested independently of the chain above and of each other,
            // so any combination of them can be set together.
            if (str.IndexOf(":L") >= 0)
                m_rjtObjOnLckLayers = true;
            if (str.IndexOf(":C") >= 0)
                m_rjtObjInNonCrntSp = true;
            if (str.IndexOf(":P") >= 0)
                m_rjtPprSpVP = true;

        }

        /// <summary>
        /// Registers this new instance as the shared static instance.
        /// </summary>
        public PromptSelectionOptions()
        {
            stObj = this;
        }
        #endregion //Constructors and Initialization

        #region Public Methods
        public void SetKeywords(string kW, string glKw)
        {
            PromptParser prsr = new PromptParser();
            prsr.Parse(kW, glKw);
            // The text may contain only keywords. Any prompt text left after parsing raises
            // ArgumentException, and in that case the existing keywords are not replaced.
            if (prsr.Prompt.Length > 0)
                throw new ArgumentException("The prompt can't be set in PromptSelectionOptions");
            m_kW = prsr.Kwords;
        }
        #endregion //Public Methods

        #region Private Worker Methods

        /// <summary>
        /// Returns null for a null message. Otherwise it appends ": " to whatever
        /// PromptOptions.TrimTrailingCharacters returns for the message.
        /// </summary>
        internal static string NormalizeMessage(string msg)
        {
            if (msg == null)
            {
                return null;
            }
            string msgSeparator = ": ";
            return (PromptOptions.TrimTrailingCharacters(msg) + msgSeparator);
        }

        #endregion //Private Worker Methods

        #region events

        public event SelectionTextInputEventHandler KeywordInput
        {
            // Only one handler may be attached. A second add throws InvalidOperationException,
            // although it has already set the flag that enables remove.
            add
            {
                selectionTextKeywordInput = true;
                if (m_hKeywordIn != null)
                    throw new InvalidOperationException();
                m_hKeywordIn = (SelectionTextInputEventHandler)Delegate.Combine(m_hKeywordIn, value);
            }
            remove
            {
                // Remove acts only after an add has been attempted at least once.
                if (selectionTextKeywordInput == true)
                    m_hKeywordIn = (SelectionTextInputEventHandler)Delegate.Remove(m_hKeywordIn, value);
            }
        }

        /// <summary>
        /// Follows the same single-handler rules as KeywordInput, using its own flag and field.
        /// </summary>
        public event SelectionTextInputEventHandler UnknownInput
        {
            add
            {
                selectionTextUnknownInput = true;
                if (m_hUnknownIn != null)
                    throw new InvalidOperationException();
                m_hUnknownIn = (SelectionTextInputEventHandler)Delegate.Combine(m_hUnknownIn, value);
            }
            remove
            {
                if (selectionTextUnknownInput == true)
                    m_hUnknownIn = (SelectionTextInputEventHandler)Delegate.Remove(m_hUnknownIn, value);
            }
        }

        /// <summary>
        /// Called from native code with the typed keyword text. The text is copied into managed
        /// event arguments and passed to the attached handler, if there is one.
        /// </summary>
        unsafe internal void FireSelectionTextKeyword(char* str)
        {
            OnSelectionTextKeywordInputEvent(new SelectionTextInputEventArgs(str));
        }

        /// <summary>
        /// Same path as FireSelectionTextKeyword, but for input that matched no keyword.
        /// </summary>
        unsafe internal void FireSelectionTextUnknownInput(char* str)
        {
            OnSelectionTextUnknownInputEvent(new SelectionTextInputEventArgs(str));
        }

        internal void OnSelectionTextKeywordInputEvent(SelectionTextInputEventArgs e)
        {
            if (m_hKeywordIn != null)
                m_hKeywordIn(this, e);
        }

        internal void OnSelectionTextUnknownInputEvent(SelectionTextInputEventArgs e)
        {
            if (m_hUnknownIn != null)
                m_hUnknownIn(this, e);
        }

        #endregion

        #region Properties
        public bool AllowDuplicates
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_AllowDplcts;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_AllowDplcts = value;
            }
        }
        public KeywordCollection Keywords
        {
            get
            {
                // Created lazily, so this getter never returns null, and keywords added to the
                // returned collection stay with these options.
                if (m_kW == null)
                    m_kW = new KeywordCollection();
                return m_kW;
            }
        }

        public string MessageForAdding
        {
            get { return m_msgAdd; }
            set { m_msgAdd = value; }
        }

        public string MessageForRemoval
        {
            get { return m_msgRmv; }
            set { m_msgRmv = value; }
        }

        public bool PrepareOptionalDetails
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_PrpOptDet;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_PrpOptDet = value;
            }
        }

        public bool RejectObjectsFromNonCurrentSpace
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_rjtObjInNonCrntSp;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_rjtObjInNonCrntSp = value;
            }
        }

        public bool RejectObjectsOnLockedLayers
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_rjtObjOnLckLayers;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_rjtObjOnLckLayers = value;
            }
        }

        public bool RejectPaperspaceViewPort
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_rjtPprSpVP;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_rjtPprSpVP = value;
            }
        }

        public bool SelectEverythingInAperture
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_EthingInAperture;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_EthingInAperture = value;
            }
        }
        public bool SingleOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_sgOnly;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_sgOnly = value;
            }
        }
        public bool SinglePickInSpace
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_sgPickInSp;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_sgPickInSp = value;
            }

        }
        public bool AllowSubSelections
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_allowSubSel;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_allowSubSel = value;
            }
        }
        public bool ForceSubSelections
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_forceSubSel;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_forceSubSel = value;
            }
        }

        #endregion: Public Properties
    }
}
