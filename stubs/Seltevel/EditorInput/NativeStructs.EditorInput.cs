// Stands in for the native CAD host: the native structs of the editor input. Most are opaque (their
// state is kept in NativeObjects); the ones the managed code reads have their native layout.
using System.Runtime.InteropServices;

internal struct MgdAcEdInputContextReactorImpl { }
internal struct AcMgPointMonitor { }
public struct AcMgPointFilter { }
public struct AcEdInputPointFilterResult { }
internal struct MgUserInteraction { }
internal struct NativeSelectionSet { }
internal struct AcEdSelectionSetService { }
internal struct RemoveIndexBuffer { }
internal struct RemoveSubentIndexBuffer { }

/// <summary>A native point: three doubles.</summary>
internal struct AcGePoint3d
{
    public double x, y, z;
}

/// <summary>The input point record handed to point filters and monitors.</summary>
internal struct AcEdInputPoint
{
    public AcGePoint3d rawPoint;
    public AcGePoint3d computedPoint;
    public AcGePoint3d lastPoint;
}

/// <summary>A native 4x4 matrix, row by row.</summary>
internal unsafe struct blm
{
    public fixed double m[16];
}

/// <summary>
/// A native result buffer: the link, the type code and the value (a real, a short, a long, a
/// string, a point or an entity name, all at the same place).
/// </summary>
[StructLayout(LayoutKind.Explicit)]
internal unsafe struct resbuf
{
    [FieldOffset(0)] public resbuf* lnext;
    [FieldOffset(8)] public short restype;
    [FieldOffset(16)] public double rreal;
    [FieldOffset(16)] public short rint;
    [FieldOffset(16)] public int rlong;
    [FieldOffset(16)] public char* rstring;
    [FieldOffset(16)] public long rlname0;
    [FieldOffset(24)] public long rlname1;
    [FieldOffset(16)] public fixed double rpoint[3];
}

namespace c
{
    /// <summary>The transform a drag sampler writes: a 4x4 matrix, row by row.</summary>
    internal unsafe struct BlockTransform
    {
        public fixed double m[16];
    }
}
