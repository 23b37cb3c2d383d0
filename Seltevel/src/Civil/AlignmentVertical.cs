/*
 * Managed wrappers over a native vertical alignment and a 3D alignment. AlignmentVertical reads
 * profile-wide values and steps through its elements by 64-bit ids: first and last element, first
 * tangent, then the tangent after or before a given id. It edits that chain by deleting an element
 * or inserting an arc or parabola between two given ids. Update calls the native update, with a
 * flag for dependencies, and throws if it fails.
 */
using System;
using Teigha.Runtime;

namespace Seltevel.Civil
{
  [Wrapper("WelsaviaCvDbVAlignment")]
  public class AlignmentVertical : AlignmentCurve
  {
    internal unsafe CivilAlignmentVerticalImp* GetImpObj() { return (CivilAlignmentVerticalImp*)Interop.Teigha.Runtime.OdRxObject.getImpObj(UnmanagedObject).ToPointer(); }
    protected internal AlignmentVertical(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    /// <summary>
    /// Style crosses to setStyle as an unsigned integer and comes back cast to VAVisualStyle, so
    /// the enum members must match the native numeric values.
    /// </summary>
    public unsafe VAVisualStyle Style { get { { unsafe { var r = GetImpObj()->style(); GC.KeepAlive(this); return (VAVisualStyle)r; } } } set { if (!GetImpObj()->setStyle((uint)value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    public unsafe double MinimumElevation { get { unsafe { var r = GetImpObj()->minimumElevation(); GC.KeepAlive(this); return r; } } }
    public unsafe double MaximumElevation { get { unsafe { var r = GetImpObj()->maximumElevation(); GC.KeepAlive(this); return r; } } }
    public unsafe double Length { get { unsafe { var r = GetImpObj()->length(); GC.KeepAlive(this); return r; } } }
    public unsafe VAType Type { get { { unsafe { var r = GetImpObj()->type(); GC.KeepAlive(this); return (VAType)r; } } } set { if (!GetImpObj()->setType((AcDbCivilDbVAlignment.EVAlignmentType)value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    /// <summary>
    /// The native count is converted to UInt32 for the managed API.
    /// </summary>
    public unsafe UInt32 VAElementCount { get { unsafe { var r = (UInt32)GetImpObj()->elementCount(); GC.KeepAlive(this); return r; } } }
    public unsafe UInt64 FirstVAElementId { get { unsafe { var r = GetImpObj()->firstVAElementId(); GC.KeepAlive(this); return r; } } }
    public unsafe UInt64 LastVAElementId { get { unsafe { var r = GetImpObj()->lastVAElementId(); GC.KeepAlive(this); return r; } } }
    public unsafe UInt64 FirstTangentElementId { get { unsafe { var r = GetImpObj()->firstTangentElementId(); GC.KeepAlive(this); return r; } } }
    /// <summary>
    /// Together with FirstTangentElementId, these methods let a caller step from tangent to tangent
    /// by id, with each step being one native call.
    /// </summary>
    public unsafe UInt64 GetTangentElementAfter(UInt64 element) { unsafe { var r = GetImpObj()->tangentElementAfter(element); GC.KeepAlive(this); return r; } }
    public unsafe UInt64 GetTangentElementBefore(UInt64 element) { unsafe { var r = GetImpObj()->tangentElementBefore(element); GC.KeepAlive(this); return r; } }
    /// <summary>
    /// The graphics marker is widened with ToInt64 before the native lookup, so the same call
    /// serves both 32-bit and 64-bit pointer sizes.
    /// </summary>
    public unsafe UInt64 GetElementId(IntPtr gsMarker) { unsafe { var r = GetImpObj()->elementId(gsMarker.ToInt64()); GC.KeepAlive(this); return r; } }
    /// <summary>
    /// Takes the typed native pointer from the PVI wrapper's own GetImpObj, so the argument must be
    /// an AlignmentVerticalPVI rather than a plain element.
    /// </summary>
    public unsafe UInt64 GetCurveAtPVI(AlignmentVerticalPVI pi) { unsafe { var r = GetImpObj()->curveAtPVI(pi.GetImpObj()); GC.KeepAlive(this); return r; } }
    /// <summary>
    /// Throws InvalidOperationException when the native delete returns false.
    /// </summary>
    public unsafe void DeleteVAElement(UInt64 id) { if (!GetImpObj()->deleteVAElement(id)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } }
    /// <summary>
    /// Unlike DeleteVAElement, the add methods contain no failure check. They return whatever id
    /// the native call produces, so callers must judge the result themselves.
    /// </summary>
    public unsafe UInt64 AddArcBetween(UInt64 previousId, UInt64 nextId, double radius) { unsafe { var r = GetImpObj()->addArcBetween(previousId, nextId, radius); GC.KeepAlive(this); return r; } }
    public unsafe UInt64 AddArcAuto(UInt64 previousId, UInt64 nextId) { unsafe { var r = GetImpObj()->addArcAuto(previousId, nextId); GC.KeepAlive(this); return r; } }
    public unsafe UInt64 AddParabolaBetween(UInt64 previousId, UInt64 nextId, double radius) { unsafe { var r = GetImpObj()->addParabolaBetween(previousId, nextId, radius); GC.KeepAlive(this); return r; } }
    public unsafe UInt64 AddParabolaAuto(UInt64 previousId, UInt64 nextId) { unsafe { var r = GetImpObj()->addParabolaAuto(previousId, nextId); GC.KeepAlive(this); return r; } }
    public unsafe void Update(bool alsoDependencies) { if (!GetImpObj()->update(alsoDependencies)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } }
  }

  [Wrapper("WelsaviaCvDb3dAlignment")]
  public class Alignment3d : AlignmentCurve
  {
    internal unsafe CivilAlignment3dImp* GetImpObj() { return (CivilAlignment3dImp*)Interop.Teigha.Runtime.OdRxObject.getImpObj(UnmanagedObject).ToPointer(); }
    protected internal Alignment3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    public unsafe double Length { get { unsafe { var r = GetImpObj()->length(); GC.KeepAlive(this); return r; } } }
  }
}
