/*
 * Wraps the native path array parameters; beyond the typed pointer cast and the forwarding
 * constructor it only declares the MethodType choice, nested so that it is referred to as
 * AssocArrayPathParameters.MethodType.
 */
using Teigha.Core;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.Runtime;
using System;
using System.ComponentModel;

namespace Teigha.DatabaseServices
{
  // Class AssocArrayPathParameters
  [Wrapper("AcDbAssocArrayPathParameters")]
  [TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.AssocArrayPathParameters, TD_Mgd]], TD_Mgd")]
  public class AssocArrayPathParameters : AssocArrayCommonParameters // OdDbAssocArrayPathParameters
  {
    internal unsafe OdDbAssocArrayPathParameters* GetImpObj() 
    { unsafe {return (OdDbAssocArrayPathParameters*)this.UnmanagedObject.ToPointer();}}
    internal AssocArrayPathParameters(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
    /// <summary>
    /// Divide and Measure take the implicit values 0 and 1 in declaration order, so a
    /// default-initialized value is Divide.
    /// </summary>
    public enum MethodType
    {
      Divide,
      Measure
    }
  }
}
