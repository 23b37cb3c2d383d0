/*
 * ConstraintArgument carries either a subentity path or a coordinate system object, with a flag
 * telling which. Constraint3d and ConstraintsGroup3d keep a pointer to a 16-byte native handle in
 * DisposableWrapper's UnmanagedObject. They resolve that handle to the native constraint or group
 * through NativeMethods on each request. When the wrapper is deleted, the handle is destroyed
 * first and its memory is freed after. ConvertConstraintType maps the managed constraint enum onto
 * the native one.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Security.Permissions;
using Seltevel;
using Seltevel.Runtime;
using Seltevel.ApplicationServices;
using Seltevel.EditorInput;
using Seltevel.GraphicsInterface;
using Seltevel.PlottingServices;
using Seltevel.Colors;
using Seltevel.Plugins;
using Seltevel.Windows;
using Seltevel.PublishInterface;
using Seltevel.BR;
using Seltevel.Internal;
using Seltevel.LayerManager;
using Seltevel.Threading;
using Seltevel.Parametric;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Teigha.DataExchange;
using Teigha.DataLinks;
using Teigha.Geometry;
using Teigha.LayoutManager;
using Teigha.UsrTraits;
using Teigha.Plctrans;
using Teigha.Runtime;
using c;

namespace Seltevel.Parametric {
public class ConstraintArgument : Object {
  private FullSubentityPath m_path;
  private CoordinateSystemObject m_CS;
  /// <summary>
  /// Set to true only by the constructors that take a coordinate system object.
  /// </summary>
  private Boolean m_isCS;
  
  /// <summary>
  /// The flag is true even though a path is also stored, so callers get both FSP and
  /// CoordinateSystemObject from this form.
  /// </summary>
  public ConstraintArgument (FullSubentityPath blockReferencePath, CoordinateSystemObject cs) {
    m_path = blockReferencePath;
    m_CS = cs;
    m_isCS = true;
  }
  
  /// <summary>
  /// The path stays at its default value.
  /// </summary>
  public ConstraintArgument (CoordinateSystemObject cs) {
    m_CS = cs;
    m_isCS = true;
  }
  
  /// <summary>
  /// Falls back to the Origin coordinate system so CoordinateSystemObject never returns an unset
  /// value.
  /// </summary>
  public ConstraintArgument (FullSubentityPath path) {
    m_path = path;
    m_CS = CoordinateSystemObject.Origin;
    m_isCS = false;
  }
  
  public ConstraintArgument () {
    m_CS = CoordinateSystemObject.Origin;
    m_isCS = false;
  }
  
  public FullSubentityPath FSP {
    get {
      return m_path;
    }
  }
  
  public Boolean IsCoordinateSystemObject {
    // The bool is marshalled as one byte for native callers.
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      return m_isCS;
    }
  }
  
  public CoordinateSystemObject CoordinateSystemObject {
    get {
      return m_CS;
    }
  }
}

public class Constraint3d : DisposableWrapper {
  protected sealed override unsafe void DeleteUnmanagedObject () {
    // A null pointer means no native handle is owned, so both native calls are skipped.
    ConstraintHandle * handle = (ConstraintHandle *) base.UnmanagedObject.ToPointer();
    if (handle != null) {
      // The handle's contents are destroyed before its 16 bytes, which match the struct's declared
      // Size, are released; reversing the two calls would run the destroy on freed memory.
      NativeMethods.DestroyConstraintHandle(handle);
      NativeMethods.OperatorDelete(handle, 16ul);
    }
    // Keeps the wrapper reachable until the native calls return.
    GC.KeepAlive(this);
  }
  
  internal virtual unsafe AcConstraint * GetImpObj () {
    // The constraint is looked up from the handle on every call and not cached.
    AcConstraint * constraint = NativeMethods.GetConstraint((ConstraintHandle *) base.UnmanagedObject.ToPointer());
    // Placed after the native call so the wrapper can't be finalized, and its handle freed, while
    // the lookup runs.
    GC.KeepAlive(this);
    return constraint;
  }
}

public class ConstraintsGroup3d : DisposableWrapper {
  protected sealed override unsafe void DeleteUnmanagedObject () {
    ConstraintsGroupHandle * handle = (ConstraintsGroupHandle *) base.UnmanagedObject.ToPointer();
    if (handle != null) {
      NativeMethods.DestroyConstraintsGroupHandle(handle);
      NativeMethods.OperatorDelete(handle, 16ul);
    }
    GC.KeepAlive(this);
  }
  
  /// <summary>
  /// Each of the 15 named managed values maps to the native value with the same name, for example
  /// Tangent to Tangent.
  /// </summary>
  internal static AcConstraint.ConstraintType ConvertConstraintType (ConstraintType constraintType) {
    switch (constraintType) {
      case ConstraintType.Coincident: {
        return AcConstraint.ConstraintType.Coincident;
      }
      case ConstraintType.Concentric: {
        return AcConstraint.ConstraintType.Concentric;
      }
      case ConstraintType.Fixed: {
        return AcConstraint.ConstraintType.Fixed;
      }
      case ConstraintType.Parallel: {
        return AcConstraint.ConstraintType.Parallel;
      }
      case ConstraintType.Perpendicular: {
        return AcConstraint.ConstraintType.Perpendicular;
      }
      case ConstraintType.Horizontal: {
        return AcConstraint.ConstraintType.Horizontal;
      }
      case ConstraintType.Vertical: {
        return AcConstraint.ConstraintType.Vertical;
      }
      case ConstraintType.Angular: {
        return AcConstraint.ConstraintType.Angular;
      }
      case ConstraintType.Diameter: {
        return AcConstraint.ConstraintType.Diameter;
      }
      case ConstraintType.Distance: {
        return AcConstraint.ConstraintType.Distance;
      }
      case ConstraintType.Radius: {
        return AcConstraint.ConstraintType.Radius;
      }
      case ConstraintType.Tangent: {
        return AcConstraint.ConstraintType.Tangent;
      }
      case ConstraintType.Symmetric: {
        return AcConstraint.ConstraintType.Symmetric;
      }
      case ConstraintType.Auto: {
        return AcConstraint.ConstraintType.Auto;
      }
      case ConstraintType.Cluster: {
        return AcConstraint.ConstraintType.Cluster;
      }
      // Any other value, such as an integer cast to the enum, yields Undefined instead of
      // throwing.
      default: {
        return AcConstraint.ConstraintType.Undefined;
      }
    }
  }
  
  internal virtual unsafe AcConstraintsGroup * GetImpObj () {
    // Same pattern as Constraint3d: the group is resolved afresh from the handle stored in
    // UnmanagedObject.
    AcConstraintsGroup * group = NativeMethods.GetConstraintsGroup((ConstraintsGroupHandle *) base.UnmanagedObject.ToPointer());
    GC.KeepAlive(this);
    return group;
  }
}
}
