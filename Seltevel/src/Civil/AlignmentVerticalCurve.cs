/*
 * Managed wrappers over the curve-type elements of a vertical alignment: an abstract base that
 * provides Length, plus arc, parabola and tangent subclasses. Each class redeclares GetImpObj to
 * return its own native implementation type, so a call through a base-typed reference reaches the
 * base type's accessors. AlignmentVerticalElement.Create builds the arc, parabola and tangent
 * wrappers according to the native element type.
 */
using System;
using Teigha.Runtime;

namespace Seltevel.Civil
{
  [Wrapper("CivilDbVAlignmentCurve")]
  public abstract class AlignmentVerticalCurve : AlignmentVerticalElement
  {
    /// <summary>
    /// Using new hides the element-level GetImpObj, so Length can call the curve implementation's
    /// length accessor.
    /// </summary>
    internal unsafe new CivilAlignmentVerticalCurveImp* GetImpObj() { return (CivilAlignmentVerticalCurveImp*)Interop.Teigha.Runtime.OdRxObject.getImpObj(UnmanagedObject).ToPointer(); }
    protected internal AlignmentVerticalCurve(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    /// <summary>
    /// Read-only, and inherited unchanged by the arc, parabola and tangent classes.
    /// </summary>
    public unsafe double Length { get { unsafe { var r = GetImpObj()->length(); GC.KeepAlive(this); return r; } } }
  }

  [Wrapper("CivilDbVAlignmentArc")]
  public class AlignmentVerticalArc : AlignmentVerticalCurve
  {
    internal unsafe CivilAlignmentVerticalArcImp* GetImpObj() { return (CivilAlignmentVerticalArcImp*)Interop.Teigha.Runtime.OdRxObject.getImpObj(UnmanagedObject).ToPointer(); }
    protected internal AlignmentVerticalArc(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    /// <summary>
    /// Only Radius and Direction can be set; GradeIn and GradeOut are read-only here.
    /// </summary>
    public unsafe double Radius { get { unsafe { var r = GetImpObj()->radius(); GC.KeepAlive(this); return r; } } set { if (!GetImpObj()->setRadius(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    public unsafe double GradeIn { get { unsafe { var r = GetImpObj()->gradeIn(); GC.KeepAlive(this); return r; } } }
    public unsafe double GradeOut { get { unsafe { var r = GetImpObj()->gradeOut(); GC.KeepAlive(this); return r; } } }
    /// <summary>
    /// Clockwise maps to a true native clockwise flag. Any value other than the two named members
    /// throws InvalidOperationException without calling native code.
    /// </summary>
    public unsafe VerticalArcDirection Direction { get { { unsafe { var r = GetImpObj()->isClockwiseDirection() ? VerticalArcDirection.Clockwise : VerticalArcDirection.CounterClockwise; GC.KeepAlive(this); return r; } } } set { switch (value) { case VerticalArcDirection.CounterClockwise: case VerticalArcDirection.Clockwise: if (!GetImpObj()->setDirection(value == VerticalArcDirection.Clockwise)) throw new InvalidOperationException(); break; default: throw new InvalidOperationException(); } unsafe { GC.KeepAlive(this); } } }
  }

  [Wrapper("CivilDbVAlignmentParabola")]
  public class AlignmentVerticalParabola : AlignmentVerticalCurve
  {
    internal unsafe CivilAlignmentVerticalParabolaImp* GetImpObj() { return (CivilAlignmentVerticalParabolaImp*)Interop.Teigha.Runtime.OdRxObject.getImpObj(UnmanagedObject).ToPointer(); }
    protected internal AlignmentVerticalParabola(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    /// <summary>
    /// The parabola has a radius setter like the arc, but no direction property.
    /// </summary>
    public unsafe double Radius { get { unsafe { var r = GetImpObj()->radius(); GC.KeepAlive(this); return r; } } set { if (!GetImpObj()->setRadius(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    public unsafe double GradeIn { get { unsafe { var r = GetImpObj()->gradeIn(); GC.KeepAlive(this); return r; } } }
    public unsafe double GradeOut { get { unsafe { var r = GetImpObj()->gradeOut(); GC.KeepAlive(this); return r; } } }
  }

  /// <summary>
  /// Adds nothing over the curve base; it gives Create a distinct type to return for tangent
  /// elements.
  /// </summary>
  [Wrapper("CivilDbVAlignmentTangent")]
  public class AlignmentVerticalTangent : AlignmentVerticalCurve
  {
    internal unsafe CivilAlignmentVerticalTangentImp* GetImpObj() { return (CivilAlignmentVerticalTangentImp*)Interop.Teigha.Runtime.OdRxObject.getImpObj(UnmanagedObject).ToPointer(); }
    protected internal AlignmentVerticalTangent(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
  }
}
