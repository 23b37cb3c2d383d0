namespace Seltevel.EditorInput {
    using Teigha.Geometry;

    public unsafe partial class PromptCornerOptions {
        /// <summary>
        /// Read-only form from native prompt data; the base point is read when one is given.
        /// </summary>
        internal PromptCornerOptions(AcGePoint3d* pntIn, char* pPrompts, int initGetFlags, char* pKwords)
            : base(pPrompts, initGetFlags, pKwords) {
            if (pntIn != null) {
                m_bPnt = new Point3d(pntIn->x, pntIn->y, pntIn->z);
            }
        }

        /// <summary>
        /// Asks for the other corner of a rectangle from BasePoint.
        /// </summary>
        protected internal override PromptResult DoIt() {
            double* bp = stackalloc double[3];
            double* pnt = stackalloc double[3];
            InitGet();
            int rc = MgdAcEditorReactorDispatcher.acedGetCorner(ToNativePoint(m_bPnt, bp, true), FormatPrompt(), pnt);
            return PointResult(rc, pnt);
        }

        private protected PromptPointResult PointResult(int rc, double* pnt) {
            string s = KeywordInput(rc);
            ApplyDefaults(&rc, ref s);
            return new PromptPointResult((PromptStatus)rc, s, rc == (int)PromptStatus.OK ? new Point3d(pnt[0], pnt[1], pnt[2]) : new Point3d());
        }
    }
}
