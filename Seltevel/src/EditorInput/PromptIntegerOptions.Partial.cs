namespace Seltevel.EditorInput {
    public sealed unsafe partial class PromptIntegerOptions {
        /// <summary>
        /// Asks for a whole number. A value outside the limits is refused and asked for again.
        /// </summary>
        protected internal override PromptResult DoIt() {
            for (;;) {
                int val = 0;
                InitGet();
                int rc = MgdAcEditorReactorDispatcher.acedGetInt(FormatPrompt(), &val);
                string s = KeywordInput(rc);
                val = (int)ApplyDefaults(&rc, ref s, val);
                if (rc == (int)PromptStatus.OK && (val < m_lowerBound || val > m_upperBound)) {
                    MgdAcEditorReactorDispatcher.acutPrintf(string.Format("Value must be between {0} and {1}.", m_lowerBound, m_upperBound));
                    continue;
                }
                return new PromptIntegerResult(rc, s, val);
            }
        }
    }
}
