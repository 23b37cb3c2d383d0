/*
 * Declares the managed wrapper hierarchy for native database objects: DBObject over Entity, Curve
 * and their concrete kinds, plus plot settings, graph nodes, dynamic block properties and the plot
 * enumerations. Each wrapper only passes its native pointer and its autoDelete flag to its base.
 * The Wrapper attribute names the native class that each type maps to.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbObject")]
  public abstract class DBObject : RXObject
  {
    /// <summary>
    /// Protected internal, so only this assembly and subclasses can wrap an existing native
    /// pointer.
    /// </summary>
    protected internal DBObject(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// The id the stand-in keeps for the object; Null while it is not in a database.
    /// </summary>
    public ObjectId ObjectId { get { return new ObjectId(Teigha.Stub.NativeObjects.GetId(UnmanagedObject)); } }
  }

  [Wrapper("AcDbEntity")]
  public abstract class Entity : DBObject
  {
    protected internal Entity(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  [Wrapper("AcDbCurve")]
  public abstract class Curve : Entity
  {
    protected internal Curve(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  [Wrapper("AcDbBlockReference")]
  public class BlockReference : Entity
  {
    protected internal BlockReference(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  [Wrapper("AcDbPolyline")]
  public class Polyline : Curve
  {
    protected internal Polyline(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  [Wrapper("AcDb3dSolid")]
  public class Solid3d : Entity
  {
    protected internal Solid3d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  [Wrapper("AcDbPlotSettings")]
  public class PlotSettings : DBObject
  {
    protected internal PlotSettings(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  public enum PlotRotation
  {
    /// <summary>
    /// Quarter turns, counted from 0 to 3.
    /// </summary>
    Degrees000 = 0,
    Degrees090 = 1,
    Degrees180 = 2,
    Degrees270 = 3,
  }

  public enum PlotPaperUnit
  {
    Inches = 0,
    Millimeters = 1,
    Pixels = 2,
  }

  public enum PlotType
  {
    Display = 0,
    Extents = 1,
    Limits = 2,
    View = 3,
    Window = 4,
    Layout = 5,
  }

  /// <summary>
  /// Derives from RXObject directly, not from DBObject.
  /// </summary>
  [Wrapper("AcDbGraphNode")]
  public class GraphNode : RXObject
  {
    protected internal GraphNode(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  /// <summary>
  /// Derives from DisposableWrapper rather than RXObject, and its constructor is internal, so only
  /// this assembly creates these.
  /// </summary>
  [Wrapper("AcDbDynBlockReferenceProperty")]
  public sealed class DynamicBlockReferenceProperty : DisposableWrapper
  {
    internal DynamicBlockReferenceProperty(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
