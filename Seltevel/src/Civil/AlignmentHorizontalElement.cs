using System;

using Teigha.Runtime;

namespace Seltevel.Civil {
  /// <summary>
  /// Base of the horizontal alignment elements (PIs and curves); an element is identified in its
  /// alignment by a ulong id.
  /// </summary>
  public abstract class AlignmentHorizontalElement : RXObject {
    #region Constructor & Destructor

    /// <summary>
    /// Internal constructor for <see cref="Seltevel.Civil.AlignmentHorizontalElement"/> objects.
    /// </summary>

    protected internal AlignmentHorizontalElement(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) {
    }

    #endregion
  }
}
