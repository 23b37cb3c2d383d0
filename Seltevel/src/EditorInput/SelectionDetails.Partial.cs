/*
 * Constructors: the public one leaves the transform and containers unset, the internal one sets
 * both.
 */
using Teigha.Geometry;

namespace Seltevel.EditorInput
{
    public partial class SelectionDetails
    {
        public SelectionDetails()
        {
        }

        internal SelectionDetails(Matrix3d mtx, Teigha.DatabaseServices.ObjectId[] cntrs)
        {
            m_mtx = mtx;
            m_cntrs = cntrs;
        }
    }
}
