/*
 * Abstract middle layer between GeomRef and the edge, face and vertex reference wrappers. Its
 * typed pointer cast is private, so each subclass declares its own, and construction forwards the
 * native pointer and ownership flag to GeomRef.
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
  [Wrapper("AcDbSubentRef")]
  [TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.SubentRef, TD_Mgd]], TD_Mgd")]
  public abstract class SubentRef : GeomRef // OdDbSubentRef
  {
    unsafe OdDbSubentRef* GetImpObj() 
    { unsafe {return (OdDbSubentRef*)this.UnmanagedObject.ToPointer();}}
    internal SubentRef(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
    public Entity CreateEntity()
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
  }
}
