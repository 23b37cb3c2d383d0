/*
 * Wraps native TIN surface objects as managed types: surface constraints (boundaries, breaklines,
 * walls) and the vertices, triangles and edges of a surface. Each property reads or writes through
 * a Module1 function on the native pointer from GetImpObj, then calls GC.KeepAlive(this) so the
 * wrapper cannot be finalized while the native call is still using its pointer. Vertices,
 * triangles and edges belong to a Surface: ordering and equality only compare native data between
 * items of the same surface, and IsValid stops before any native call once that surface is null or
 * disposed. An edge finds its adjacent triangles by intersecting the triangle lists of its two
 * vertices, which depends on the triangle's Equals and GetHashCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using SeltevelApp  = Seltevel.ApplicationServices.Application;
using SeltevelGeom = Seltevel.Geometry;
using SeltevelDb   = Seltevel.DatabaseServices;

using Teigha.Runtime;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Windows.Media;
using Seltevel.ApplicationServices;
using Seltevel.Geometry;
using Seltevel.Internal;
using Seltevel.Runtime;
using Seltevel.Windows;

namespace Seltevel.Civil {
	public abstract partial class TinSurfaceConstraint : Teigha.Runtime.DisposableWrapper {
		/// <summary>
		/// Reinterprets the wrapper's UnmanagedObject as the native constraint; each subclass
		/// declares its own GetImpObj that views the same pointer as its own native type.
		/// </summary>
		internal unsafe TinSurfaceConstraintImp* GetImpObj()
		{
			return (TinSurfaceConstraintImp*)this.UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// The setter hands the value to the native constraint as is; no range check is made on the
		/// managed side.
		/// </summary>
		public unsafe double MidOrdinateDistance {
			get {
				double result = Module1.tgl((global::TinSurfaceConstraint*)this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set {
				Module1.tgk((global::TinSurfaceConstraint*)this.GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe TinConstraintType ConstraintType {
			get {
				// The native value is cast straight to TinConstraintType, so the managed enum must
				// keep the native numbering.
				TinConstraintType result = (TinConstraintType)Module1.tgp((global::TinSurfaceConstraint*)this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe bool IsDbResident {
			get {
				bool result = Module1.tgj((global::TinSurfaceConstraint*)this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe ulong ConstraintId {
			get {
				ulong result = Module1.tgm((global::TinSurfaceConstraint*)this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}

/// <summary>
/// Opaque 16-byte block with explicit layout; managed code here never reads m_storage. Its size
/// matches the 16 bytes TinSurfaceVertex allocates for each vertex it wraps.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal struct TinSurfaceVertexImp
{
	[SpecialName]
	public unsafe static void Release(TinSurfaceVertexImp* imp)
	{
		Module1.tgr(imp);
	}

	[FieldOffset(0)]
	private long m_storage;
}

namespace Seltevel.Civil
{
	public class TinSurfaceBoundary : TinSurfaceConstraint
	{
		internal unsafe TinSurfaceBoundaryImp* GetImpObj()
		{
			return (TinSurfaceBoundaryImp*)this.UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// Passes the constraint part of imp through Module1.tfc to the base wrapper with true as
		/// the second argument; if anything after that throws, the base is disposed before the
		/// exception is rethrown.
		/// </summary>
		internal unsafe TinSurfaceBoundary(TinSurfaceBoundaryImp* imp)
			: base(Module1.tfc((global::TinSurfaceConstraint*)imp), true)
		{
			try
			{
				GC.KeepAlive(this);
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		public unsafe TinBoundaryType BoundaryType {
			get {
				TinBoundaryType result = (TinBoundaryType)Module1.tgb((global::TinSurfaceBoundary*)this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}

namespace Seltevel.Civil
{
	public class TinSurfaceBreakline : TinSurfaceConstraint
	{
		internal unsafe TinSurfaceBreaklineImp* GetImpObj()
		{
			return (TinSurfaceBreaklineImp*)this.UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// Same construction pattern as TinSurfaceBoundary, starting from a breakline pointer.
		/// </summary>
		internal unsafe TinSurfaceBreakline(TinSurfaceBreaklineImp* imp)
			: base(Module1.tfc((global::TinSurfaceConstraint*)imp), true)
		{
			try
			{
				GC.KeepAlive(this);
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		public unsafe TinBreaklineType BreaklineType {
			get {
				TinBreaklineType result = (TinBreaklineType)Module1.tgg((global::TinSurfaceBreakline*)this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// The setter casts the managed enum to ETinIntersectionElevation for the native call, so
		/// both enums must share their numbering.
		/// </summary>
		public unsafe TinIntersectionElevation IntersectionElevation {
			get {
				TinIntersectionElevation result = (TinIntersectionElevation)Module1.tgf((global::TinSurfaceBreakline*)this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set {
				Module1.tge((global::TinSurfaceBreakline*)this.GetImpObj(), (ETinIntersectionElevation)value);
				GC.KeepAlive(this);
			}
		}
	}
}

namespace Seltevel.Civil
{
	public class TinSurfaceWall : TinSurfaceConstraint
	{
		internal unsafe TinSurfaceWallImp* GetImpObj()
		{
			return (TinSurfaceWallImp*)this.UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// Same construction pattern as TinSurfaceBoundary, starting from a wall pointer.
		/// </summary>
		internal unsafe TinSurfaceWall(TinSurfaceWallImp* imp)
			: base(Module1.tfc((global::TinSurfaceConstraint*)imp), true)
		{
			try
			{
				GC.KeepAlive(this);
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		public unsafe TinWallType WallType {
			get {
				TinWallType result = (TinWallType)Module1.thi((global::TinSurfaceWall*)this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// The setter forwards any double, negative values and NaN included, without a managed-side
		/// check.
		/// </summary>
		public unsafe double Height {
			get {
				double result = Module1.thh((global::TinSurfaceWall*)this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set {
				Module1.thg((global::TinSurfaceWall*)this.GetImpObj(), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe TinWallSide WallSide {
			get {
				TinWallSide result = (TinWallSide)Module1.thf((global::TinSurfaceWall*)this.GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
			set {
				Module1.the((global::TinSurfaceWall*)this.GetImpObj(), (ETinWallSide)value);
				GC.KeepAlive(this);
			}
		}
	}
}
namespace Seltevel.Civil {
    public partial class TinSurfaceTriangle : TinSurfaceObject, IComparable<TinSurfaceTriangle> {
        private unsafe TinSurfaceTriangleImp *m_imp;
        internal unsafe TinSurfaceTriangleImp *GetImpObj() { return m_imp; }
        /// <summary>
        /// A null rhs throws ArgumentException; only triangles that share a Surface reach the
        /// native comparison tgv, so a result of 0 alone does not prove equality.
        /// </summary>
        public unsafe virtual int CompareTo(TinSurfaceTriangle rhs) {
            int rv;
            if (rhs == null)
                throw new ArgumentException();
                
            // Items from different surfaces compare as 0; Equals tells them apart by their surface.
            if ( this.Surface != rhs.Surface )
                return 0;
            rv = Module1.tgv((AcCivilTinTriangle*)m_imp, (AcCivilTinTriangle*)rhs.m_imp);
            GC.KeepAlive(this);
            return rv;
        }
        /// <summary>
        /// Null or non-triangle arguments give false and the same reference gives true, all before
        /// any native call; otherwise equality is CompareTo returning 0.
        /// </summary>
        public unsafe override bool Equals(object rhs) {
            if (rhs == null) return false;
            if( object.ReferenceEquals(this, rhs ))
              return true;

            var other = rhs as TinSurfaceTriangle;

            // Equal only on the same surface, where CompareTo and the hash code agree.
            return (other != null && this.Surface == other.Surface) ? ( CompareTo(other) == 0) : false;
        }

        /// <summary>
        /// The native hash is cast to int; Enumerable.Intersect in TinSurfaceEdge groups triangles
        /// by this value before calling Equals, so two wrappers of one native triangle must hash
        /// alike.
        /// </summary>
        public unsafe override int GetHashCode() {
            int hash = (int)Module1.tgw((AcCivilTinTriangle*)m_imp);
            GC.KeepAlive(this);
            return hash;
        }

        /// <summary>
        /// Cheap checks come first: a null pointer, or a surface that is null or disposed, returns
        /// false without calling native code, so tgx only runs while the surface is alive.
        /// </summary>
        public unsafe bool IsValid { get {
            if (m_imp == null)
              return false;
            if (this.Surface == null || this.Surface.IsDisposed == true)
              return false;
            unsafe { bool result = Module1.tgx((AcCivilTinTriangle*)m_imp);
            GC.KeepAlive(this);
            return result; }
        } }
    }

}
namespace Seltevel.Civil {
    public partial class TinSurfaceVertex : TinSurfaceObject, IComparable<TinSurfaceVertex> {
        private unsafe TinSurfaceVertexImp *m_imp;
        internal unsafe TinSurfaceVertexImp *GetImpObj() { return m_imp; }
        /// <summary>
        /// Allocates a 16-byte native block and stores as m_imp the result of Module1.zld on that
        /// block and imp; if the allocation returns null, m_imp stays null and IsValid reports
        /// false. On an exception the base wrapper is disposed before rethrowing.
        /// </summary>
        internal unsafe TinSurfaceVertex(TinSurfaceStatic surface, TinSurfaceVertexImp *imp) : base(surface) { var mem = (TinSurfaceVertexImp *)Module1.@new(16uL); TinSurfaceVertexImp *copy = null; if (mem != null) copy = Module1.zld(mem, imp); m_imp = copy;

            try {
                unsafe { GC.KeepAlive(this); }
            } catch  {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// As with triangles, a null rhs throws ArgumentException, and the native tgs only compares
        /// the two vertex blocks when the surfaces match.
        /// </summary>
        public unsafe virtual int CompareTo(TinSurfaceVertex rhs) {
            int rv;
            if (rhs == null)
                throw new ArgumentException();
                
            // As with triangles, vertices on different surfaces compare as 0.
            if ( this.Surface != rhs.Surface )
                return 0;
            rv = Module1.tgs((AcCivilTinPoint*)m_imp, (AcCivilTinPoint*)rhs.m_imp);
            GC.KeepAlive(this);
            return rv;
        }

        public unsafe override bool Equals(object rhs) {
            if (rhs == null) return false;
            if( object.ReferenceEquals(this, rhs ))
              return true;

            var other = rhs as TinSurfaceVertex;

            return (other != null && this.Surface == other.Surface) ? ( CompareTo(other) == 0) : false;
        }

        /// <summary>
        /// The native vertex hash is cast to int; it has to agree with Equals, which defers to
        /// CompareTo for vertices on the same surface.
        /// </summary>
        public unsafe override int GetHashCode() {
            int hash = (int)Module1.tgt((AcCivilTinPoint*)m_imp);
            GC.KeepAlive(this);
            return hash;
        }

        /// <summary>
        /// Same guard order as the triangle's IsValid, ending in the native thd check.
        /// </summary>
        public unsafe bool IsValid { get {
            if (m_imp == null)
              return false;
            if (this.Surface == null || this.Surface.IsDisposed == true)
              return false;
            unsafe { bool result = Module1.thd((AcCivilTinPoint*)m_imp);
            GC.KeepAlive(this);
            return result; }
        } }
    }

}
namespace Seltevel.Civil {
    public partial class TinSurfaceEdge : TinSurfaceObject, IComparable<TinSurfaceEdge> {
        private unsafe TinSurfaceEdgeImp *m_imp;
        internal unsafe TinSurfaceEdgeImp *GetImpObj() { return m_imp; }
        /// <summary>
        /// Once the surfaces match, equality defers to CompareTo, as for triangles and vertices.
        /// </summary>
        public unsafe override bool Equals(object rhs) {
            if (rhs == null) return false;
            if( object.ReferenceEquals(this, rhs ))
              return true;

            var other = rhs as TinSurfaceEdge;

            return (other != null && this.Surface == other.Surface) ? ( CompareTo(other) == 0) : false;
        }

        /// <summary>
        /// Same guard order as the other IsValid properties; tgq is reached only with a non-null
        /// pointer and a live surface.
        /// </summary>
        public unsafe bool IsValid { get {
            if (m_imp == null)
              return false;
            if (this.Surface == null || this.Surface.IsDisposed == true)
              return false;
            unsafe { bool result = Module1.tgq((AcCivilTinEdge*)m_imp);
            GC.KeepAlive(this);
            return result; }
        } }

        /// <summary>
        /// Throws InvalidOperationException on an invalid edge; each read builds a new
        /// TinSurfaceVertex around the tez result, which allocates its own 16-byte block, so
        /// repeated reads return distinct wrappers rather than one cached instance.
        /// </summary>
        public TinSurfaceVertex Vertex1 { get {
            if (!IsValid)
              throw new System.InvalidOperationException(); TinSurfaceVertex result; unsafe { result = new TinSurfaceVertex(Surface, Module1.tez((AcCivilTinEdge*)m_imp));
            GC.KeepAlive(this);
            return result; } } }

        /// <summary>
        /// Adjacent triangles are those found in both end vertices' triangle lists; Intersect
        /// matches them through TinSurfaceTriangle.Equals and GetHashCode and drops duplicates. The
        /// first shared triangle is wrapped, via tfa, in a new TinSurfaceTriangle; with none shared
        /// the result is null.
        /// </summary>
        public TinSurfaceTriangle Triangle1 { get {
            if (!IsValid)
              throw new System.InvalidOperationException();
            IEnumerable<TinSurfaceTriangle> sharedTriangles;
            unsafe{ var triangles1 = Vertex1.Triangles; var triangles2 = Vertex2.Triangles; sharedTriangles = Enumerable.Intersect(triangles1, triangles2); }
            // Intersect is lazy, so Count and the later ElementAt each enumerate the triangle
            // lists again.
            if (Enumerable.Count(sharedTriangles) >= 1)
            { TinSurfaceTriangle result; unsafe{ result = new TinSurfaceTriangle(Surface, Module1.tfa((AcCivilTinTriangle*)Enumerable.ElementAt(sharedTriangles, 0).GetImpObj()));
                GC.KeepAlive(this);
                return result; } }
            GC.KeepAlive(this);
            return null; } }

        /// <summary>
        /// Takes the second shared triangle, so it needs at least two. Example: if the vertices
        /// share exactly one triangle, Triangle1 returns it and Triangle2 returns null; with two
        /// shared, they come back in the order Intersect yields, which follows the first vertex's
        /// list.
        /// </summary>
        public TinSurfaceTriangle Triangle2 { get {
            if (!IsValid)
              throw new System.InvalidOperationException();
            IEnumerable<TinSurfaceTriangle> sharedTriangles;
            unsafe{ var triangles1 = Vertex1.Triangles; var triangles2 = Vertex2.Triangles; sharedTriangles = Enumerable.Intersect(triangles1, triangles2); }
            if (Enumerable.Count(sharedTriangles) >= 2)
            { TinSurfaceTriangle result; unsafe{ result = new TinSurfaceTriangle(Surface, Module1.tfa((AcCivilTinTriangle*)Enumerable.ElementAt(sharedTriangles, 1).GetImpObj()));
                GC.KeepAlive(this);
                return result; } }
            GC.KeepAlive(this);
            return null; } }
    }

}
