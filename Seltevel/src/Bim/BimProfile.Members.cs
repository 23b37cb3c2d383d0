namespace Seltevel.Bim {
  using System;
  using System.Collections.Generic;
  using Seltevel.Internal;
  using Teigha.DatabaseServices;
  using Teigha.Geometry;

  public partial class BIMProfile {
    /// <summary>
    ///Constructs a profile whose design is the given closed loops of curves.
    ///A profile without loops has no design and is invalid.
    ///</summary>
    /// <param name="profileCurves">
    ///The loops of curves that bound the profile.
    ///</param>
    public BIMProfile(List<List<Curve3d>> profileCurves) : base(Module1.BimProfileCyvivik_Constructor(profileCurves), true) {
    }

    /// <summary>
    ///Gets the loops of curves of the profile design.
    ///</summary>
    /// <param name="database">
    ///Database the profile belongs to, or null.
    ///</param>
    public virtual unsafe List<List<Curve3d>> GetProfileCurves(Database database) {
      List<List<Curve3d>> result = Module1.BimProfileCyvivik_GetProfileCurves((ProfileCyvivik*)this.GetImpObj(), database == null ? IntPtr.Zero : database.UnmanagedObject);
      GC.KeepAlive(this);
      return result;
    }

    /// <summary>
    ///Saves the profile in the database.
    ///</summary>
    /// <returns>
    ///Success, or the reason why the profile was not saved.
    ///</returns>
    public static unsafe BimResStatus SaveProfile(BIMProfile profileObject, Database database) {
      if (profileObject == null)
        return BimResStatus.InvalidInput;
      BimResStatus result = (BimResStatus)Module1.BimProfileCyvivik_SaveProfile((ProfileCyvivik*)profileObject.GetImpObj(), database == null ? IntPtr.Zero : database.UnmanagedObject);
      GC.KeepAlive(profileObject);
      return result;
    }

    /// <summary>
    ///Deletes the native profile.
    ///</summary>
    protected override unsafe void DeleteUnmanagedObject() {
      BimProfileImp* _pThis = this.GetImpObj();
      if (_pThis != null) {
        Module1.delete(_pThis, 16uL);
      }
      GC.KeepAlive(this);
    }
  }
}
