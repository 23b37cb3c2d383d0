/*
 * Carries the status and text of a point prompt, together with the point.
 */
namespace Seltevel.EditorInput {
    using System;
    using Teigha.Geometry;

    public sealed unsafe class PromptPointResult : PromptResult {
        // Methods
        internal PromptPointResult(PromptStatus status, string stringRes, Point3d value)
            : base(status, stringRes) {
            // The point is stored whatever the status, so callers check Status before using Value.
            m_Val = value;
        }

        /// <summary>
        /// Formats as "( ( status, text ), point )" with the given provider.
        /// </summary>
        public string ToString(IFormatProvider frPr) {
            return string.Format(frPr, "( {0}, {1} )", base.ToString(frPr), m_Val);
        }

        public sealed override string ToString() {
            return ToString(null);
        }

        // Properties
        public Point3d Value {
            get {
                return m_Val;
            }
        }

        // Fields
        private Point3d m_Val;
    }
}
