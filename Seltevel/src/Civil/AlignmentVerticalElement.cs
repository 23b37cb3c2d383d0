/*
 * Managed wrappers over native vertical alignment elements, which link to each other through next
 * and previous 64-bit ids. Create inspects a native element's type and returns the matching
 * managed subclass, so callers can test or cast the result. Property setters throw
 * InvalidOperationException when the native setter returns false.
 */
using System;
using Teigha.Runtime;

namespace Seltevel.Civil
{
  [Wrapper("CivilDbVAlignmentElement")]
  public class AlignmentVerticalElement : RXObject
  {
    internal unsafe CivilAlignmentVerticalElementImp* GetImpObj() { return (CivilAlignmentVerticalElementImp*)Interop.Teigha.Runtime.OdRxObject.getImpObj(UnmanagedObject).ToPointer(); }
    protected internal AlignmentVerticalElement(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
    /// <summary>
    /// Each branch passes the raw pointer to the native wrapper helper with false, then constructs
    /// the wrapper with autoDelete true. Element types not listed fall back to a plain
    /// AlignmentVerticalElement.
    /// </summary>
    internal static unsafe AlignmentVerticalElement Create(CivilAlignmentVerticalElementImp* imp)
    {
      unsafe
      {
        switch (imp->elementType())
        {
          case AcDbCivilVAlignmentElement.EElementType.kTangentElement:
            return new AlignmentVerticalTangent(new IntPtr(Interop.CyvivikCiv.CivilImpWrapper.__Internal.wrapper((IntPtr)imp, false)), true);
          // Circular arc elements become AlignmentVerticalArc, so its Radius and Direction act on
          // this same native object.
          case AcDbCivilVAlignmentElement.EElementType.kCircArcElement:
            return new AlignmentVerticalArc(new IntPtr(Interop.CyvivikCiv.CivilImpWrapper.__Internal.wrapper((IntPtr)imp, false)), true);
          case AcDbCivilVAlignmentElement.EElementType.kParabolaElement:
            return new AlignmentVerticalParabola(new IntPtr(Interop.CyvivikCiv.CivilImpWrapper.__Internal.wrapper((IntPtr)imp, false)), true);
          // PVI elements get their own wrapper so they can be passed to
          // AlignmentVertical.GetCurveAtPVI.
          case AcDbCivilVAlignmentElement.EElementType.kPVIElement:
            return new AlignmentVerticalPVI(new IntPtr(Interop.CyvivikCiv.CivilImpWrapper.__Internal.wrapper((IntPtr)imp, false)), true);
          default:
            return new AlignmentVerticalElement(new IntPtr(Interop.CyvivikCiv.CivilImpWrapper.__Internal.wrapper((IntPtr)imp, false)), true);
        }
      }
    }

    public unsafe UInt64 ElementId { get { unsafe { var r = GetImpObj()->elementId(); GC.KeepAlive(this); return r; } } }
    /// <summary>
    /// The next and previous ids let a caller walk the element chain one id at a time.
    /// </summary>
    public unsafe UInt64 NextElementId { get { { unsafe { var r = GetImpObj()->nextElementId(); GC.KeepAlive(this); return r; } } } set { if (!GetImpObj()->setNextElementId(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    public unsafe UInt64 PreviousElementId { get { { unsafe { var r = GetImpObj()->prevElementId(); GC.KeepAlive(this); return r; } } } set { if (!GetImpObj()->setPrevElementId(value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    /// <summary>
    /// Returns the same native elementType value that Create switches on, cast to the managed
    /// VAElementType by number.
    /// </summary>
    public unsafe VAElementType ElementType { get { { unsafe { var r = GetImpObj()->elementType(); GC.KeepAlive(this); return (VAElementType)r; } } } }
    /// <summary>
    /// The tangency and parameter constraints are cast by number between the managed and native
    /// enums in both directions.
    /// </summary>
    public unsafe VATangencyConstraint TangencyConstraint { get { { unsafe { var r = GetImpObj()->tangencyConstraint(); GC.KeepAlive(this); return (VATangencyConstraint)r; } } } set { if (!GetImpObj()->setTangencyConstraint((AcDbCivilVAlignmentElement.ETangencyConstraint)value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
    public unsafe VAParameterConstraint ParameterConstraint { get { { unsafe { var r = GetImpObj()->parameterConstraint(); GC.KeepAlive(this); return (VAParameterConstraint)r; } } } set { if (!GetImpObj()->setParameterConstraint((AcDbCivilVAlignmentElement.EParameterConstraint)value)) throw new InvalidOperationException(); unsafe { GC.KeepAlive(this); } } }
  }

  [Wrapper("CivilDbVAlignmentPVI")]
  public class AlignmentVerticalPVI : AlignmentVerticalElement
  {
    /// <summary>
    /// Hides the base GetImpObj to return the PVI implementation pointer that
    /// AlignmentVertical.GetCurveAtPVI passes to native code.
    /// </summary>
    internal unsafe new CivilAlignmentVerticalPVIImp* GetImpObj() { return (CivilAlignmentVerticalPVIImp*)Interop.Teigha.Runtime.OdRxObject.getImpObj(UnmanagedObject).ToPointer(); }
    protected internal AlignmentVerticalPVI(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }
  }
}
