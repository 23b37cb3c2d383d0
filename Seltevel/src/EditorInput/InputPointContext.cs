using System;
using Teigha.Geometry;

namespace Seltevel.EditorInput
{
    /// <summary>
    /// Reads the native input point record handed to point monitors and filters. It does not own
    /// the record; Dispose only drops the pointer.
    /// </summary>
    public sealed class InputPointContext : IDisposable
    {
        private unsafe AcEdInputPoint* m_pImp;

        internal unsafe InputPointContext(AcEdInputPoint* pImp)
        {
            m_pImp = pImp;
        }

        /// <summary>
        /// The point as typed or picked.
        /// </summary>
        public unsafe Point3d RawPoint
        {
            get { return new Point3d(m_pImp->rawPoint.x, m_pImp->rawPoint.y, m_pImp->rawPoint.z); }
        }

        /// <summary>
        /// The point the prompt computed from the input, relative input resolved.
        /// </summary>
        public unsafe Point3d ComputedPoint
        {
            get { return new Point3d(m_pImp->computedPoint.x, m_pImp->computedPoint.y, m_pImp->computedPoint.z); }
        }

        /// <summary>
        /// The point of the last point input before this one.
        /// </summary>
        public unsafe Point3d LastPoint
        {
            get { return new Point3d(m_pImp->lastPoint.x, m_pImp->lastPoint.y, m_pImp->lastPoint.z); }
        }

        public unsafe void Dispose()
        {
            m_pImp = null;
        }
    }
}
