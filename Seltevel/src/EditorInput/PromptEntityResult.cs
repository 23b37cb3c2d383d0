/*
 * Result of an object pick: the status and keyword text come from the base class, plus the picked
 * object's id and pick point. The native constructor in the same class fills these only for an OK
 * pick.
 */
namespace Seltevel.EditorInput {
    using System;
    using Teigha.Geometry;
    using Teigha.DatabaseServices;

    public unsafe partial class PromptEntityResult : PromptResult {
        // Methods
        internal PromptEntityResult(PromptStatus st, string stringRes, ObjectId objId, Point3d pickPnt)
            : base(st, stringRes) {
            m_pickPnt = pickPnt;
            m_id = objId;
        }

        /// <summary>
        /// Wraps the base text, id and point in parentheses, all formatted with frPr; ToString()
        /// passes null.
        /// </summary>
        public string ToString(IFormatProvider frPr) {
            return string.Format(frPr, "( {0}, {1}, {2} )", base.ToString(frPr), m_id, m_pickPnt);
        }

        public override string ToString() {
            return ToString(null);
        }

        // Properties
        public ObjectId ObjectId {
            get {
                return m_id;
            }
        }

        public Point3d PickedPoint {
            get {
                return m_pickPnt;
            }
        }

        // Fields
        private Point3d m_pickPnt;
        private ObjectId m_id;
    }
}
