/*
 * Abstract base for the array-parameter wrappers, holding the native pointer through RXObject and
 * a back-reference to the AssocArray these parameters belong to.
 */
using Teigha.Core;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.Runtime;
using System;
using System.ComponentModel;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbAssocArrayParameters")]
  [TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.AssocArrayParameters, TD_Mgd]], TD_Mgd")]
  public abstract class AssocArrayParameters : RXObject // OdDbAssocArrayParameters
  {
    /// <summary>
    /// The constructor leaves this null; only code in this assembly can set it, through the Owner
    /// setter, while callers can only read it.
    /// </summary>
    AssocArray m_Owner;
    internal unsafe OdDbAssocArrayParameters* GetImpObj() 
    { unsafe {return (OdDbAssocArrayParameters*)this.UnmanagedObject.ToPointer();}}
    internal AssocArrayParameters(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
    public AssocArray Owner 
    { 
      get { return m_Owner; } 
      internal set { m_Owner = value; } 
    }
    public void Commit()
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
  }
}
