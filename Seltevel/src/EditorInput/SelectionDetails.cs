/*
 * Holds a transform and the container object ids of a selection, and renders them as text.
 */
using System;
using System.Text;
using Teigha.Geometry;

namespace Seltevel.EditorInput
{
    public partial class SelectionDetails
    {
        private Teigha.DatabaseServices.ObjectId[] m_cntrs;

        private Matrix3d m_mtx;

        public Teigha.DatabaseServices.ObjectId[] GetContainers()
        {
            return m_cntrs;
        }

        public string ToString(IFormatProvider fmPr)
        {

            System.Text.StringBuilder b = new StringBuilder();
            b.Append("(");
            b.Append(m_mtx.ToString(fmPr));
            // Ids follow the matrix with no separator between them, so an empty array gives just
            // the matrix inside the parentheses.
            foreach (Teigha.DatabaseServices.ObjectId id in m_cntrs)
                b.Append(id.ToString());
            b.Append(")");
            return (b.ToString());

        }

        public override string ToString()
        {
            return ToString(null);
        }

        public Matrix3d Transform
        {
            get { return m_mtx; }
        }
    }
}
