/*
 * Managed wrapper for the native face reference, a SubentRef subclass that adds only an internal
 * pointer cast to the native face type and a constructor forwarding the native pointer and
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
  // Class FaceRef
  [TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.FaceRef, TD_Mgd]], TD_Mgd")]
  [Wrapper("AcDbFaceRef")]
  public class FaceRef : SubentRef // OdDbFaceRef
  {
    internal unsafe OdDbFaceRef* GetImpObj() 
    { unsafe {return (OdDbFaceRef*)this.UnmanagedObject.ToPointer();}}
    internal FaceRef(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
