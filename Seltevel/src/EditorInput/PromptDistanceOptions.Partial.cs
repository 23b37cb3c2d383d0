using System;
using Teigha.Geometry;

namespace Seltevel.EditorInput
{
    public sealed partial class PromptDistanceOptions
    {
        /// <summary>
        /// Asks for a distance, typed or shown by a point from BasePoint while UseBasePoint is
        /// true.
        /// </summary>
        protected internal override unsafe PromptResult DoIt()
        {
            double* bp = stackalloc double[3];
            double val = 0;
            InitGet();
            int rc = MgdAcEditorReactorDispatcher.acedGetDist(ToNativePoint(m_basePnt, bp, m_useBasePnt), FormatPrompt(), &val);
            string s = KeywordInput(rc);
            val = (double)ApplyDefaults(&rc, ref s, val);
            return new PromptDoubleResult(rc, s, val);
        }
    }
}
