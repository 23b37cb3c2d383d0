/*
 * Settings for a prompt that asks for the opposite corner of a rectangle from a fixed base point;
 * DoIt in the same class always passes m_bPnt to the native call. The switches share the
 * m_getFlags bit layout of the other prompt options, and each setter refuses changes through
 * throwIfReadOnly.
 */
namespace Seltevel.EditorInput {
    using Teigha.Geometry;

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
                // Bit 7 admits arbitrary text as a reply, which KeywordInput then returns in the
                // same way as a keyword.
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
                // Bit 0 set refuses an empty reply, and the string constructors start with it set.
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
                // Bit 3 is inverted: setting it (8) turns limit checking off, so -9 clears it to
                // turn checking back on.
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
                // Bit 5 toggles the dashed line; -33 is ~0x20.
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
}
