/*
 * Opaque 152-byte value type matching a native C++ class layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 152)]
[NativeCppClass]
internal struct AECGeProfile
{
    /// <summary>
    /// The only declared field; the StructLayout Size pads the struct to 152 bytes.
    /// </summary>
    private long data;
}
