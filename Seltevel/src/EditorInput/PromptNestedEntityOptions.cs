/*
 * Holds the settings for picking an object that may lie nested inside others: the prompt, the
 * keyword and answer flags, and an optional fixed pick point. DoIt always converts
 * NonInteractivePickPoint to native form and passes UseNonInteractivePickPoint as a flag beside
 * it. The point therefore matters only while that flag is true.
 */
namespace Seltevel.EditorInput {
    using Teigha.Geometry;

    public sealed unsafe partial class PromptNestedEntityOptions : PromptEditorOptions {
        // Methods
        internal PromptNestedEntityOptions(char* pPrompts, int pickFlag, int initGetFlags, char* pKeywords)
            : base(pPrompts, initGetFlags, pKeywords) {
            // Any nonzero native pick flag turns on the given pick point.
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
                // A set bit 0 of m_getFlags forbids an empty reply, so AllowNone reads true while
                // that bit is clear; setting true clears it with mask -2, and setting false sets
                // it.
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

        public Point3d NonInteractivePickPoint {
            get {
                return m_givenPickPnt;
            }
            set {
                // Throws InvalidOperationException on read-only options.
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
}
