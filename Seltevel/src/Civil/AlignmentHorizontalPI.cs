/*
 * Wraps a native horizontal alignment PI element and adds only pointer access.
 * AlignmentHorizontal.GetCurveAtPI passes this pointer to native code to find the curve at the PI.
 */
using System;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.DatabaseServices;

namespace Seltevel.Civil {
  [Wrapper("CivilDbHAlignmentPI")]
  public class AlignmentHorizontalPI : AlignmentHorizontalElement {
    #region Constructor & Destructor

    /// <summary>
    /// Converts the unmanaged pointer to the PI implementation type through rsl.
    /// </summary>
    internal unsafe CivilAlignmentHorizontalPIImp* GetImpObj() { return (CivilAlignmentHorizontalPIImp*)CivilAlignmentHorizontalPIImp.rsl((OdRxObject*)UnmanagedObject.ToPointer(), true); }

    /// <summary>
    /// Internal constructor for <see cref="Seltevel.Civil.AlignmentHorizontalPI"/> objects.
    /// </summary>

    protected internal AlignmentHorizontalPI(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {
    }

    #endregion
  }
}
