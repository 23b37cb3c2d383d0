namespace Seltevel.Bim {
  using System.Collections.Generic;
  using Teigha.Geometry;
  using Teigha.DatabaseServices;

  /// <summary>
  ///Geometry sets that belong to ArxCore Blockify module.
  ///</summary>
  public class GeometrySet {
    internal GeometrySet(ref ObjectIdCollection objectIds) {
      // Stores the caller's collection itself, so later changes by either side are shared.
      this.m_ObjectIds = objectIds;
      // The transform is a boxed Matrix3d that starts as the default struct, not as the identity
      // matrix.
      this.m_Matrix3d = new Matrix3d();
    } // ctor1

    internal GeometrySet() {
      // Starts with an empty collection, never a null one.
      this.m_ObjectIds = new ObjectIdCollection();
      this.m_Matrix3d = new Matrix3d();
    } // ctor0

    private ObjectIdCollection m_ObjectIds;

    /// <summary>
    ///An ObjectIdCollection.
    ///It should store ObjectID collections.
    ///</summary>
    public ObjectIdCollection ObjectIDs {
      get {
        return this.m_ObjectIds;
      }
      internal set {
        this.m_ObjectIds = value;
      }
    }

    /// <summary>
    /// Kept as a boxed ValueType, so readers have to unbox it to Matrix3d.
    /// </summary>
    private System.ValueType m_Matrix3d;

    /// <summary>
    ///Matrix3d structure.
    ///Stores Matrix3d structure.
    ///Used to store all information about XYZ cordinat system.
    ///</summary>
    public System.ValueType Transform {
      get {
        return this.m_Matrix3d;
      }
      internal set {
        this.m_Matrix3d = value;
      }
    }
  };

  /// <summary>
  ///Return collection of ObjectIDs and InserthionPoint.
  ///</summary>
  public class MatchingGeometrySets {
    internal MatchingGeometrySets(ref List<GeometrySet> geometrySets) {
      // Stores the caller's list itself, so the two stay shared.
      this.m_EntitySet = geometrySets;
      // The insertion point is a boxed Point3d that starts at the origin.
      this.m_InsertionPoint = new Point3d();
    } // ctor1

    internal MatchingGeometrySets() {
      // Starts empty, with room for 1000 sets.
      this.m_EntitySet = new List<GeometrySet>(1000);
      this.m_InsertionPoint = new Point3d();
    } // ctor0

    private List<GeometrySet> m_EntitySet;

    /// <summary>
    ///List of GeometrySet object.
    ///Return collection of ObjectIDs and InserthionPoint.
    ///</summary>
    public List<GeometrySet> ListGeometryIds {
      get {
        return this.m_EntitySet;
      }
      internal set {
        this.m_EntitySet = value;
      }
    }

    /// <summary>
    /// Kept as a boxed ValueType, so readers have to unbox it to Point3d.
    /// </summary>
    private System.ValueType m_InsertionPoint;

    /// <summary>
    ///Point3d structure.
    ///</summary>
    public System.ValueType InsertionPoint {
      get {
        return this.m_InsertionPoint;
      }
      internal set {
        this.m_InsertionPoint = value;
      }
    }
  };
}
