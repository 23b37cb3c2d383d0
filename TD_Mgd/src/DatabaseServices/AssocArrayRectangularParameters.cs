/*
 * Wraps the native rectangular array parameters; unlike the path and polar wrappers it declares no
 * nested type, only the typed pointer cast and a constructor handing the native pointer and
 * autoDelete flag to AssocArrayCommonParameters.
 */
using Teigha.Core;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.Runtime;
using System;
using System.ComponentModel;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbAssocArrayRectangularParameters")]
  [TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.AssocArrayRectangularParameters, TD_Mgd]], TD_Mgd")]
  public class AssocArrayRectangularParameters : AssocArrayCommonParameters // OdDbAssocArrayRectangularParameters
  {
    internal unsafe OdDbAssocArrayRectangularParameters* GetImpObj() 
    { unsafe {return (OdDbAssocArrayRectangularParameters*)this.UnmanagedObject.ToPointer();}}
    internal AssocArrayRectangularParameters(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
