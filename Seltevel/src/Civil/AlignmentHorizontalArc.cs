/*
 * Managed wrapper over a native horizontal alignment arc element. Each property fetches the native
 * implementation pointer, makes one getter or setter call on it, and keeps the wrapper alive until
 * that call returns. When a native setter returns false, the setter throws an
 * InvalidOperationException, so a rejected value is never ignored.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.Runtime;

namespace Seltevel.Civil
{
  [Wrapper("CivilDbHAlignmentArc")]
  public class AlignmentHorizontalArc : AlignmentHorizontalCurve
  {
    /// <summary>
    /// Reinterprets the native object behind UnmanagedObject as the arc implementation type. Every
    /// member below goes through this pointer, so the pointer is only usable while this wrapper is
    /// reachable.
    /// </summary>
    internal unsafe CivilAlignmentHorizontalArcImp* GetImpObj() { return (CivilAlignmentHorizontalArcImp*)Interop.Teigha.Runtime.OdRxObject.getImpObj(UnmanagedObject).ToPointer(); }
    protected internal AlignmentHorizontalArc(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    /// <summary>
    /// GC.KeepAlive comes after the native call so the wrapper, and the native object it may
    /// release, cannot be collected while the raw pointer is still in use.
    /// </summary>
    public unsafe double Radius { get { unsafe { var r = GetImpObj()->radius(); GC.KeepAlive(this); return r; } } set { if (!GetImpObj()->setRadius(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    /// <summary>
    /// Maps the native clockwise flag to the enum: true gives Clockwise and false gives
    /// CounterClockwise. Any value other than these two members, such as a cast integer, throws
    /// before native code is called.
    /// </summary>
    public unsafe ArcDirection Direction { get { { unsafe { var r = GetImpObj()->isClockwiseDirection() ? ArcDirection.Clockwise : ArcDirection.CounterClockwise; GC.KeepAlive(this); return r; } } } set { switch (value) { case ArcDirection.CounterClockwise: case ArcDirection.Clockwise: if (!GetImpObj()->setDirection(value == ArcDirection.Clockwise)) throw new InvalidOperationException(); break; default: throw new InvalidOperationException(); } unsafe { GC.KeepAlive(this); } } }
    /// <summary>
    /// The native isLargeArc flag is read and written as it is, the same flag that AddArcBetween
    /// passes as greaterThan180.
    /// </summary>
    public unsafe bool GreaterThan180 { [return: MarshalAs(UnmanagedType.U1)] get { var r = GetImpObj()->isLargeArc(); GC.KeepAlive(this); return r; } [param: MarshalAs(UnmanagedType.U1)] set { if (!GetImpObj()->setLargeArc(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    public unsafe bool IsCompound { [return: MarshalAs(UnmanagedType.U1)] get { var r = GetImpObj()->isCompound(); GC.KeepAlive(this); return r; } [param: MarshalAs(UnmanagedType.U1)] set { if (!GetImpObj()->setIsCompound(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    public unsafe double LengthParam { get { unsafe { var r = GetImpObj()->distAlongCurve(); GC.KeepAlive(this); return r; } } set { if (!GetImpObj()->setDistAlongCurve(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
  }
}
