/*
 * Adds one level to the array-parameter wrapper hierarchy: AssocArrayPathParameters,
 * AssocArrayPolarParameters and AssocArrayRectangularParameters derive from it. It supplies only a
 * pointer cast and a constructor that passes the native pointer and ownership flag to
 * AssocArrayParameters.
 */
using Teigha.Core;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.Runtime;
using System;
using System.ComponentModel;

namespace Teigha.DatabaseServices
{
  [TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.AssocArrayCommonParameters, TD_Mgd]], TD_Mgd")]
  [Wrapper("AcDbAssocArrayCommonParameters")]
  public abstract class AssocArrayCommonParameters : AssocArrayParameters // OdDbAssocArrayCommonParameters
  {
    internal unsafe OdDbAssocArrayCommonParameters* GetImpObj() 
    { unsafe {return (OdDbAssocArrayCommonParameters*)this.UnmanagedObject.ToPointer();}}
    internal AssocArrayCommonParameters(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
