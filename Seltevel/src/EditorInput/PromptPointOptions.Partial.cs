namespace Seltevel.EditorInput {
    using Teigha.Geometry;

    public unsafe partial class PromptPointOptions {
        public PromptPointOptions(string message)
            : base(message, new Point3d()) {
            m_useBasePnt = false;
        }

        /// <summary>
        /// Asks for a point, with a rubber band from BasePoint while UseBasePoint is true.
        /// </summary>
        protected internal override PromptResult DoIt() {
            double* bp = stackalloc double[3];
            double* pnt = stackalloc double[3];
            InitGet();
            int rc = MgdAcEditorReactorDispatcher.acedGetPoint(ToNativePoint(BasePoint, bp, m_useBasePnt), FormatPrompt(), pnt);
            return PointResult(rc, pnt);
        }
    }
}
