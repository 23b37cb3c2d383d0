/*
 * Managed wrapper over a native horizontal alignment line element that exposes only its distance
 * along the curve, throwing InvalidOperationException when the native setter reports failure.
 */
using System;
using Teigha.Core;
using Teigha.Runtime;

namespace Seltevel.Civil
{
  [Wrapper("CivilDbHAlignmentLine")]
  public class AlignmentHorizontalLine : AlignmentHorizontalCurve
  {
    internal unsafe CivilAlignmentHorizontalLineImp* GetImpObj() { return (CivilAlignmentHorizontalLineImp*)Interop.Teigha.Runtime.OdRxObject.getImpObj(UnmanagedObject).ToPointer(); }
    protected internal AlignmentHorizontalLine(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    /// <summary>
    /// Uses the same native distAlongCurve accessor pair as the arc wrapper's LengthParam.
    /// </summary>
    public unsafe double LengthParam { get { unsafe { var r = GetImpObj()->distAlongCurve(); GC.KeepAlive(this); return r; } } set { if (!GetImpObj()->setDistAlongCurve(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
  }
}
