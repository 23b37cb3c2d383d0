namespace Seltevel.Bim {
  using System;
  using System.Runtime.InteropServices;
  using Teigha.BoundaryRepresentation;
  using Teigha.Geometry;
  using Teigha.DatabaseServices;
  using System.Collections.Generic;

  /// <summary>
  ///Profile information is required when creating a BimPly object.
  ///This profile is used to define the horizontal cut through a full height ply entity.
  ///The cut is either horizontal or at an angle with the horizon.
  ///Material properties and orientation of the material are determined from properties
  ///of individual edges.
  ///Enumerated edge types change the cursor motion so that multiple edges may
  ///easily defined.
  ///Drawing order is always from upper left to lower left point.
  ///Material, as well as wall function, is defined through the BimPly object and is
  ///therefore not part of the Profile object.
  ///Profile contains:
  ///  - array of edges defining the closed boundary of a BIM ply entity
  ///  - an identification value used to add a profile to an object
  ///  - static function for iterating through built-in Profiles
  ///</summary>
  public partial class BIMProfile : Teigha.Runtime.DisposableWrapper {
    /// <summary>
    ///Property: The pointer to a unmanaged BimProfileImp object.
    ///</summary>
    internal virtual unsafe BimProfileImp* GetImpObj() {
      // Virtual and unchecked; the result is null when the wrapper is detached.
      return (BimProfileImp*)(this.UnmanagedObject).ToPointer();
    }

    /// <summary>
    ///Determines if this is a valid profile.
    ///A profile object is invalid if it has no design assigned.
    ///</summary>
    /// <param name="profileObject">
    ///Object to be tested.
    ///</param>
    /// <returns>
    ///Returns true if this is a valid ProfileCyvivik object.
    ///A ProfileCyvivik object is invalid if it has no design assigned.
    ///</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool IsValid(BIMProfile profileObject) {
      // A null profile is reported as invalid and no native call is made.
      if (profileObject == null)
        return false;
      // Becomes false when no design has been assigned to the profile.
      return Module1.BimProfileCyvivik_IsValid((ProfileCyvivik*)profileObject.GetImpObj());
    }

    ///<summary>See <see cref="GetProfileCurves(Database)"/>.</summary>
    public virtual List<List<Curve3d>> GetProfileCurves() {
      // Passes a null database to the overload.
      return GetProfileCurves(null);
    }

    ///<summary>See <see cref="SaveProfile(BIMProfile, Database)"/>.</summary>
    public virtual BimResStatus SaveProfile(Database database) {
      // Saves this instance through the static overload.
      return SaveProfile(this, database);
    }
  }
}
