using System;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.DatabaseServices;

namespace Seltevel.Civil {
  /// <summary>
  /// Abstract base for the line, arc and spiral elements; the station and length getters below read
  /// straight from the native element.
  /// </summary>
  [Wrapper("CivilDbHAlignmentCurve")]
  public abstract class AlignmentHorizontalCurve : AlignmentHorizontalElement {
    #region Constructor & Destructor

    /// <summary>
    /// Hides the base GetImpObj so the station and length calls get the curve-specific native
    /// pointer type.
    /// </summary>
    internal unsafe CivilAlignmentHorizontalCurveImp* GetImpObj() { return (CivilAlignmentHorizontalCurveImp*)CivilAlignmentHorizontalCurveImp.rsl((OdRxObject*)UnmanagedObject.ToPointer(), true); }

    /// <summary>
    /// Internal constructor for <see cref="Seltevel.Civil.AlignmentHorizontalCurve"/> objects.
    /// </summary>

    protected internal AlignmentHorizontalCurve(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {
    }

    #endregion

    #region Methods

    #region Properties

    /// <summary>
    /// Gets the start station of the horizontal curve.
    /// </summary>

    public unsafe double StartStation {
      get {
        // Stations come back as raw numbers from the native element; no station equation is
        // applied here.
        double ret = CivilAlignmentHorizontalCurveImp.swn((AcDbCivilHAlignmentCurve*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
    }

    /// <summary>
    /// Gets the end station of the horizontal curve.
    /// </summary>

    public unsafe double EndStation {
      get {
        double ret = CivilAlignmentHorizontalCurveImp.swm((AcDbCivilHAlignmentCurve*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
    }

    /// <summary>
    /// Gets the length of the horizontal curve.
    /// </summary>

    public unsafe double Length {
      get {
        // Length of this single element, not of the whole alignment; AlignmentHorizontal.Length
        // gives the total.
        double ret = CivilAlignmentHorizontalCurveImp.swl((AcDbCivilHAlignmentCurve*)GetImpObj());
        GC.KeepAlive(this);
        return ret;
      }
    }

    #endregion

    #endregion
  }
}
