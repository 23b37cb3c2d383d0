// Stands in for the native CAD host: the native structs of the civil objects (alignments, station
// equations, TIN surfaces, grading). The alignment and station Imp structs carry the native
// functions in CivilAlignment.cs, CivilVertical.cs and CivilStations.cs; the TIN records are laid
// out as the stand-in writes them (CivilTin.cs).
using System;
using System.Runtime.InteropServices;

internal partial struct OdRxObject { }

internal partial struct CivilAlignmentCurveImp { }
internal partial struct CivilAlignmentHorizontalImp { }
internal partial struct CivilAlignmentHorizontalCurveImp { }
internal partial struct CivilAlignmentHorizontalPIImp { }
internal partial struct CivilAlignmentHorizontalLineImp { }
internal partial struct CivilAlignmentHorizontalArcImp { }
internal partial struct CivilAlignmentHorizontalSpiralImp { }
internal partial struct CivilAlignmentHorizontalSCSImp { }
internal partial struct CivilAlignmentHorizontalSSCSSImp { }
internal partial struct CivilAlignmentHorizontalSTSImp { }
internal partial struct CivilAlignmentVerticalImp { }
internal partial struct CivilAlignment3dImp { }
internal partial struct CivilAlignmentVerticalElementImp { }
internal partial struct CivilAlignmentVerticalCurveImp { }
internal partial struct CivilAlignmentVerticalArcImp { }
internal partial struct CivilAlignmentVerticalParabolaImp { }
internal partial struct CivilAlignmentVerticalTangentImp { }
internal partial struct CivilAlignmentVerticalPVIImp { }

internal struct AcDbCivilDbCurve { }
internal struct AcDbCivilHAlignmentCurve { }
internal struct AcDbCivilHAlignmentPI { }

internal struct AcDbCivilDbHAlignment
{
    public enum EArcParameterType { kRadius = 0, kLength = 1, kDeltaAngle = 2 }
    public enum EArcType { kSimple = 0, kCompound = 1, kReverse = 2 }
    public enum ESpiralParameterType { kParameterA = 0, kLength = 1 }
    public enum ESpiralDefinitionType { kClothoid = 0, kCubicParabola = 1, kBloss = 2 }
}

internal struct AcDbCivilHAlignmentSpiral
{
    public enum ESpiralCurveType { kInCurve = 0, kOutCurve = 1 }
    public enum ESpiralDefinitionType { kClothoid = 0, kCubicParabola = 1, kBloss = 2 }
}

internal struct AcDbCivilVAlignmentElement
{
    public enum EElementType { kTangentElement = 0, kCircArcElement = 1, kParabolaElement = 2, kPVIElement = 3 }
    public enum ETangencyConstraint { kFixed = 0, kFloating = 1, kFree = 2 }
    public enum EParameterConstraint { kRadius = 0, kLength = 1 }
}

internal struct AcDbCivilDbVAlignment
{
    public enum EVAlignmentType { kLayout = 0, kSurface = 1 }
}

internal partial struct StationEquationImp { }
internal partial struct StationEquationCollectionImp { }

internal struct AcCivilStationEquation
{
    public enum StationEquationType { kIncreasing = 0, kDecreasing = 1 }
}

internal struct AcCivilStationEquations { }

// TIN records: a vertex or triangle is {surface key, index}; an edge is {surface key, vertex 1, vertex 2}.
internal struct TinSurfaceTriangleImp { }
internal struct TinSurfaceEdgeImp { }
internal struct TinSurfaceConstraintImp { }
internal struct TinSurfaceBoundaryImp { }
internal struct TinSurfaceBreaklineImp { }
internal struct TinSurfaceWallImp { }
internal struct AcCivilTinTriangle { }
internal struct AcCivilTinPoint { }
internal struct AcCivilTinEdge { }
internal struct TinSurfaceConstraint { }
internal struct TinSurfaceBoundary { }
internal struct TinSurfaceBreakline { }
internal struct TinSurfaceWall { }

internal enum ETinSlopeFormat { kNoFormat = 0, kOneToN = 1, kNToOne = 2, kPercent = 3, kAngle = 4 }
internal enum ETinWallSide { kLeft = 0, kRight = 1 }
internal enum ETinIntersectionElevation { kNone = 0, kAverage = 1, kMinimum = 2, kMaximum = 3 }

internal struct GradingRuleImp { }
internal struct GradingOffsetRuleImp { }
internal struct GradingSurfaceRuleImp { }

/// <summary>A converted civil entity as the native converter reports it: its id, name and description.</summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct CyvivikCivil3dEntityInfo
{
    public IntPtr Id;
    public char* Name;
    public char* Description;
}

namespace BGE_Unmanaged_Imprints
{
    internal struct CivilEntityImp { }
    internal struct CivilSurfaceImp { }
    internal struct CivilTinSurfaceStaticImp { }
    internal struct CivilTinSurfaceImp { }
    internal struct AcDbCivilTinSurface { }
    internal struct CivilGradingImp { }
    internal struct CivilTinVolumeSurfaceImp { }
    internal struct CivilAlignmentViewImp { }
    internal struct CivilAlignmentViewVerticalImp { }
    internal struct AcDbCivilView { }
}
