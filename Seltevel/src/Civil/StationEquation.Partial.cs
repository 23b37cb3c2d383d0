using System;

using Teigha.Runtime;

namespace Seltevel.Civil {
  public partial class StationEquation {
    #region Constructors & destructor

    /// <summary>
    /// Creates a station equation (increasing, at raw station 0, station forward 0).
    /// </summary>

    public unsafe StationEquation() : base(new IntPtr(StationEquationImp.New()), true) {
    }

    #endregion
  }

  public partial class StationEquationCollection {
    #region Constructors & destructor

    /// <summary>
    /// Creates an empty collection of station equations.
    /// </summary>

    public unsafe StationEquationCollection() : base(new IntPtr(StationEquationCollectionImp.New()), true) {
    }

    #endregion
  }
}
