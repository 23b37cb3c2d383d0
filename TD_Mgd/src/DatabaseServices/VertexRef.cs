/*
 * Managed wrapper for the native vertex reference, adding to SubentRef only an internal cast of
 * UnmanagedObject to the native vertex type and a constructor passing the pointer and autoDelete
 * flag upward.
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
  // Class VertexRef
  [Wrapper("AcDbVertexRef")]
  [TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.VertexRef, TD_Mgd]], TD_Mgd")]
  public class VertexRef : SubentRef  // OdDbVertexRef
  {
    internal unsafe OdDbVertexRef* GetImpObj() 
    { unsafe {return (OdDbVertexRef*)this.UnmanagedObject.ToPointer();}}
    internal VertexRef(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
  }
}
