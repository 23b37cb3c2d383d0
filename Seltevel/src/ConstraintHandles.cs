/// <summary>
/// Opaque 16-byte value types mirroring native constraint and constraint-group handles; each offers
/// a static helper that passes a handle pointer to its native destroy routine.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=16)]
internal struct ConstraintHandle {
  private global::System.Int64 m_storage;
  
  public unsafe static void DestroyHandle (ConstraintHandle * handle) {
    NativeMethods.DestroyConstraintHandle(handle);
  }
}
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=16)]
internal struct ConstraintsGroupHandle {
  private global::System.Int64 m_storage;
  
  public unsafe static void DestroyGroup (ConstraintsGroupHandle * handle) {
    NativeMethods.DestroyConstraintsGroupHandle(handle);
  }
}
