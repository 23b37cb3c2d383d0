#region Namespaces

using Seltevel.ApplicationServices; // contains pinvokes

using Seltevel.Runtime;
using Teigha.Runtime;
using Teigha.DatabaseServices;

#endregion

// NOTE: Better to have a fixed namespace for all wrapper code rather
// than trying to mirror native namespaces.

namespace Seltevel.ApplicationServices
{
    internal sealed unsafe class ManagedCommandClass : Teigha.Runtime.DisposableWrapper
    {

        /// <summary>
        /// Submit with caution. Violating memory boundaries may result in a crash.
        /// </summary>
        private NativeCommandClass* GetImpObj()
        {
            // The pointer is reinterpreted as is, with no check that it points to this native
            // type.
            return (NativeCommandClass*)(UnmanagedObject.ToPointer());
        }


    }
}
