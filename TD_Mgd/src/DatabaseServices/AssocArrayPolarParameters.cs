/*
 * Wraps the native polar array parameters, adding a typed pointer cast, a constructor that
 * forwards the pointer and ownership flag, and the nested ArcDirection enumeration.
 */
using Teigha.Core;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.Runtime;
using System;
using System.ComponentModel;

namespace Teigha.DatabaseServices
{
  [TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.AssocArrayPolarParameters, TD_Mgd]], TD_Mgd")]
  [Wrapper("AcDbAssocArrayPolarParameters")]
  public class AssocArrayPolarParameters : AssocArrayCommonParameters // OdDbAssocArrayPolarParameters
  {
    internal unsafe OdDbAssocArrayPolarParameters* GetImpObj() 
    { unsafe {return (OdDbAssocArrayPolarParameters*)this.UnmanagedObject.ToPointer();}}
    internal AssocArrayPolarParameters(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
    /// <summary>
    /// Clockwise is 0 and CounterClockwise is 1 from declaration order, so a default-initialized
    /// value is Clockwise.
    /// </summary>
    public enum ArcDirection
    {
      Clockwise,
      CounterClockwise
    }
  }
}
