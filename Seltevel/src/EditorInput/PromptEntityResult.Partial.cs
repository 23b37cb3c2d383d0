namespace Seltevel.EditorInput {
    using System;
    using Teigha.Geometry;
    using Teigha.DatabaseServices;

    public unsafe partial class PromptEntityResult {
        /// <summary>
        /// From a native entity name (the id in its first word) and pick point, read only for code
        /// 5100.
        /// </summary>
        internal PromptEntityResult(int retNum, string strRes, long* name, double* pnt)
            : base((PromptStatus)retNum, strRes) {
            if (retNum == (int)PromptStatus.OK) {
                m_id = new ObjectId(new IntPtr(name[0]));
                m_pickPnt = new Point3d(pnt[0], pnt[1], pnt[2]);
            }
        }
    }
}
