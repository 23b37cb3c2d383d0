/*
 * Managed wrappers over native horizontal alignment spiral elements and three combined element
 * kinds, all deriving from AlignmentHorizontalCurve. Each class gets its typed native pointer
 * through its own GetImpObj, and every property forwards one call to that pointer, keeping the
 * wrapper alive until the call returns. Setters throw InvalidOperationException whenever the
 * native setter returns false. Enum properties cross by numeric value, so managed and native
 * members correspond by number.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.Runtime;

namespace Seltevel.Civil
{
  [Wrapper("CivilDbHAlignmentSpiral")]
  public class AlignmentHorizontalSpiral : AlignmentHorizontalCurve
  {
    /// <summary>
    /// Casts the native implementation object to the spiral implementation type. The pointer is
    /// only meaningful while this wrapper is reachable, which the GC.KeepAlive in each member
    /// ensures.
    /// </summary>
    internal unsafe CivilAlignmentHorizontalSpiralImp* GetImpObj() { return (CivilAlignmentHorizontalSpiralImp*)Interop.Teigha.Runtime.OdRxObject.getImpObj(UnmanagedObject).ToPointer(); }
    protected internal AlignmentHorizontalSpiral(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    public unsafe double RadiusIn { get { unsafe { var r = GetImpObj()->radiusIn(); GC.KeepAlive(this); return r; } } set { if (!GetImpObj()->setRadiusIn(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    public unsafe double RadiusOut { get { unsafe { var r = GetImpObj()->radiusOut(); GC.KeepAlive(this); return r; } } set { if (!GetImpObj()->setRadiusOut(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    public unsafe bool IsCompound { [return: MarshalAs(UnmanagedType.U1)] get { var r = GetImpObj()->isCompound(); GC.KeepAlive(this); return r; } [param: MarshalAs(UnmanagedType.U1)] set { if (!GetImpObj()->setIsCompound(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    /// <summary>
    /// The getter casts the native ESpiralCurveType to SpiralCurveType and the setter casts it
    /// back. The two enums must therefore keep matching numeric values, and no check is made that a
    /// value is a defined member.
    /// </summary>
    public unsafe SpiralCurveType SpiralCurveType { get { { unsafe { var r = GetImpObj()->spiralCurveType(); GC.KeepAlive(this); return (SpiralCurveType)r; } } } set { if (!GetImpObj()->setSpiralCurveType((AcDbCivilHAlignmentSpiral.ESpiralCurveType)value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    /// <summary>
    /// Right corresponds to a true native clockwise flag and Left to false. The setter accepts only
    /// these two members and throws InvalidOperationException for any other value.
    /// </summary>
    public unsafe SpiralDirection Direction { get { { unsafe { var r = GetImpObj()->isClockwise() ? SpiralDirection.Right : SpiralDirection.Left; GC.KeepAlive(this); return r; } } } set { switch (value) { case SpiralDirection.Right: case SpiralDirection.Left: if (!GetImpObj()->setIsClockwise(value == SpiralDirection.Right)) throw new InvalidOperationException(); break; default: throw new InvalidOperationException(); } unsafe { GC.KeepAlive(this); } } }
    /// <summary>
    /// Uses the same by-number cast as SpiralCurveType, here between SpiralDefinitionType and the
    /// native ESpiralDefinitionType.
    /// </summary>
    public unsafe SpiralDefinitionType DefinitionType { get { { unsafe { var r = GetImpObj()->spiralDefinitionType(); GC.KeepAlive(this); return (SpiralDefinitionType)r; } } } set { if (!GetImpObj()->setSpiralDefinitionType((AcDbCivilHAlignmentSpiral.ESpiralDefinitionType)value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    public unsafe double ParameterA { get { unsafe { var r = GetImpObj()->parameterA(); GC.KeepAlive(this); return r; } } set { if (!GetImpObj()->setParameterA(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    /// <summary>
    /// Reading calls the native length() accessor while writing calls setSpiralLength, so the
    /// getter and setter are separate native calls.
    /// </summary>
    public unsafe double SpiralLength { get { unsafe { var r = GetImpObj()->length(); GC.KeepAlive(this); return r; } } set { if (!GetImpObj()->setSpiralLength(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    public unsafe double StartDirection { get { unsafe { var r = GetImpObj()->startDirection(); GC.KeepAlive(this); return r; } } set { if (!GetImpObj()->setStartDirection(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    public unsafe double EndDirection { get { unsafe { var r = GetImpObj()->endDirection(); GC.KeepAlive(this); return r; } } set { if (!GetImpObj()->setEndDirection(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    /// <summary>
    /// Reads and writes the same native clockwise flag as Direction, without enum mapping: true is
    /// what Direction reports as Right.
    /// </summary>
    [Obsolete("IsClockwise property is deprecated; use Direction property instead.")]
    public unsafe bool IsClockwise { [return: MarshalAs(UnmanagedType.U1)] get { var r = GetImpObj()->isClockwise(); GC.KeepAlive(this); return r; } [param: MarshalAs(UnmanagedType.U1)] set { if (!GetImpObj()->setIsClockwise(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
  }

  /// <summary>
  /// Has no members of its own beyond those inherited from AlignmentHorizontalCurve. Its GetImpObj
  /// only gives internal code the typed native pointer.
  /// </summary>
  [Wrapper("CivilDbHAlignmentSCS")]
  public class AlignmentHorizontalSCS : AlignmentHorizontalCurve
  {
    internal unsafe CivilAlignmentHorizontalSCSImp* GetImpObj() { return (CivilAlignmentHorizontalSCSImp*)Interop.Teigha.Runtime.OdRxObject.getImpObj(UnmanagedObject).ToPointer(); }
    protected internal AlignmentHorizontalSCS(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
  }

  [Wrapper("CivilDbHAlignmentSSCSS")]
  public class AlignmentHorizontalSSCSS : AlignmentHorizontalCurve
  {
    internal unsafe CivilAlignmentHorizontalSSCSSImp* GetImpObj() { return (CivilAlignmentHorizontalSSCSSImp*)Interop.Teigha.Runtime.OdRxObject.getImpObj(UnmanagedObject).ToPointer(); }
    protected internal AlignmentHorizontalSSCSS(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
  }

  /// <summary>
  /// Adds only SpiralRatio on top of the inherited members.
  /// </summary>
  [Wrapper("CivilDbHAlignmentSTS")]
  public class AlignmentHorizontalSTS : AlignmentHorizontalCurve
  {
    internal unsafe CivilAlignmentHorizontalSTSImp* GetImpObj() { return (CivilAlignmentHorizontalSTSImp*)Interop.Teigha.Runtime.OdRxObject.getImpObj(UnmanagedObject).ToPointer(); }
    protected internal AlignmentHorizontalSTS(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    public unsafe double SpiralRatio { get { unsafe { var r = GetImpObj()->spiralRatio(); GC.KeepAlive(this); return r; } } set { if (!GetImpObj()->setSpiralRatio(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
  }
}
