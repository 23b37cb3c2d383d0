/*
 * Carries the point where a pick or fence met a selected object and prints it in parentheses.
 */
using System;
using Teigha.Geometry;

namespace Seltevel.EditorInput
{
    /// <summary>
    /// Where a pick or fence crossed the selected object.
    /// </summary>
    public struct PickPointDescriptor
    {
        private Point3d m_pointOnLine;

        public PickPointDescriptor(Point3d pointOnLine)
        {
            m_pointOnLine = pointOnLine;
        }

        public Point3d PointOnLine
        {
            get { return m_pointOnLine; }
        }

        /// <summary>
        /// Wraps the point's own formatting in parentheses; the parameterless overload passes a
        /// null provider.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return string.Format(provider, "({0})", m_pointOnLine);
        }

        public override string ToString()
        {
            return ToString(null);
        }
    }
}
