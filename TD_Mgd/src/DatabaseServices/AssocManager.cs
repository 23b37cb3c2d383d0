/*
 * Wraps the native association manager as a DBObject, with a typed pointer cast and a forwarding
 * constructor. Its remaining members are static and take a Database, a callback object or nothing,
 * so they are called on the class rather than on a wrapper instance.
 */
using Teigha.Core;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.Runtime;
using System;
using System.ComponentModel;

namespace Teigha.DatabaseServices
{
  // Class AssocManager
  [Wrapper("AcDbAssocManager")]
  [TypeDescriptionProvider("Teigha.ComponentModel.TypeDescriptionProvider`1[[Teigha.DatabaseServices.AssocManager, TD_Mgd]], TD_Mgd")]
  public class AssocManager : DBObject // OdDbAssocManager
  {
    /// <summary>
    /// Reinterprets the pointer held in UnmanagedObject as the native manager type with no type
    /// check, so it depends on the constructor having received a pointer to that type.
    /// </summary>
    internal unsafe OdDbAssocManager* GetImpObj() 
    { unsafe {return (OdDbAssocManager*)this.UnmanagedObject.ToPointer();}}
    internal AssocManager(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }
    public static void AddGlobalEvaluationCallback(Object callback, int order)
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
    public static void AuditAssociativeData(Database database, bool traverseWholeDatabase)
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
    public static bool HasAssocNetwork(Database database)
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
    public static void Initialize()
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
    public static void RemoveGlobalEvaluationCallback(Object callback)
    {
      throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
  }
}
