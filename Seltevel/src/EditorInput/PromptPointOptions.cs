/*
 * Holds the flag that decides whether DoIt passes BasePoint to the native point request. The
 * public constructor starts it false, and the native constructor sets it from whether a point
 * pointer was given.
 */
namespace Seltevel.EditorInput {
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
                // Read-only options throw InvalidOperationException here, so their base-point
                // choice stays as it was built.
                this.throwIfReadOnly();
                m_useBasePnt = value;
            }
        }

        // Fields
        private bool m_useBasePnt;
    }
}
