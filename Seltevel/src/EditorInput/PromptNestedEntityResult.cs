/*
 * Extends an entity pick result with a transform matrix and the ids of the containers that hold
 * the picked object. The native constructor fills both only for an OK reply. The other constructor
 * always builds the container list from the buffer it is given.
 */
namespace Seltevel.EditorInput {
    using System;
    using Teigha.Geometry;
    using Teigha.DatabaseServices;
    using Seltevel.ApplicationServices;

    public sealed unsafe partial class PromptNestedEntityResult : PromptEntityResult {
        // Methods
        internal PromptNestedEntityResult(int retNum, string strRes, long* name, double* pnt, blm* mtx, resbuf* buf)
            : base(retNum, strRes, name, pnt) {
            if (retNum == (int)PromptStatus.OK) {
                // For any other status the matrix keeps its default and the container array stays
                // null, so GetContainers then returns null.
                m_mtx = Module1.ToMatrix3d1(mtx);
                InitContainers(buf);
            }
            GC.KeepAlive(this);
        }

        internal PromptNestedEntityResult(PromptStatus st, string stringRes, ObjectId objId, Point3d pickPnt, Matrix3d mtx, resbuf* cnts)
            : base(st, stringRes, objId, pickPnt) {
            m_mtx = mtx;
            InitContainers(cnts);
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so changes made by a caller show in this
        /// result.
        /// </summary>
        public ObjectId[] GetContainers() {
            return m_cnts;
        }

        public string ToString(IFormatProvider frPr) {
            // The array is formatted through its own ToString, which gives its type name rather
            // than the ids.
            return string.Format(frPr, "( {0}, {1}, {2} )", base.ToString(frPr), m_mtx.ToString(frPr), m_cnts);
        }

        public sealed override string ToString() {
            return ToString(null);
        }

        // Properties
        public Matrix3d Transform {
            get {
                return m_mtx;
            }
        }

        // Fields
        private ObjectId[] m_cnts;
        private Matrix3d m_mtx;
    }
}
