// Stands in for the native CAD host: operator new of the global Module1, for the raw blocks that the
// IFC wrappers allocate and free sized (IfcGuid.Create: 8 bytes): a block of the shared registry, which
// delete frees. The Civil area declares the same operator as @new(ulong); when both areas are built,
// calls take that one (it needs no optional argument), so the two do not clash.
internal static unsafe partial class Module1
{
    internal static void* @new(ulong size, int unused = 0)
    {
        return NativeObjects.New(null, (int)size).ToPointer();
    }
}
