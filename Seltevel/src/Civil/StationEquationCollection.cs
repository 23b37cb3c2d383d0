using System;

using Teigha.Runtime;

namespace Seltevel.Civil {
  /// <summary>
  /// Wraps the set of station equations of an alignment; equations are addressed by a zero-based
  /// index.
  /// </summary>
  public partial class StationEquationCollection : DisposableWrapper {
    #region Constructors & destructor

    internal unsafe StationEquationCollectionImp* GetImpObj() { return (StationEquationCollectionImp*)UnmanagedObject.ToPointer(); }

    #endregion

    #region Properties

    /// <summary>
    /// Gets/sets the reference starting length of the equation.
    /// </summary>

    public unsafe double RefStartingLength {
      get {
        double ret = StationEquationCollectionImp.tdk((AcCivilStationEquations*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
      set {
        if (!StationEquationCollectionImp.tdj((AcCivilStationEquations*)GetImpObj(), value)) throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets/sets the reference raw starting station of the equation.
    /// </summary>

    public unsafe double RefRawStartingStation {
      get {
        double ret = StationEquationCollectionImp.tdi((AcCivilStationEquations*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
      set {
        if (!StationEquationCollectionImp.tdh((AcCivilStationEquations*)GetImpObj(), value)) throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets the station for starting raw stations exceding.
    /// </summary>

    public unsafe double StartingStation {
      get {
        double ret = StationEquationCollectionImp.tdg((AcCivilStationEquations*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
    }

    /// <summary>
    /// Gets the number of station equations defined.
    /// </summary>

    public unsafe ulong Count {
      get {
        // Count is an unsigned 64-bit value, so Count - 1 on an empty collection wraps to
        // ulong.MaxValue.
        ulong ret = StationEquationCollectionImp.tdf((AcCivilStationEquations*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Calculates the station back value.
    /// </summary>

    /// <param name="index">System.UInt64 <br></br>Index of the equation from the start of equations.</param>
    /// <returns>Returns System.Double <br></br>The value of the station back or zero if error occurred.</returns>

    public unsafe double GetStationBack(ulong index) {
      // Per the doc comment, an invalid index yields zero rather than an exception, so zero cannot
      // be told apart from a real station back of zero.
      double ret = StationEquationCollectionImp.tdd((AcCivilStationEquations*)GetImpObj(), index);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Calculates the station for a raw station.
    /// </summary>

    /// <param name="rawStation">System.Double <br></br>The raw station to calculate at.</param>
    /// <returns>Returns System.Double <br></br>The calculated station.</returns>

    public unsafe double GetStationAt(double rawStation) {
      double ret = StationEquationCollectionImp.tdc((AcCivilStationEquations*)GetImpObj(), rawStation);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Gets the raw station at a station offset.
    /// </summary>

    /// <param name="length">System.Double <br></br>The station offset.</param>
    /// <returns>Returns System.Double <br></br>The raw station at the station offset.</returns>

    public unsafe double GetRawStationAtLength(double length) {
      double ret = StationEquationCollectionImp.tda((AcCivilStationEquations*)GetImpObj(), length);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Gets the station offset at a raw station.
    /// </summary>

    /// <param name="rawStation">System.Double <br></br>The raw station.</param>
    /// <returns>Returns System.Double <br></br>The calculated station offset.</returns>

    public unsafe double GetLengthAtRawStation(double rawStation) {
      double ret = StationEquationCollectionImp.tcz((AcCivilStationEquations*)GetImpObj(), rawStation);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Adds a station equations object to the collection.
    /// </summary>

    /// <param name="equation">Seltevel.Civil.StationEquation <br></br>The station equations object to add.</param>
    /// <returns>Returns System.UInt64 <br></br>The index of the new station equation.</returns>

    public unsafe ulong AddEquation(StationEquation equation) {
      // Throws NullReferenceException, not ArgumentNullException, if equation is null, since it is
      // dereferenced before any check.
      if (!StationEquationCollectionImp.tcy((AcCivilStationEquations*)GetImpObj(), (AcCivilStationEquation*)equation.GetImpObj())) throw new InvalidOperationException();
      // The index is derived from the count after adding, so it assumes the new equation is
      // appended last; e.g. a count of 3 after adding gives index 2.
      ulong ret = StationEquationCollectionImp.tdf((AcCivilStationEquations*)GetImpObj()) - 1;
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// Clears all equations in the collection.
    /// </summary>

    public unsafe void ClearEquations() {
      // Failure of the native clear throws, so the collection may be left unchanged.
      if (!StationEquationCollectionImp.tcw((AcCivilStationEquations*)GetImpObj())) throw new InvalidOperationException();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Updates the equations
    /// </summary>

    public unsafe void Update() {
      // Call after changing equations so derived stations are recomputed; failure throws
      // InvalidOperationException.
      if (!StationEquationCollectionImp.tcv((AcCivilStationEquations*)GetImpObj())) throw new InvalidOperationException();
      GC.KeepAlive(this);
    }

    #endregion
  }
}
