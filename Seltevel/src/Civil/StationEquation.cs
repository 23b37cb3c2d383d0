/*
 * Wraps a native station equation and exposes its type, raw station and station forward. Getters
 * return the native values unchanged. Each setter calls a native function that reports success,
 * and a false result becomes InvalidOperationException. StationEquationCollection.AddEquation
 * passes this object's pointer to native code.
 */
using System;

using Teigha.Runtime;

namespace Seltevel.Civil {
  public partial class StationEquation : DisposableWrapper {
    #region Constructors & destructor

    /// <summary>
    /// Unlike the alignment wrappers, this casts the unmanaged pointer directly, with no lookup
    /// through rsl.
    /// </summary>
    internal unsafe StationEquationImp* GetImpObj() { return (StationEquationImp*)UnmanagedObject.ToPointer(); }

    #endregion

    #region Properties

    /// <summary>
    /// Gets whether the object is null.
    /// </summary>

    public unsafe bool IsNull {
      get {
        // A disposed wrapper counts as null. The short-circuit skips the native call, so the
        // released pointer is never read.
        bool ret = IsDisposed || StationEquationImp.tdr((AcCivilStationEquation*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
    }

    /// <summary>
    /// Gets/sets the equation type.
    /// </summary>

    public unsafe StationEquationType EquationType {
      get {
        var ret = StationEquationImp.tdq((AcCivilStationEquation*)GetImpObj());
        GC.KeepAlive(this);
        return (StationEquationType)ret;
      }
      set {
        // The managed enum is cast to the native enum by its numeric value, so the two enums must
        // keep matching numbers.
        if (!StationEquationImp.tdp((AcCivilStationEquation*)GetImpObj(), (AcCivilStationEquation.StationEquationType)value)) throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets/sets the raw station of the equation.
    /// </summary>

    public unsafe double RawStation {
      get {
        double ret = StationEquationImp.tdo((AcCivilStationEquation*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
      set {
        // No range check is made here; the native call alone decides whether the value is
        // accepted.
        if (!StationEquationImp.tdn((AcCivilStationEquation*)GetImpObj(), value)) throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets/sets the station forward of the equation.
    /// </summary>

    public unsafe double StationForward {
      get {
        double ret = StationEquationImp.tdm((AcCivilStationEquation*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
      set {
        if (!StationEquationImp.tdl((AcCivilStationEquation*)GetImpObj(), value)) throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    }

    #endregion
  }
}
