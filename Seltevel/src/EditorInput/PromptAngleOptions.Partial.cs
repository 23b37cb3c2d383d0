namespace Seltevel.EditorInput {
    public unsafe sealed partial class PromptAngleOptions {
        /// <summary>
        /// Asks for an angle, typed in degrees or shown by a point from BasePoint; the result is in
        /// radians.
        /// </summary>
        protected internal override PromptResult DoIt() {
            double* bp = stackalloc double[3];
            double val = 0.0;
            InitGet();
            int rc = MgdAcEditorReactorDispatcher.acedGetAngle(ToNativePoint(m_bPnt, bp, m_useBasePoint), FormatPrompt(), &val);
            string s = KeywordInput(rc);
            val = (double)ApplyDefaults(&rc, ref s, val);
            return new PromptDoubleResult(rc, s, val);
        }
    }
}
