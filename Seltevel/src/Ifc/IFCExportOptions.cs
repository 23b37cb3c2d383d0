namespace Seltevel.Ifc {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  ///This class describes all common export options.
  ///</summary>
  public class IFCExportOptions : Teigha.Runtime.DisposableWrapper {
    /// <summary>
    ///Property: The pointer to a unmanaged CyvivikIfcExportOptions object.
    ///</summary>
    internal virtual unsafe BimApi.CyvivikIfcExportOptions* GetImpObj() {
      // Virtual and unchecked; the result is null when the wrapper is detached.
      return (BimApi.CyvivikIfcExportOptions*)(this.UnmanagedObject).ToPointer();
    }

    /// <summary>
    /// With autoDelete set, the wrapper becomes the owner of the native options and deletes them
    /// when it is disposed.
    /// </summary>
    private protected IFCExportOptions(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete) {
    }
  }
}
