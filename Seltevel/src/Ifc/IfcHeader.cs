/*
 * Wraps a native IFC header object and exposes ten text fields as IfcString properties;
 * ImplementationLevel is read-only and the other nine can also be set. Every member reaches the
 * native object through GetImpObj. Each getter allocates a native String-sized buffer, has the
 * matching native getter fill it, and hands the filled buffer to a new IfcString. Each setter
 * passes the caller's native string pointer straight to the native setter without copying it on
 * the managed side. When the wrapper is disposed, DeleteUnmanagedObject runs the native destructor
 * and then frees the memory.
 */
using System;

using Teigha.Runtime;


namespace Seltevel.Ifc
{
    //---------------------------------------------------------------------------
    public sealed class IfcHeader : DisposableWrapper
    {
        //---------------------------------------------------------------------------
        protected override unsafe void DeleteUnmanagedObject()
        {
            // Casts the wrapped handle back to the native Header type; a zero handle becomes a
            // null pointer, which the next check uses to skip teardown.
            Ice.IfcApi.Header* pThis = (Ice.IfcApi.Header*)this.UnmanagedObject.ToPointer();

            // Skips teardown when the wrapper holds a zero handle, so neither native routine is
            // given a null header.
            if (pThis != null)
            {
                // The destructor must run on the still-allocated block before Header_free releases
                // its memory; in the reverse order the destructor would run on freed memory.
                pinvoke.Header_Destruct(pThis);
                pinvoke.Header_free(pThis);
            }
            // Keeps this wrapper reachable until both native calls have returned, so the garbage
            // collector cannot finalize it part-way through teardown.
            GC.KeepAlive(this);
        }

        //---------------------------------------------------------------------------
        internal unsafe Ice.IfcApi.Header* GetImpObj()
        {
            // Reads UnmanagedObject on every call instead of caching it, so each getter and setter
            // uses whatever handle the base wrapper currently holds.
            IntPtr ptr = this.UnmanagedObject;
            return((Ice.IfcApi.Header*) ptr.ToPointer());
        }
        //---------------------------------------------------------------------------
        // Properties

        //---------------------------------------------------------------------------
        public unsafe IfcString ImplementationLevel
        {
            get
            {
                // Allocates an uninitialised block exactly the size of the native String struct
                // for the native getter to construct into; pRet is null if the allocation fails.
                Ice.IfcApi.String* pRet = (Ice.IfcApi.String*) pinvoke._new_ncu64((ulong)sizeof(Ice.IfcApi.String));
                // Starts as null so that, if the native call throws, the finally block still sees
                // null and frees the buffer instead of leaking it.
                Ice.IfcApi.String* retStr = null;
                try
                {
                    // The native getter takes the header and the destination buffer and returns
                    // the pointer it filled; when the allocation failed, the call is skipped and
                    // retStr stays null.
                    retStr = (pRet != null) ?
                        pinvoke.Header_get_ImplementationLevel(this.GetImpObj(),pRet) : null;
                }
                finally
                {
                    // Frees the buffer only when no string was produced; on success the buffer
                    // must survive because the returned wrapper takes it over.
                    if (retStr == null)
                    {
                        // The size passed here must match the size used for the allocation above,
                        // since the pair allocates and releases by byte count.
                        pinvoke._delete_nc14u64(pRet,(ulong)sizeof(Ice.IfcApi.String));
                    }
                }
                // On the failure path retStr is null, so retVal is IntPtr.Zero and a wrapper
                // around a zero pointer is returned rather than an exception being thrown here.
                IntPtr retVal = new IntPtr(retStr);
                // Prevents this header from being finalized while the native getter was still
                // reading from it.
                GC.KeepAlive(this);
                // Passes true as the autoDelete flag, the same flag the other factories in this
                // code take, so the wrapper is asked to destroy the native string when it is
                // disposed.
                return IfcString.CreateIfcString(retVal, true);
            }

        }
        //---------------------------------------------------------------------------
        public unsafe IfcString FileDescription
        {
            get
            {
                // Follows the same allocate, fill and hand-off sequence as ImplementationLevel;
                // only the native getter that is called differs.
                Ice.IfcApi.String* pRet = (Ice.IfcApi.String*) pinvoke._new_ncu64((ulong)sizeof(Ice.IfcApi.String));
                Ice.IfcApi.String* retStr = null;
                try
                {
                    retStr = (pRet != null) ?
                        pinvoke.Header_get_FileDescription(this.GetImpObj(),pRet) : null;
                }
                finally
                {
                    if (retStr == null)
                    {
                        pinvoke._delete_nc14u64(pRet,(ulong)sizeof(Ice.IfcApi.String));
                    }
                }
                IntPtr retVal = new IntPtr(retStr);
                GC.KeepAlive(this);
                return IfcString.CreateIfcString(retVal, true);
            }

            set
            {
                // No buffer is allocated on the set path; both native pointers are taken and
                // handed to the native setter as they are.
                Ice.IfcApi.Header* pThis = this.GetImpObj();
                // A null value throws NullReferenceException here, before the native setter is
                // reached, so the header stays unchanged.
                Ice.IfcApi.String* impVal1 = value.GetImpObj();
                pinvoke.Header_set_FileDescription(pThis,impVal1);
                // Keeps the header wrapper alive across the native setter call; only this object
                // is kept alive explicitly, not the value passed in.
                GC.KeepAlive(this);
            }
        }
        //---------------------------------------------------------------------------
        public unsafe IfcString FileName
        {
            get
            {
                // Reads the file name the same way: a buffer of String size, filled natively, then
                // owned by the returned IfcString.
                Ice.IfcApi.String* pRet = (Ice.IfcApi.String*) pinvoke._new_ncu64((ulong)sizeof(Ice.IfcApi.String));
                Ice.IfcApi.String* retStr = null;
                try
                {
                    retStr = (pRet != null) ?
                        pinvoke.Header_get_FileName(this.GetImpObj(),pRet) : null;
                }
                finally
                {
                    if (retStr == null)
                    {
                        pinvoke._delete_nc14u64(pRet,(ulong)sizeof(Ice.IfcApi.String));
                    }
                }
                IntPtr retVal = new IntPtr(retStr);
                GC.KeepAlive(this);
                return IfcString.CreateIfcString(retVal, true);
            }

            set
            {
                Ice.IfcApi.Header* pThis = this.GetImpObj();
                Ice.IfcApi.String* impVal1 = value.GetImpObj();
                // Passes the caller's string pointer straight through; this wrapper does not check
                // the name for content or length.
                pinvoke.Header_set_FileName(pThis,impVal1);
                GC.KeepAlive(this);
            }
        }
        //---------------------------------------------------------------------------
        public unsafe IfcString FileSchema
        {
            get
            {
                // The schema is returned as text, not as the IfcSchemaId enumeration that
                // IfcModel.SchemaId reports.
                Ice.IfcApi.String* pRet = (Ice.IfcApi.String*) pinvoke._new_ncu64((ulong)sizeof(Ice.IfcApi.String));
                Ice.IfcApi.String* retStr = null;
                try
                {
                    retStr = (pRet != null) ?
                        pinvoke.Header_get_FileSchema(this.GetImpObj(),pRet) : null;
                }
                finally
                {
                    if (retStr == null)
                    {
                        pinvoke._delete_nc14u64(pRet,(ulong)sizeof(Ice.IfcApi.String));
                    }
                }
                IntPtr retVal = new IntPtr(retStr);
                GC.KeepAlive(this);
                return IfcString.CreateIfcString(retVal, true);
            }

            set
            {
                Ice.IfcApi.Header* pThis = this.GetImpObj();
                Ice.IfcApi.String* impVal1 = value.GetImpObj();
                // Setting this text only writes the header field; nothing in this method changes
                // the model's schema type.
                pinvoke.Header_set_FileSchema(pThis,impVal1);
                GC.KeepAlive(this);
            }
        }
        //---------------------------------------------------------------------------
        public unsafe IfcString TimeStamp
        {
            get
            {
                // The timestamp comes back as an IfcString and is not parsed into a date or time.
                Ice.IfcApi.String* pRet = (Ice.IfcApi.String*) pinvoke._new_ncu64((ulong)sizeof(Ice.IfcApi.String));
                Ice.IfcApi.String* retStr = null;
                try
                {
                    retStr = (pRet != null) ?
                        pinvoke.Header_get_TimeStamp(this.GetImpObj(),pRet) : null;
                }
                finally
                {
                    if (retStr == null)
                    {
                        pinvoke._delete_nc14u64(pRet,(ulong)sizeof(Ice.IfcApi.String));
                    }
                }
                IntPtr retVal = new IntPtr(retStr);
                GC.KeepAlive(this);
                return IfcString.CreateIfcString(retVal, true);
            }

            set
            {
                Ice.IfcApi.Header* pThis = this.GetImpObj();
                Ice.IfcApi.String* impVal1 = value.GetImpObj();
                // The timestamp is written as text, and nothing here checks its format before the
                // native setter runs.
                pinvoke.Header_set_TimeStamp(pThis,impVal1);
                GC.KeepAlive(this);
            }
        }
        //---------------------------------------------------------------------------
        public unsafe IfcString Author
        {
            get
            {
                Ice.IfcApi.String* pRet = (Ice.IfcApi.String*) pinvoke._new_ncu64((ulong)sizeof(Ice.IfcApi.String));
                Ice.IfcApi.String* retStr = null;
                try
                {
                    // As in every getter, retStr is non-null only when both the allocation and the
                    // native call succeeded.
                    retStr = (pRet != null) ?
                        pinvoke.Header_get_Author(this.GetImpObj(),pRet) : null;
                }
                finally
                {
                    if (retStr == null)
                    {
                        pinvoke._delete_nc14u64(pRet,(ulong)sizeof(Ice.IfcApi.String));
                    }
                }
                IntPtr retVal = new IntPtr(retStr);
                GC.KeepAlive(this);
                return IfcString.CreateIfcString(retVal, true);
            }

            set
            {
                Ice.IfcApi.Header* pThis = this.GetImpObj();
                Ice.IfcApi.String* impVal1 = value.GetImpObj();
                // Same pass-through write as the other setters; the header receives the author
                // text carried by the given IfcString.
                pinvoke.Header_set_Author(pThis,impVal1);
                GC.KeepAlive(this);
            }
        }
        //---------------------------------------------------------------------------
        public unsafe IfcString Organization
        {
            get
            {
                Ice.IfcApi.String* pRet = (Ice.IfcApi.String*) pinvoke._new_ncu64((ulong)sizeof(Ice.IfcApi.String));
                Ice.IfcApi.String* retStr = null;
                try
                {
                    retStr = (pRet != null) ?
                        pinvoke.Header_get_Organization(this.GetImpObj(),pRet) : null;
                }
                finally
                {
                    if (retStr == null)
                    {
                        pinvoke._delete_nc14u64(pRet,(ulong)sizeof(Ice.IfcApi.String));
                    }
                }
                IntPtr retVal = new IntPtr(retStr);
                GC.KeepAlive(this);
                return IfcString.CreateIfcString(retVal, true);
            }

            set
            {
                Ice.IfcApi.Header* pThis = this.GetImpObj();
                Ice.IfcApi.String* impVal1 = value.GetImpObj();
                // Same pass-through write, aimed at the organization field.
                pinvoke.Header_set_Organization(pThis,impVal1);
                GC.KeepAlive(this);
            }
        }
        //---------------------------------------------------------------------------
        public unsafe IfcString PreprocessorVersion
        {
            get
            {
                Ice.IfcApi.String* pRet = (Ice.IfcApi.String*) pinvoke._new_ncu64((ulong)sizeof(Ice.IfcApi.String));
                Ice.IfcApi.String* retStr = null;
                try
                {
                    retStr = (pRet != null) ?
                        pinvoke.Header_get_PreprocessorVersion(this.GetImpObj(),pRet) : null;
                }
                finally
                {
                    if (retStr == null)
                    {
                        pinvoke._delete_nc14u64(pRet,(ulong)sizeof(Ice.IfcApi.String));
                    }
                }
                IntPtr retVal = new IntPtr(retStr);
                GC.KeepAlive(this);
                // Each read returns a new IfcString wrapper, so callers should dispose what they
                // read rather than expect one shared instance.
                return IfcString.CreateIfcString(retVal, true);
            }

            set
            {
                Ice.IfcApi.Header* pThis = this.GetImpObj();
                Ice.IfcApi.String* impVal1 = value.GetImpObj();
                pinvoke.Header_set_PreprocessorVersion(pThis,impVal1);
                GC.KeepAlive(this);
            }
        }
        //---------------------------------------------------------------------------
        public unsafe IfcString OriginatingSystem
        {
            get
            {
                Ice.IfcApi.String* pRet = (Ice.IfcApi.String*) pinvoke._new_ncu64((ulong)sizeof(Ice.IfcApi.String));
                Ice.IfcApi.String* retStr = null;
                try
                {
                    retStr = (pRet != null) ?
                        pinvoke.Header_get_OriginatingSystem(this.GetImpObj(),pRet) : null;
                }
                finally
                {
                    if (retStr == null)
                    {
                        pinvoke._delete_nc14u64(pRet,(ulong)sizeof(Ice.IfcApi.String));
                    }
                }
                IntPtr retVal = new IntPtr(retStr);
                GC.KeepAlive(this);
                return IfcString.CreateIfcString(retVal, true);
            }

            set
            {
                Ice.IfcApi.Header* pThis = this.GetImpObj();
                Ice.IfcApi.String* impVal1 = value.GetImpObj();
                // Writes the originating system text through the native setter, following the same
                // order as every other setter.
                pinvoke.Header_set_OriginatingSystem(pThis,impVal1);
                GC.KeepAlive(this);
            }
        }
        //---------------------------------------------------------------------------
        public unsafe IfcString Authorization
        {
            get
            {
                Ice.IfcApi.String* pRet = (Ice.IfcApi.String*) pinvoke._new_ncu64((ulong)sizeof(Ice.IfcApi.String));
                Ice.IfcApi.String* retStr = null;
                try
                {
                    retStr = (pRet != null) ?
                        pinvoke.Header_get_Authorization(this.GetImpObj(),pRet) : null;
                }
                finally
                {
                    if (retStr == null)
                    {
                        pinvoke._delete_nc14u64(pRet,(ulong)sizeof(Ice.IfcApi.String));
                    }
                }
                IntPtr retVal = new IntPtr(retStr);
                GC.KeepAlive(this);
                // The last text getter uses the same allocate, fill and hand-off steps, so a
                // failed allocation again yields a wrapper around a zero pointer.
                return IfcString.CreateIfcString(retVal, true);
            }

            set
            {
                Ice.IfcApi.Header* pThis = this.GetImpObj();
                Ice.IfcApi.String* impVal1 = value.GetImpObj();
                // Writes the authorization text, and like the other setters it keeps only the
                // header itself alive during the call.
                pinvoke.Header_set_Authorization(pThis,impVal1);
                GC.KeepAlive(this);
            }
        }
    }
}
