using System;
using System.Collections.Generic;

namespace Seltevel.Civil {
    public abstract partial class TinSurfaceConstraint {
        /// <summary>
        /// Wraps a native constraint; with autoDelete the wrapper owns it.
        /// </summary>
        protected TinSurfaceConstraint(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {
        }
    }

    public partial class TinSurfaceTriangle {
        /// <summary>
        /// Wraps a triangle of the surface; the native triangle belongs to the surface.
        /// </summary>
        internal unsafe TinSurfaceTriangle(TinSurfaceStatic surface, TinSurfaceTriangleImp *imp) : base(surface) {
            m_imp = imp;
        }
    }

    public partial class TinSurfaceVertex {
        /// <summary>
        /// Releases the vertex copy and frees its block.
        /// </summary>
        protected override void Dispose(bool disposing) {
            unsafe { if (m_imp != null) { TinSurfaceVertexImp.Release(m_imp); Module1.delete(m_imp, 16uL); m_imp = null; } }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets the triangles that have this vertex as a corner.
        /// </summary>
        public IEnumerable<TinSurfaceTriangle> Triangles { get {
            if (!IsValid)
              throw new System.InvalidOperationException();
            var result = new List<TinSurfaceTriangle>();
            unsafe {
                int count = Module1.TinVertexTriangleCount((AcCivilTinPoint*)m_imp);
                for (int i = 0; i < count; i++)
                    result.Add(new TinSurfaceTriangle(Surface, Module1.TinVertexTriangle((AcCivilTinPoint*)m_imp, i)));
            }
            GC.KeepAlive(this);
            return result; } }
    }

    public partial class TinSurfaceEdge {
        /// <summary>
        /// Wraps an edge of the surface; the native edge belongs to the surface.
        /// </summary>
        internal unsafe TinSurfaceEdge(TinSurfaceStatic surface, TinSurfaceEdgeImp *imp) : base(surface) {
            m_imp = imp;
        }

        public unsafe virtual int CompareTo(TinSurfaceEdge rhs) {
            int rv;
            if (rhs == null)
                throw new ArgumentException();

            if ( this.Surface != rhs.Surface )
                return 0;
            rv = Module1.TinEdgeCompare((AcCivilTinEdge*)m_imp, (AcCivilTinEdge*)rhs.m_imp);
            GC.KeepAlive(this);
            return rv;
        }

        public unsafe override int GetHashCode() {
            int hash = (int)Module1.TinEdgeHash((AcCivilTinEdge*)m_imp);
            GC.KeepAlive(this);
            return hash;
        }

        public TinSurfaceVertex Vertex2 { get {
            if (!IsValid)
              throw new System.InvalidOperationException(); TinSurfaceVertex result; unsafe { result = new TinSurfaceVertex(Surface, Module1.TinEdgeVertex2((AcCivilTinEdge*)m_imp));
            GC.KeepAlive(this);
            return result; } } }
    }
}
