/*
 * Managed wrapper for the native edge reference, a SubentRef subclass that adds only an internal
 * pointer cast to the native edge type and a constructor forwarding the native pointer and
 * autoDelete flag to SubentRef.
 */
using Teigha.Core;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.Runtime;
using System;
using System.ComponentModel;

#pragma warning disable 0419,1573,1591

namespace Teigha.DatabaseServices
{
  // Class EdgeRef
  [Wrapper("AcDbEdgeRef")]
  [TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.EdgeRef, TD_Mgd]], TD_Mgd")]
  public class EdgeRef : SubentRef  // OdDbEdgeRef
  {
    internal unsafe OdDbEdgeRef* GetImpObj() 
    { unsafe {return (OdDbEdgeRef*)this.UnmanagedObject.ToPointer();}}
    internal EdgeRef(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
