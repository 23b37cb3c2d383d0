/*
 * Abstract root of the geometry reference wrappers, deriving from RXObject. SubentRef builds on
 * it, and through SubentRef so do EdgeRef, FaceRef and VertexRef, each casting the same
 * UnmanagedObject pointer to its own native type.
 */
using Teigha.Core;
using Teigha.Geometry;
using Teigha.Colors;
using System;
using System.ComponentModel;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbGeomRef")]
  [TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.GeomRef, TD_Mgd]], TD_Mgd")]
  public abstract class GeomRef : RXObject  // OdDbGeomRef
  {
    internal unsafe OdDbGeomRef* GetImpObj() 
    { unsafe {return (OdDbGeomRef*)this.UnmanagedObject.ToPointer();}}
    internal GeomRef(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
