/*
 * Holds the settings of an angle prompt, which DoIt in the same class hands to the native side.
 * Most switches are bits of the shared m_getFlags word, and each of their setters calls
 * throwIfReadOnly before changing it. The base point is passed only while UseBasePoint is true; a
 * new instance starts with that off and UseAngleBase on. The default value lives in the base
 * class's DefaultValWorker, and GetDefaultValueString turns it into prompt text.
 */
namespace Seltevel.EditorInput {
    using System;
    using Teigha.Geometry;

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
        /// A default held as a double is formatted with the current angular unit format. Any other
        /// object uses its own ToString, and a missing default throws.
        /// </summary>
        protected internal sealed override string GetDefaultValueString() {
            object val = DefaultValWorker;
            if (val == null) {
                throw new System.NullReferenceException();
            }
            if (val.GetType().Equals(typeof(double))) {
                return Seltevel.Runtime.Converter.AngleToString((double)val, Seltevel.Runtime.AngularUnitFormat.Current, -1);
            }
            return val.ToString();
        }

        // Properties
        public bool AllowArbitraryInput {
            get {
                // Bit 7 (0x80) set means a reply that is neither an angle nor a keyword is
                // accepted. -129 is ~0x80, so the else branch clears only that bit.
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
                // Bit 0 is inverted: when set, an empty reply is refused. The string constructors
                // start m_getFlags at 1, so AllowNone starts false.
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
                // Bit 1 is inverted too: setting it (2) refuses zero, and -3 clears only it.
                // Example: flags 3 give AllowNone false and AllowZero false.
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
                // Reads 0.0 whenever the stored default is not a double.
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
                // Bit 5 (0x20) asks for a dashed line; -33 clears only that bit.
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
                // Forwards to the base class flag that ApplyDefaults checks when the reply is
                // empty; while it is set, InitGet also lets empty replies through.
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
