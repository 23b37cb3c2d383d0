/*
 * Exposes a native civil curve object as a managed Teigha Curve with its name and description.
 * Each getter gets the native implementation pointer from GetImpObj, copies the returned
 * characters into a managed string and hands it back.
 */
using System;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.DatabaseServices;

namespace Seltevel.Civil {
  [Wrapper("CivilDbCurve")]
  public abstract class AlignmentCurve : Teigha.DatabaseServices.Curve {
    #region Constructor & Destructor

    /// <summary>
    /// Converts the wrapped unmanaged pointer to the curve implementation type through rsl; each
    /// getter calls it again rather than keeping the result.
    /// </summary>
    internal unsafe CivilAlignmentCurveImp* GetImpObj() { return (CivilAlignmentCurveImp*)CivilAlignmentCurveImp.rsl((OdRxObject*)UnmanagedObject.ToPointer(), true); }

    /// <summary>
    /// Internal constructor for <see cref="Seltevel.Civil.AlignmentCurve"/> objects.
    /// </summary>
    protected internal AlignmentCurve(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {
    }

    #endregion

    #region Methods

    #region Properties

    /// <summary>
    /// Gets the name of the horizontal alignment.
    /// </summary>

    public unsafe string Name {
      get {
        string ret = new string(CivilAlignmentCurveImp.ssk((AcDbCivilDbCurve*)GetImpObj()));
        // Callers get null, never an empty string, when the native object has no name.
        if (string.IsNullOrEmpty(ret)) ret = null;
        GC.KeepAlive(this);
        return ret;
      }
    }

    /// <summary>
    /// Gets the description of the horizontal alignment.
    /// </summary>

    public unsafe string Description {
      get {
        string ret = new string(CivilAlignmentCurveImp.ssi((AcDbCivilDbCurve*)GetImpObj()));
        if (string.IsNullOrEmpty(ret)) ret = null;
        // GC.KeepAlive keeps this wrapper reachable until the native read has finished, so it
        // cannot be collected while its pointer is in use.
        GC.KeepAlive(this);
        return ret;
      }
    }

    #endregion

    #endregion
  }
}
