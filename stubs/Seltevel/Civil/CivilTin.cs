// Stands in for the native CAD host: TIN surfaces, their constraints, alignment views and the
// grading slope formats. A TIN surface is an indexed mesh: its points and the index triples of its
// triangles (some of them hidden). Vertex and triangle records are 16-byte blocks {surface key,
// index}, edge records 24 bytes {surface key, vertex 1, vertex 2}; a record is valid while its
// surface lives and its indices are in range (an edge: while a triangle has both its vertices).
using System;
using System.Collections.Generic;
using TdObjects = Teigha.Stub.NativeObjects;

internal sealed class TinState : IDisposable
{
    static long s_nextKey = 1;
    internal static readonly Dictionary<long, TinState> Surfaces = new Dictionary<long, TinState>();

    public readonly long Key;
    public readonly List<double[]> Points = new List<double[]>();
    public readonly List<int[]> Triangles = new List<int[]>();
    public readonly HashSet<int> Hidden = new HashSet<int>();
    public bool Associative;
    readonly Dictionary<int, IntPtr> m_triangleRecords = new Dictionary<int, IntPtr>();
    readonly Dictionary<int, IntPtr> m_vertexRecords = new Dictionary<int, IntPtr>();

    public TinState()
    {
        lock (Surfaces)
        {
            Key = s_nextKey++;
            Surfaces.Add(Key, this);
        }
    }

    public static unsafe TinState Of(void* record)
    {
        if (record == null)
            return null;
        lock (Surfaces)
            return Surfaces.TryGetValue(((long*)record)[0], out TinState s) ? s : null;
    }

    public static unsafe long Index(void* record, int field = 1)
    {
        return ((long*)record)[field];
    }

    /// <summary>The surface's record of a triangle or a vertex, made once.</summary>
    public unsafe IntPtr Record(bool triangle, int index)
    {
        Dictionary<int, IntPtr> records = triangle ? m_triangleRecords : m_vertexRecords;
        if (!records.TryGetValue(index, out IntPtr p))
        {
            p = NativeObjects.New(null, 16);
            ((long*)p)[0] = Key;
            ((long*)p)[1] = index;
            records.Add(index, p);
        }
        return p;
    }

    public bool HasEdge(long v1, long v2)
    {
        foreach (int[] t in Triangles)
            if (Array.IndexOf(t, (int)v1) >= 0 && Array.IndexOf(t, (int)v2) >= 0)
                return true;
        return false;
    }

    public List<int> TrianglesAt(long vertex)
    {
        var result = new List<int>();
        for (int i = 0; i < Triangles.Count; i++)
            if (Array.IndexOf(Triangles[i], (int)vertex) >= 0)
                result.Add(i);
        return result;
    }

    public List<int> Visible(bool includeInvisible)
    {
        var result = new List<int>();
        for (int i = 0; i < Triangles.Count; i++)
            if (includeInvisible || !Hidden.Contains(i))
                result.Add(i);
        return result;
    }

    /// <summary>The surface is gone with its native object: its records turn invalid.</summary>
    public void Dispose()
    {
        lock (Surfaces)
            Surfaces.Remove(Key);
    }
}

internal sealed class TinConstraintState
{
    public int Type, BoundaryType, BreaklineType, WallType;
    public ulong Id;
    public bool DbResident;
    public double MidOrdinate, Height;
    public ETinIntersectionElevation Intersection;
    public ETinWallSide Side;

    public TinConstraintState Copy()
    {
        return (TinConstraintState)MemberwiseClone();
    }
}

internal sealed class AlignmentViewState
{
    public string Name = "", Description = "";
    public HAlignmentState Alignment;
    public double BaseElevation, HorizontalScale = 1.0, VerticalScale = 1.0, Length, Height;
}

internal static unsafe partial class Module1
{
    // ---- grading: slope <-> angle in degrees ----

    internal static double tev(ETinSlopeFormat format, double slope)
    {
        switch (format)
        {
            case ETinSlopeFormat.kOneToN: return Math.Atan2(1.0, slope) * 180.0 / Math.PI;
            case ETinSlopeFormat.kNToOne: return Math.Atan(slope) * 180.0 / Math.PI;
            case ETinSlopeFormat.kPercent: return Math.Atan(slope / 100.0) * 180.0 / Math.PI;
            case ETinSlopeFormat.kAngle: return slope;
            default: return 0.0;
        }
    }

    internal static double teu(ETinSlopeFormat format, double angle)
    {
        double radians = angle * Math.PI / 180.0;
        switch (format)
        {
            case ETinSlopeFormat.kOneToN: return 1.0 / Math.Tan(radians);
            case ETinSlopeFormat.kNToOne: return Math.Tan(radians);
            case ETinSlopeFormat.kPercent: return Math.Tan(radians) * 100.0;
            case ETinSlopeFormat.kAngle: return angle;
            default: return 0.0;
        }
    }

    // ---- constraints ----

    static TinConstraintState C(void* p) { return TdObjects.GetState((IntPtr)p) as TinConstraintState; }

    internal static double tgl(TinSurfaceConstraint* p) { return C(p).MidOrdinate; }
    internal static void tgk(TinSurfaceConstraint* p, double value) { C(p).MidOrdinate = value; }
    internal static int tgp(TinSurfaceConstraint* p) { return C(p).Type; }
    internal static bool tgj(TinSurfaceConstraint* p) { return C(p).DbResident; }
    internal static ulong tgm(TinSurfaceConstraint* p) { return C(p).Id; }

    /// <summary>A copy of the constraint, owned by the caller.</summary>
    internal static IntPtr tfc(TinSurfaceConstraint* p)
    {
        TinConstraintState c = C(p);
        return c == null ? IntPtr.Zero : TdObjects.Create(TdObjects.ClassName((IntPtr)p), 16, c.Copy());
    }

    internal static int tgb(TinSurfaceBoundary* p) { return C(p).BoundaryType; }
    internal static int tgg(TinSurfaceBreakline* p) { return C(p).BreaklineType; }
    internal static ETinIntersectionElevation tgf(TinSurfaceBreakline* p) { return C(p).Intersection; }
    internal static void tge(TinSurfaceBreakline* p, ETinIntersectionElevation value) { C(p).Intersection = value; }
    internal static int thi(TinSurfaceWall* p) { return C(p).WallType; }
    internal static double thh(TinSurfaceWall* p) { return C(p).Height; }
    internal static void thg(TinSurfaceWall* p, double value) { C(p).Height = value; }
    internal static ETinWallSide thf(TinSurfaceWall* p) { return C(p).Side; }
    internal static void the(TinSurfaceWall* p, ETinWallSide value) { C(p).Side = value; }

    // ---- triangles ----

    internal static int tgv(AcCivilTinTriangle* a, AcCivilTinTriangle* b) { return TinState.Index(a).CompareTo(TinState.Index(b)); }
    internal static long tgw(AcCivilTinTriangle* p) { return TinState.Index(p); }

    internal static bool tgx(AcCivilTinTriangle* p)
    {
        TinState s = TinState.Of(p);
        return s != null && TinState.Index(p) >= 0 && TinState.Index(p) < s.Triangles.Count;
    }

    /// <summary>The triangle's record: the surface keeps one per triangle, so a copy is that record.</summary>
    internal static TinSurfaceTriangleImp* tfa(AcCivilTinTriangle* p)
    {
        TinState s = TinState.Of(p);
        return s == null ? null : (TinSurfaceTriangleImp*)s.Record(true, (int)TinState.Index(p));
    }

    // ---- vertices ----

    internal static TinSurfaceVertexImp* zld(TinSurfaceVertexImp* mem, TinSurfaceVertexImp* source)
    {
        ((long*)mem)[0] = source == null ? 0 : ((long*)source)[0];
        ((long*)mem)[1] = source == null ? 0 : ((long*)source)[1];
        return mem;
    }

    internal static void tgr(TinSurfaceVertexImp* imp)
    {
        ((long*)imp)[0] = 0;
        ((long*)imp)[1] = 0;
    }

    internal static int tgs(AcCivilTinPoint* a, AcCivilTinPoint* b) { return TinState.Index(a).CompareTo(TinState.Index(b)); }
    internal static long tgt(AcCivilTinPoint* p) { return TinState.Index(p); }

    internal static bool thd(AcCivilTinPoint* p)
    {
        TinState s = TinState.Of(p);
        return s != null && TinState.Index(p) >= 0 && TinState.Index(p) < s.Points.Count;
    }

    internal static int TinVertexTriangleCount(AcCivilTinPoint* p)
    {
        TinState s = TinState.Of(p);
        return s == null ? 0 : s.TrianglesAt(TinState.Index(p)).Count;
    }

    internal static TinSurfaceTriangleImp* TinVertexTriangle(AcCivilTinPoint* p, int i)
    {
        TinState s = TinState.Of(p);
        return (TinSurfaceTriangleImp*)s.Record(true, s.TrianglesAt(TinState.Index(p))[i]);
    }

    // ---- edges ----

    internal static bool tgq(AcCivilTinEdge* p)
    {
        TinState s = TinState.Of(p);
        return s != null && s.HasEdge(TinState.Index(p, 1), TinState.Index(p, 2));
    }

    internal static TinSurfaceVertexImp* tez(AcCivilTinEdge* p)
    {
        return (TinSurfaceVertexImp*)TinState.Of(p).Record(false, (int)TinState.Index(p, 1));
    }

    internal static TinSurfaceVertexImp* TinEdgeVertex2(AcCivilTinEdge* p)
    {
        return (TinSurfaceVertexImp*)TinState.Of(p).Record(false, (int)TinState.Index(p, 2));
    }

    /// <summary>Edges compare by their lower vertex, then their higher one, so the direction does not count.</summary>
    internal static int TinEdgeCompare(AcCivilTinEdge* a, AcCivilTinEdge* b)
    {
        long a1 = Math.Min(TinState.Index(a, 1), TinState.Index(a, 2)), a2 = Math.Max(TinState.Index(a, 1), TinState.Index(a, 2));
        long b1 = Math.Min(TinState.Index(b, 1), TinState.Index(b, 2)), b2 = Math.Max(TinState.Index(b, 1), TinState.Index(b, 2));
        return a1 != b1 ? a1.CompareTo(b1) : a2.CompareTo(b2);
    }

    internal static long TinEdgeHash(AcCivilTinEdge* p)
    {
        long v1 = TinState.Index(p, 1), v2 = TinState.Index(p, 2);
        return Math.Min(v1, v2) * 65599 + Math.Max(v1, v2);
    }
}

internal static unsafe class MgdBge_Unmanaged_Imprints_Module
{
    internal static void* GetImpObject(OdRxObject* p, bool check)
    {
        return TdObjects.Exists((IntPtr)p) ? p : null;
    }

    static TinState T(void* p) { return TdObjects.GetState((IntPtr)p) as TinState; }

    /// <summary>A new surface with the points and triangles of both.</summary>
    internal static BGE_Unmanaged_Imprints.AcDbCivilTinSurface* MergeTinSurfaces(BGE_Unmanaged_Imprints.AcDbCivilTinSurface* one, BGE_Unmanaged_Imprints.AcDbCivilTinSurface* other)
    {
        TinState a = T(one), b = T(other);
        if (a == null || b == null)
            return null;
        var merged = new TinState();
        foreach (TinState s in new[] { a, b })
        {
            int offset = merged.Points.Count, first = merged.Triangles.Count;
            merged.Points.AddRange(s.Points);
            foreach (int[] t in s.Triangles)
                merged.Triangles.Add(new[] { t[0] + offset, t[1] + offset, t[2] + offset });
            foreach (int h in s.Hidden)
                merged.Hidden.Add(first + h);
        }
        return (BGE_Unmanaged_Imprints.AcDbCivilTinSurface*)TdObjects.Create("BsysCvDbTinSurface", 16, merged);
    }

    internal static bool IsAssociative(BGE_Unmanaged_Imprints.CivilSurfaceImp* p) { return T(p).Associative; }

    internal static int GetTriangleCount(BGE_Unmanaged_Imprints.CivilTinSurfaceStaticImp* p, bool includeInvisible)
    {
        return T(p).Visible(includeInvisible).Count;
    }

    internal static TinSurfaceTriangleImp* GetTriangle(BGE_Unmanaged_Imprints.CivilTinSurfaceStaticImp* p, bool includeInvisible, int i)
    {
        TinState s = T(p);
        return (TinSurfaceTriangleImp*)s.Record(true, s.Visible(includeInvisible)[i]);
    }

    // ---- alignment views ----

    static AlignmentViewState V(BGE_Unmanaged_Imprints.AcDbCivilView* p) { return TdObjects.GetState((IntPtr)p) as AlignmentViewState; }

    internal static char* GetViewName(BGE_Unmanaged_Imprints.AcDbCivilView* p) { return NativeObjects.String(V(p).Name); }
    internal static char* GetViewDescription(BGE_Unmanaged_Imprints.AcDbCivilView* p) { return NativeObjects.String(V(p).Description); }

    /// <summary>The graphs of a view: its horizontal alignment's vertical alignments.</summary>
    internal static uint GetGraphCount(BGE_Unmanaged_Imprints.AcDbCivilView* p)
    {
        AlignmentViewState v = V(p);
        return v.Alignment == null ? 0u : (uint)v.Alignment.Verticals.Count;
    }

    internal static double GetBaseElevation(BGE_Unmanaged_Imprints.AcDbCivilView* p) { return V(p).BaseElevation; }
    internal static bool SetBaseElevation(BGE_Unmanaged_Imprints.AcDbCivilView* p, double value) { V(p).BaseElevation = value; return true; }
    internal static double GetHorizontalScale(BGE_Unmanaged_Imprints.AcDbCivilView* p) { return V(p).HorizontalScale; }
    internal static bool SetHorizontalScale(BGE_Unmanaged_Imprints.AcDbCivilView* p, double value) { if (value <= 0) return false; V(p).HorizontalScale = value; return true; }
    internal static double GetVerticalScale(BGE_Unmanaged_Imprints.AcDbCivilView* p) { return V(p).VerticalScale; }
    internal static bool SetVerticalScale(BGE_Unmanaged_Imprints.AcDbCivilView* p, double value) { if (value <= 0) return false; V(p).VerticalScale = value; return true; }
    internal static double GetLength(BGE_Unmanaged_Imprints.AcDbCivilView* p) { return V(p).Length; }
    internal static bool SetLength(BGE_Unmanaged_Imprints.AcDbCivilView* p, double value) { if (value < 0) return false; V(p).Length = value; return true; }
    internal static double GetHeight(BGE_Unmanaged_Imprints.AcDbCivilView* p) { return V(p).Height; }
    internal static bool SetHeight(BGE_Unmanaged_Imprints.AcDbCivilView* p, double value) { if (value < 0) return false; V(p).Height = value; return true; }
}
