namespace Seltevel.EditorInput {
    public sealed unsafe partial class PromptNestedEntityOptions {
        /// <summary>
        /// Asks for an object, nested ones included; the given pick point is used in place of the
        /// user's pick while UseNonInteractivePickPoint is true.
        /// </summary>
        protected internal override PromptResult DoIt() {
            long* name = stackalloc long[2];
            double* pnt = stackalloc double[3];
            blm mtx;
            resbuf* cnts = null;
            ToNativePoint(m_givenPickPnt, pnt, true);
            InitGet();
            int rc = MgdAcEditorReactorDispatcher.acedNEntSelP(FormatPrompt(), name, pnt, m_useGivenPickPnt ? 1 : 0, &mtx, &cnts);
            string s = KeywordInput(rc);
            ApplyDefaults(&rc, ref s);
            PromptNestedEntityResult result = new PromptNestedEntityResult(rc, s, name, pnt, &mtx, cnts);
            Seltevel.ApplicationServices.Module1.acutRelRb(cnts);
            return result;
        }
    }
}
