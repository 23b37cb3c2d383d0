using System;
using System.Runtime.InteropServices;

using Teigha.Runtime;


namespace Seltevel.Ifc
{
    //---------------------------------------------------------------------------
    public sealed class IfcLogical : DisposableWrapper
    {
        //---------------------------------------------------------------------------
        protected override unsafe void DeleteUnmanagedObject()
        {
            // The native logical is destroyed first and its memory released second. A null pointer
            // skips both steps.
            Ice.IfcApi.Logical* pThis = (Ice.IfcApi.Logical*)this.UnmanagedObject.ToPointer();

            if (pThis != null)
            {
                // The destructor must run before the memory is released.
                pinvoke.Logical_Destruct(pThis);
                pinvoke.Logical_free(pThis);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Constructor for wrapper that wraps an existing object
        /// </summary>
        /// <param name="unmanagedPointer">Pointer to an existing unmanaged object</param>
        /// <param name="autoDelete">Flag that indicates that the unmanaged object should be deleted on Dispose()</param>
        /// <remarks>
        /// If autoDelete flag is true then after Dispose unmanaged object will be destroyed as well
        /// </remarks>
        /// <seealso cref="DisposableWrapper.DisposableWrapper"/>
        private protected IfcLogical(
            IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        //---------------------------------------------------------------------------
        internal unsafe Ice.IfcApi.Logical* GetImpObj()
        {
            IntPtr ptr = this.UnmanagedObject;
            return((Ice.IfcApi.Logical*) ptr.ToPointer());
        }
        //---------------------------------------------------------------------------
        /// <summary>
        /// Constructor for wrapper that wraps an existing object
        /// </summary>
        /// <param name="unmanagedPointer">Pointer to an existing unmanaged object</param>
        /// <param name="autoDelete">Flag that indicates that the unmanaged object should be deleted on Dispose()</param>
        /// <remarks>
        /// If autoDelete flag is true then after Dispose unmanaged object will be destroyed as well
        /// </remarks>
        internal static IfcLogical CreateIfcLogical(
            IntPtr unmanagedPointer, bool autodelete)
        {
            // When autodelete is true, disposing this wrapper destroys the native logical as well.
            return new IfcLogical(unmanagedPointer, autodelete);
        }
        //---------------------------------------------------------------------------
        // Properties

        //---------------------------------------------------------------------------
        /// <summary>
        /// if logical is known (not both)
        /// </summary>
        public unsafe bool IsKnown
        {
            // The result is marshalled as a single byte, 0 for false and 1 for true.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool retVal = pinvoke.Logical_get_IsKnown(this.GetImpObj());
                GC.KeepAlive(this);
                return retVal;
            }

        }
        //---------------------------------------------------------------------------
        /// <summary>
        /// if logical is unknown(not both)
        /// </summary>
        public unsafe bool IsUnknown
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The native object tracks known and unknown separately, so this value is read
                // directly rather than derived from IsKnown.
                bool retVal = pinvoke.Logical_get_IsUnknown(this.GetImpObj());
                GC.KeepAlive(this);
                return retVal;
            }

        }
        //---------------------------------------------------------------------------
        /// <summary>
        /// if logical has true value
        /// </summary>
        public unsafe bool Value
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // This reads the stored truth value. It is meaningful only when IsKnown is true.
                bool retVal = pinvoke.Logical_get_Value(this.GetImpObj());
                GC.KeepAlive(this);
                return retVal;
            }

        }
    }
}
