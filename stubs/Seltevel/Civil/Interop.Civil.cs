// Stands in for the native CAD host: the interop entry points that the civil wrappers call by their
// namespaced native names. They live under Seltevel.Civil so that a global namespace of this name
// does not shadow Teigha.Runtime.Interop and Seltevel.Runtime.Interop elsewhere. In the stand-in a
// civil object and its implementation are one native block.
using System;

namespace Seltevel.Civil.Interop.Teigha.Runtime
{
    internal static class OdRxObject
    {
        /// <summary>The implementation object of a native civil object: the object itself, or zero if unknown.</summary>
        internal static IntPtr getImpObj(IntPtr unmanagedObject)
        {
            return global::Teigha.Stub.NativeObjects.Exists(unmanagedObject) ? unmanagedObject : IntPtr.Zero;
        }
    }
}

namespace Seltevel.Civil.Interop.CyvivikCiv
{
    internal static class CivilImpWrapper
    {
        internal static class __Internal
        {
            /// <summary>
            /// The native wrapper of an implementation object: the object, with one more reference
            /// for the wrapper that the caller makes.
            /// </summary>
            internal static long wrapper(IntPtr imp, bool autoDelete)
            {
                if (!global::Teigha.Stub.NativeObjects.Exists(imp))
                    return 0;
                global::Teigha.Stub.NativeObjects.AddRef(imp);
                return imp.ToInt64();
            }
        }
    }
}
