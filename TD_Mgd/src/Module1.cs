/*
 * Bridges managed code and the native runtime through static helpers on Module1. Many helpers keep
 * a GCHandle's IntPtr in a 64-bit slot behind a native pointer. An Alloc helper fills the slot
 * with a handle whose target is null, Set helpers replace that target, Get helpers cast it back,
 * and Free helpers release the handle and zero the slot, so calls must follow that order. Other
 * helpers forward release or free calls to qyd and odrxFree, convert dates and colors, size raw
 * arrays, and build 32-byte native wrappers that are freed again if their constructor throws.
 * Module-wide state is read from or written to the static members byr, csl and dwq.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;
using Teigha.GraphicsInterface;

internal partial class Module1 {
    /// <summary>
    /// Passes str to qww and hands back the same pointer so the call can be chained.
    /// </summary>
    internal static unsafe OdString* NormalizeString(OdString* str) {
        qww(str);
        return str;
    }

    internal static unsafe char* GetStringChars(OdString* str) {
        return jer(str);
    }

    /// <summary>
    /// Converts a stored date into a TimeSpan whose day count comes from qxg and whose time of day
    /// is split out of the qxh value.
    /// </summary>
    internal static unsafe TimeSpan OdDbDateToTimeSpan(OdDbDate* input) {
        // The qxh result is treated as milliseconds within the day and narrowed to int before it
        // is split.
        int msecs = (int)qxh((OdTimeStamp*)input);
        int hours = msecs / 3600000;
        // Each part is peeled off by integer division. For msecs = 3723456: hours = 1, minutes =
        // (3723456 - 3600000) / 60000 = 2, seconds = (3723456 - 3720000) / 1000 = 3, and
        // milliseconds = 456.
        return new TimeSpan((int)qxg((OdTimeStamp*)input), hours, (msecs - hours * 3600000) / 60000, (msecs - msecs / 60000 * 60000) / 1000, msecs - msecs / 1000 * 1000);
    }

    /// <summary>
    /// Writes the date and then the time into the same timestamp. Each DateTime part is narrowed to
    /// short, which holds every possible value, since the year never exceeds 9999. qxa receives the
    /// parts in month, day, year order.
    /// </summary>
    internal static unsafe void SystemDateToOdDbDate(DateTime input, OdDbDate* time) {
        qxa((OdTimeStamp*)time, (short)input.Month, (short)input.Day, (short)input.Year);
        qxb((OdTimeStamp*)time, (short)input.Hour, (short)input.Minute, (short)input.Second, (short)input.Millisecond);
    }

    /// <summary>
    /// True when x lies in the closed range from -tol to tol. With a negative tol no x qualifies. A
    /// NaN x fails both comparisons and so counts as zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool OdZero(double x, double tol) {
        return !(x > tol) && !(x < -tol);
    }

    /// <summary>
    /// Atomic increment with sequentially consistent ordering. The call passes through
    /// IncrementCounter and IncrementValue down to jfy, and returns what IncrementValue computes.
    /// </summary>
    internal static unsafe int OdInterlockedIncrement(int* pvtObject) {
        return IncrementCounter(pvtObject, std.memory_order.memory_order_seq_cst);
    }

    /// <summary>
    /// Mirror of OdInterlockedIncrement that ends in DecrementValue and jfz.
    /// </summary>
    internal static unsafe int OdInterlockedDecrement(int* pvtObject) {
        return DecrementCounter(pvtObject, std.memory_order.memory_order_seq_cst);
    }

    /// <summary>
    /// Plain pass-through to odrxFree. The other single-line free helpers in this class have the
    /// same body.
    /// </summary>
    internal static unsafe void FreeRawBuffer(void* p) {
        odrxFree(p);
    }

    internal static unsafe int IncrementCounter(int* ptObject, std.memory_order order) {
        return IncrementValue(ptObject, order);
    }

    internal static unsafe int DecrementCounter(int* ptObject, std.memory_order order) {
        return DecrementValue(ptObject, order);
    }

    internal static unsafe void FreeRawMemory(void* p) {
        odrxFree(p);
    }

    /// <summary>
    /// Returns jfy's result plus one, so the caller sees a value one above what jfy reported.
    /// </summary>
    internal static unsafe int IncrementValue(int* ptObject, std.memory_order order) {
        return jfy(ptObject, order) + 1;
    }

    /// <summary>
    /// Returns jfz's result minus one, the counterpart of IncrementValue.
    /// </summary>
    internal static unsafe int DecrementValue(int* ptObject, std.memory_order order) {
        return jfz(ptObject, order) - 1;
    }

    internal static unsafe int* IdentityPointer(int* source) {
        return source;
    }

    internal static unsafe int ReadInt(int* source) {
        return *source;
    }

    /// <summary>
    /// Casts the reactor to OdRxObject and passes it to qyd. Every Release helper below that calls
    /// qyd uses the same cast-and-forward pattern.
    /// </summary>
    internal static unsafe void ReleaseLinkerReactor(OdRxDLinkerReactor* reactor) {
        qyd((OdRxObject*)reactor);
    }

    /// <summary>
    /// Reads the 64-bit value stored at holder and passes it to jhi reduced by 16. The holder
    /// itself is neither changed nor cleared.
    /// </summary>
    internal static unsafe void ReleaseLinkerHandle(dc* holder) {
        jhi(*(long*)holder - 16L);
    }

    /// <summary>
    /// Reads the GCHandle from the slot and casts its target. A null target gives null, and a
    /// target of another type throws InvalidCastException. A slot already zeroed by
    /// FreeDynamicLinkerHandle makes the handle conversion throw InvalidOperationException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe DynamicLinker GetDynamicLinker(dm* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        return (DynamicLinker)handle.Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle instead of allocating a new one, so
    /// AllocDynamicLinkerHandle must have filled the slot first. Returns the same slot pointer for
    /// chaining.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe dm* SetDynamicLinker(dm* wrapped, DynamicLinker t) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Target = t;
        return wrapped;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot, so the handle no longer keeps the former target alive.
    /// A second call would convert a zero pointer and throw.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeDynamicLinkerHandle(dm* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Free();
        *(long*)wrapped = 0L;
    }

    /// <summary>
    /// Creates a normal handle with no target and stores its pointer in the slot, overwriting any
    /// earlier value without freeing it. SetDynamicLinker supplies the object later.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe dm* AllocDynamicLinkerHandle(dm* wrapped) {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(void**)wrapped = value.ToPointer();
        return wrapped;
    }

    /// <summary>
    /// Same slot protocol as GetDynamicLinker, with the target cast to Teigha.Runtime.Module.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Teigha.Runtime.Module GetModule(dq* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        return (Teigha.Runtime.Module)handle.Target;
    }

    /// <summary>
    /// Points the existing module handle at t. The slot must already hold a handle from
    /// AllocModuleHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe dq* SetModule(dq* wrapped, Teigha.Runtime.Module t) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Target = t;
        return wrapped;
    }

    internal static unsafe void ReleaseRawBlock(void* p) {
        odrxFree(p);
    }

    internal static unsafe void ReleaseRawMemory(void* p) {
        odrxFree(p);
    }

    internal static unsafe void ReleaseRxModule(OdRxModule* module) {
        qyd((OdRxObject*)module);
    }

    /// <summary>
    /// Frees the module handle and writes zero back, so any later Get or Set on this slot throws.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeModuleHandle(dq* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Free();
        *(long*)wrapped = 0L;
    }

    /// <summary>
    /// Starts the module slot's life cycle with a handle whose target is null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe dq* AllocModuleHandle(dq* wrapped) {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(void**)wrapped = value.ToPointer();
        return wrapped;
    }

    /// <summary>
    /// Matching delete for placement new. The storage belongs to the caller, so nothing is freed.
    /// </summary>
    internal static unsafe void @delete(void* p, void* place, ab.__clr_placement_new_t tag) {
    }

    /// <summary>
    /// Moves the image pointer out of the holder and nulls the slot, so the holder no longer refers
    /// to the image and the caller takes responsibility for it.
    /// </summary>
    internal static unsafe OdGiRasterImage* TransferRasterImage(RasterImageSlot* holder) {
        OdGiRasterImage* image = *(OdGiRasterImage**)holder;
        *(OdGiRasterImage**)holder = null;
        return image;
    }

    internal static unsafe void FreeRawAllocation(void* p) {
        odrxFree(p);
    }

    /// <summary>
    /// Casts the descriptor to OdGiRasterImageDesc and forwards it to qzp.
    /// </summary>
    internal static unsafe void ReleaseRasterImageDesc(ef* desc) {
        qzp((OdGiRasterImageDesc*)desc);
    }

    internal static unsafe void @delete(void* p, void* place, ag.__clr_placement_new_t tag) {
    }

    /// <summary>
    /// Always reports false. The factory argument is ignored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFactoryPersistent(ManagedFactoryBase* factory) {
        return false;
    }

    internal static unsafe void ReleaseDynamicMetaObjectPE(OdRxDynamicMetaObjectPE* pe) {
        qyd((OdRxObject*)pe);
    }

    /// <summary>
    /// Same closed-range test as OdZero, including the NaN and negative-tolerance behaviour.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool isZero(double val, double tol) {
        return !(val > tol) && !(val < -tol);
    }

    /// <summary>
    /// Forwards the method to jjv, which receives the color's storage as a raw uint pointer.
    /// </summary>
    internal static unsafe void SetEntityColorMethod(OdCmEntityColor* color, OdCmEntityColor.ColorMethod colorMethod) {
        jjv((uint*)color, colorMethod);
    }

    /// <summary>
    /// Calls jjv with kByColor first, then packs the channels. The mask 0xFF0000FF keeps the top
    /// and low bytes, red lands in bits 16 to 23 and green in bits 8 to 15, then the low byte is
    /// cleared and replaced by blue. Example: red 0x12, green 0x34 and blue 0x56 give low three
    /// bytes 0x123456, with the top byte left as jjv wrote it.
    /// </summary>
    internal static unsafe void SetEntityColorRgb(uint* pRGBM, byte red, byte green, byte blue) {
        jjv(pRGBM, OdCmEntityColor.ColorMethod.kByColor);
        *(int*)pRGBM = ((red << 8 | green) << 8 | *(int*)pRGBM & -16776961) & -256 | blue;
    }

    /// <summary>
    /// Passes the matrix to spg and returns the same pointer for chaining.
    /// </summary>
    internal static unsafe OdGeMatrix3d* NormalizeMatrix(OdGeMatrix3d* matrix) {
        spg(matrix);
        return matrix;
    }

    internal static unsafe void FreeNativeBlock(void* p) {
        odrxFree(p);
    }

    internal static unsafe void FreeNativeMemory(void* p) {
        odrxFree(p);
    }

    internal static unsafe void ReleaseMaterialTexture(OdGiMaterialTexture* texture) {
        qyd((OdRxObject*)texture);
    }

    internal static unsafe void* DestroyObject(eb* obj, uint flags) {
        kui(obj);
        if ((flags & 1u) != 0u) {
            @delete(obj, 8uL);
        }
        return obj;
    }

    /// <summary>
    /// Null is ignored, and any other pointer goes to odrxFree.
    /// </summary>
    internal static unsafe void @delete(void* p) {
        if (p != null) {
            odrxFree(p);
        }
    }

    internal static unsafe void ReleaseIfNotNull(void* p) {
        if (p != null) {
            odrxFree(p);
        }
    }

    /// <summary>
    /// The size argument fits the sized-delete form but is not used, so freeing works as in the
    /// unsized overload.
    /// </summary>
    internal static unsafe void @delete(void* p, ulong size) {
        if (p != null) {
            odrxFree(p);
        }
    }

    internal static unsafe void ReleaseIfNotNullSized(void* p, ulong size) {
        if (p != null) {
            odrxFree(p);
        }
    }

    /// <summary>
    /// Builds the module object only while byr is null, from the value read through hModule, and
    /// clears *hModule. Once byr is set, later calls return the cached object and leave hModule
    /// untouched.
    /// </summary>
    internal static unsafe OdRxModule* odrxCreateModuleObject(HINSTANCE__** hModule) {
        if (byr == null) {
            byr = (OdRxModule*)krq(*(long*)hModule);
            *hModule = null;
        }
        return byr;
    }

    /// <summary>
    /// Writes the fixed values 26, 9, 0 and 0 into the four outputs. Each pointer must be non-null.
    /// </summary>
    internal static unsafe void odrxGetAPIVersion(int* nMajorVersion, int* nMinorVersion, int* nMajorBuildVersion, int* nMinorBuildVersion) {
        *nMajorVersion = 26;
        *nMinorVersion = 9;
        *nMajorBuildVersion = 0;
        *nMinorBuildVersion = 0;
    }

    /// <summary>
    /// Only clears the cached pointer and makes no release call. The next odrxCreateModuleObject
    /// call builds a new object.
    /// </summary>
    internal static unsafe void deleteModuleObject() {
        byr = null;
    }

    /// <summary>
    /// Returns the shared class pointer csl. GetDynamicMetaObjectClass returns the same value
    /// whatever pe is.
    /// </summary>
    internal static unsafe OdRxClass* GetDefaultRxClass() {
        return csl;
    }

    internal static unsafe OdRxClass* GetDynamicMetaObjectClass(OdRxDynamicMetaObjectPE* pe) {
        return csl;
    }

    /// <summary>
    /// Delegates the protocol lookup for pe to lhz and returns its result unchanged.
    /// </summary>
    internal static unsafe OdRxObject* GetProtocolObject(OdRxDynamicMetaObjectPE* pe, OdRxClass* protocolClass) {
        return lhz(pe, protocolClass);
    }

    /// <summary>
    /// Tears down in a fixed order: jjp on the module first, then the six parameterless calls in
    /// the order listed.
    /// </summary>
    internal static unsafe void UninitializeModule(OdMgModule* module) {
        jjp((ManagedModuleBase*)module);
        olg();
        psi();
        psd();
        pso();
        lko();
        jox();
    }

    /// <summary>
    /// Like ReleaseLinkerHandle, passes the stored 64-bit value minus 16, here to lco.
    /// </summary>
    internal static unsafe void ReleaseWrappedObject(WrappedObjectHolder* holder) {
        lco(*(long*)holder - 16L);
    }

    /// <summary>
    /// Hands the list and the factory pointer to lic.
    /// </summary>
    internal static unsafe void AssignFactoryPointer(std.xr* list, ManagedFactoryBase** value) {
        lic(list, value);
    }

    /// <summary>
    /// The xs construct and destruct hooks are both empty.
    /// </summary>
    internal static unsafe void NoOpConstruct(xs* obj) {
    }

    internal static unsafe void NoOpDestruct(xs* obj) {
    }

    internal static unsafe void FreeUnmanagedBlock(void* p) {
        odrxFree(p);
    }

    /// <summary>
    /// Each Dispose helper in this run passes its container to one matching call. None of them
    /// frees the container pointer itself.
    /// </summary>
    internal static unsafe void DisposeSequence(Sequence* sequence) {
        lgf(sequence);
    }

    internal static unsafe void DisposeCollection(hd* collection) {
        lgg(collection);
    }

    internal static unsafe void DisposeTable(hb* table) {
        lgh(table);
    }

    internal static unsafe void DisposeCurveSet(CurveSet* curves) {
        lgk(curves);
    }

    internal static unsafe void DisposeSurfaceSet(SurfaceSet* surfaces) {
        lgl(surfaces);
    }

    internal static unsafe void DisposeRegionList(fv* regions) {
        lgm(regions);
    }

    internal static unsafe void DisposeShapeList(ShapeList* shapes) {
        lgn(shapes);
    }

    /// <summary>
    /// Frees the Type handle and zeroes the slot. The slot must not be read through GetSystemType
    /// afterwards.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeTypeHandle(jz* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Free();
        *(long*)wrapped = 0L;
    }

    /// <summary>
    /// Frees the DisposableWrapper handle and zeroes the slot, as with the other Free helpers.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeDisposableHandle(ka* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Free();
        *(long*)wrapped = 0L;
    }

    internal static unsafe void DisposeFactoryList(std.xr* list) {
        lhg(list);
    }

    internal static unsafe void* DeletePlane(OdGePlane* plane, uint flags) {
        sbc((OdGeEntity3d*)plane);
        if ((flags & 1) != 0) {
            if ((flags & 4) != 0) {
                @delete(plane, 8uL);
            }
            else {
                odrxFree(plane);
            }
        }
        return plane;
    }

    /// <summary>
    /// Same flag handling as DeletePlane, applied to a line.
    /// </summary>
    internal static unsafe void* DeleteLine3d(OdGeLine3d* line, uint flags) {
        sbc((OdGeEntity3d*)line);
        if ((flags & 1) != 0) {
            if ((flags & 4) != 0) {
                @delete(line, 8uL);
            }
            else {
                odrxFree(line);
            }
        }
        return line;
    }

    /// <summary>
    /// Same flag handling as DeletePlane, applied to a surface.
    /// </summary>
    internal static unsafe void* DeleteSurface(OdGeSurface* surface, uint flags) {
        sbc((OdGeEntity3d*)surface);
        if ((flags & 1) != 0) {
            if ((flags & 4) != 0) {
                @delete(surface, 8uL);
            }
            else {
                odrxFree(surface);
            }
        }
        return surface;
    }

    /// <summary>
    /// Runs only the sbc step of DeletePlane; the memory is not freed.
    /// </summary>
    internal static unsafe void ReleasePlaneEntity(OdGePlane* plane) {
        sbc((OdGeEntity3d*)plane);
    }

    /// <summary>
    /// Passes the holder's stored 64-bit value minus 16 to lhj, following the ReleaseLinkerHandle
    /// pattern.
    /// </summary>
    internal static unsafe void ReleaseLineBuffer(LineBufferHolder* holder) {
        lhj(*(long*)holder - 16L);
    }

    internal static unsafe NativeObjectBase* CreateSurfaceWrapper(OdGeSurface* pT, [MarshalAs(UnmanagedType.U1)] bool bOwner) {
        SurfaceWrapper* mem = (SurfaceWrapper*)@new(32uL);
        bool constructed = false;
        SurfaceWrapper* ptr;
        try {
            if (mem != null) {
                ptr = lir(mem, pT, bOwner);
            }
            else {
                ptr = null;
            }
            constructed = true;
        }
        finally {
            if (!constructed) {
                @delete(mem, 32uL);
            }
        }
        return (NativeObjectBase*)ptr;
    }

    /// <summary>
    /// Same allocate, construct or free pattern as CreateSurfaceWrapper, but the result is returned
    /// as an nint. The Create helpers that follow differ only in their constructor call and pointer
    /// type.
    /// </summary>
    internal static unsafe nint CreateLine3dWrapper(OdGeLine3d* pT, [MarshalAs(UnmanagedType.U1)] bool bOwner) {
        Line3dWrapper* mem = (Line3dWrapper*)@new(32uL);
        bool constructed = false;
        Line3dWrapper* ptr;
        try {
            if (mem != null) {
                ptr = liq(mem, pT, bOwner);
            }
            else {
                ptr = null;
            }
            constructed = true;
        }
        finally {
            if (!constructed) {
                @delete(mem, 32uL);
            }
        }
        return (nint)ptr;
    }

    internal static unsafe nint CreateLineSeg3dWrapper(OdGeLineSeg3d* pT, [MarshalAs(UnmanagedType.U1)] bool bOwner) {
        LineSeg3dWrapper* mem = (LineSeg3dWrapper*)@new(32uL);
        bool constructed = false;
        LineSeg3dWrapper* ptr;
        try {
            if (mem != null) {
                ptr = lip(mem, pT, bOwner);
            }
            else {
                ptr = null;
            }
            constructed = true;
        }
        finally {
            if (!constructed) {
                @delete(mem, 32uL);
            }
        }
        return (nint)ptr;
    }

    internal static unsafe nint CreatePlaneWrapper(OdGePlane* pT, [MarshalAs(UnmanagedType.U1)] bool bOwner) {
        PlaneWrapper* mem = (PlaneWrapper*)@new(32uL);
        bool constructed = false;
        PlaneWrapper* ptr;
        try {
            if (mem != null) {
                ptr = lio(mem, pT, bOwner);
            }
            else {
                ptr = null;
            }
            constructed = true;
        }
        finally {
            if (!constructed) {
                @delete(mem, 32uL);
            }
        }
        return (nint)ptr;
    }

    internal static unsafe nint CreateCircArc2dWrapper(OdGeCircArc2d* pT, [MarshalAs(UnmanagedType.U1)] bool bOwner) {
        hc* mem = (hc*)@new(32uL);
        bool constructed = false;
        hc* ptr;
        try {
            if (mem != null) {
                ptr = lil(mem, pT, bOwner);
            }
            else {
                ptr = null;
            }
            constructed = true;
        }
        finally {
            if (!constructed) {
                @delete(mem, 32uL);
            }
        }
        return (nint)ptr;
    }

    internal static unsafe nint CreateCircArc3dWrapper(OdGeCircArc3d* pT, [MarshalAs(UnmanagedType.U1)] bool bOwner) {
        he* mem = (he*)@new(32uL);
        bool constructed = false;
        he* ptr;
        try {
            if (mem != null) {
                ptr = lik(mem, pT, bOwner);
            }
            else {
                ptr = null;
            }
            constructed = true;
        }
        finally {
            if (!constructed) {
                @delete(mem, 32uL);
            }
        }
        return (nint)ptr;
    }

    internal static unsafe nint CreateLineSeg2dWrapper(OdGeLineSeg2d* pT, [MarshalAs(UnmanagedType.U1)] bool bOwner) {
        LineSeg2dWrapper* mem = (LineSeg2dWrapper*)@new(32uL);
        bool constructed = false;
        LineSeg2dWrapper* ptr;
        try {
            if (mem != null) {
                ptr = lij(mem, pT, bOwner);
            }
            else {
                ptr = null;
            }
            constructed = true;
        }
        finally {
            if (!constructed) {
                @delete(mem, 32uL);
            }
        }
        return (nint)ptr;
    }

    internal static unsafe void FreeUnmanagedMemory(void* p) {
        odrxFree(p);
    }

    internal static unsafe void FreeUnmanagedBuffer(void* p) {
        odrxFree(p);
    }

    internal static unsafe void FreeUnmanagedChunk(void* p) {
        odrxFree(p);
    }

    internal static unsafe void ReleaseRasterObject(rq* obj) {
        qyd((OdRxObject*)obj);
    }

    internal static unsafe void ReleaseMaterialColorNet(OdGiMaterialColorNet* color) {
        qyd((OdRxObject*)color);
    }

    internal static unsafe void ReleaseMaterialProperty(rp* property) {
        qyd((OdRxObject*)property);
    }

    /// <summary>
    /// Unlike the other material releases, this one goes through joo typed as OdGiMaterialMapNet
    /// rather than through qyd.
    /// </summary>
    internal static unsafe void ReleaseMaterialMapNet(rn* map) {
        joo((OdGiMaterialMapNet*)map);
    }

    /// <summary>
    /// Returns 2^61 - 1, the largest count whose size at 8 bytes per element still fits in 64 bits.
    /// The Allocate helpers reject counts above that same limit.
    /// </summary>
    internal static unsafe ulong GetMaxAllocationCount(std.xq* allocator) {
        return 2305843009213693951L;
    }

    internal static unsafe ulong GetMaxElementCount(std.xr* list) {
        return 2305843009213693951L;
    }

    internal static unsafe aw* AllocateArray(std.xt* allocator, ulong _Count) {
        if (_Count > 0x1FFFFFFFFFFFFFFFL)
        {
            jje();
        }
        ulong Size = _Count * 8uL;
        void* result;
        if (Size == 0) {
            result = null;
        }
        else if (Size >= 4096) {
            result = lkd(Size);
        }
        else {
            result = @new(Size);
        }
        return (aw*)result;
    }

    /// <summary>
    /// Same limit check and size split as AllocateArray, typed for arrays of ManagedFactoryBase
    /// pointers.
    /// </summary>
    internal static unsafe ManagedFactoryBase** AllocateFactoryArray(std.xv* allocator, ulong _Count) {
        if (_Count > 0x1FFFFFFFFFFFFFFFL)
        {
            jje();
        }
        ulong Size = _Count * 8uL;
        void* result;
        if (Size == 0) {
            result = null;
        }
        else if (Size >= 4096) {
            result = lkd(Size);
        }
        else {
            result = @new(Size);
        }
        return (ManagedFactoryBase**)result;
    }

    /// <summary>
    /// Returns the shared factory class pointer dwq. GetFactoryClass ignores its argument and
    /// returns the same pointer.
    /// </summary>
    internal static unsafe OdRxClass* GetFactoryRxClass() {
        return dwq;
    }

    internal static unsafe OdRxClass* GetFactoryClass(ManagedFactoryBase* factory) {
        return dwq;
    }

    /// <summary>
    /// Delegates the factory's protocol lookup to lkq.
    /// </summary>
    internal static unsafe OdRxObject* GetFactoryProtocolObject(ManagedFactoryBase* factory, OdRxClass* protocolClass) {
        return lkq(factory, protocolClass);
    }

    /// <summary>
    /// Casts the progress-meter slot's handle target back to ProgressMeter, with the same null,
    /// type and zeroed-slot rules as GetDynamicLinker.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe ProgressMeter GetProgressMeter(aap* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        return (ProgressMeter)handle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe aap* SetProgressMeter(aap* wrapped, ProgressMeter t) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Target = t;
        return wrapped;
    }

    /// <summary>
    /// Frees the progress-meter handle and zeroes its slot. AssignProgressMeter must not be used on
    /// the slot afterwards.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeProgressMeter(aap* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Free();
        *(long*)wrapped = 0L;
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe aap* AllocProgressMeter(aap* wrapped) {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(void**)wrapped = value.ToPointer();
        return wrapped;
    }

    /// <summary>
    /// Reads the msclr holder as the same GCHandle slot used by the aap helpers and reports whether
    /// its target is null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsProgressMeterNull(msclr.aaq* holder) {
        aap* wrapped = (aap*)holder;
        return !(GetProgressMeterTarget(wrapped) != null);
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe ProgressMeter GetProgressMeterTarget(aap* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        return (ProgressMeter)handle.Target;
    }

    /// <summary>
    /// Does nothing when the new meter equals the current target under !=. Otherwise a non-null old
    /// meter is disposed before the handle is pointed at the new one, so passing null disposes the
    /// current meter and leaves a null target. The existing handle is reused, so the slot must
    /// already hold one.
    /// </summary>
    internal static unsafe void AssignProgressMeter(msclr.aaq* holder, ProgressMeter _new_ptr) {
        aap* wrapped = (aap*)holder;
        if (GetProgressMeterTarget(wrapped) != _new_ptr) {
            if (GetProgressMeterTarget(wrapped) != null) {
                ProgressMeter oldMeter = GetProgressMeterTarget(wrapped);
                if (oldMeter is not null) {
                    oldMeter.Dispose();
                }
            }
            SetProgressMeter(wrapped, _new_ptr);
        }
    }

    internal static unsafe void @delete(void* p, void* place, ad.__clr_placement_new_t tag) {
    }

    /// <summary>
    /// Casts the slot's handle target to DynamicMetaObject, following the same Get rules.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Dynamic.DynamicMetaObject GetDynamicMetaObject(aau* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        return (System.Dynamic.DynamicMetaObject)handle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeDynamicMetaObjectHandle(aau* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Free();
        *(long*)wrapped = 0L;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeMetaHandle(aat* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Free();
        *(long*)wrapped = 0L;
    }

    /// <summary>
    /// Allocates a fresh handle to the object that source refers to, so target and source hold
    /// separate handles that are freed independently. target's previous slot value is overwritten
    /// without being freed.
    /// </summary>
    internal static unsafe aat* AssignHandle(aat* target, aat* source) {
        GCHandle sourceHandle = (GCHandle)new IntPtr(*(long*)source);
        IntPtr value = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
        *(void**)target = value.ToPointer();
        return target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(aas* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Free();
        *(long*)wrapped = 0L;
    }

    /// <summary>
    /// Same handle duplication as AssignHandle, for aas slots.
    /// </summary>
    internal static unsafe aas* CopyAssignHandle(aas* target, aas* source) {
        GCHandle sourceHandle = (GCHandle)new IntPtr(*(long*)source);
        IntPtr value = (IntPtr)GCHandle.Alloc(sourceHandle.Target);
        *(void**)target = value.ToPointer();
        return target;
    }

    /// <summary>
    /// Casts the handle target to Type. A zeroed slot makes the conversion throw.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Type GetSystemType(jz* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        return (Type)handle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe DisposableWrapper GetDisposableWrapper(ka* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        return (DisposableWrapper)handle.Target;
    }

    internal static unsafe void NoOpNonCopyable(OdNonCopyable* obj) {
    }

    /// <summary>
    /// True only when jey returns 0 for the two strings.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringEquals(OdString* s1, sbyte* s2) {
        return jey(s1, s2) == 0;
    }

    internal static unsafe void ReleaseSystemServices(OdRxSystemServices* services) {
        qyd((OdRxObject*)services);
    }

    /// <summary>
    /// The log hooks drop their arguments and do nothing.
    /// </summary>
    internal static unsafe void NoOpHostAppLog(ExHostAppServices* services, sbyte* format, OdString* message) {
    }

    internal static unsafe void NoOpDebugLog(char* debugString) {
    }

    /// <summary>
    /// Registers llx through _atexit_m so that it runs at exit.
    /// </summary>
    internal static unsafe void RegisterExitHandler() {
        _atexit_m((delegate*<void>)(&llx));
    }

    /// <summary>
    /// Moves the services pointer out of the holder and nulls the slot, so the holder no longer
    /// refers to the object and the caller takes it over.
    /// </summary>
    internal static unsafe RxSystemServicesImpl* TakeSystemServicesImpl(SystemServicesImplSlot* holder) {
        RxSystemServicesImpl* services = *(RxSystemServicesImpl**)holder;
        *(RxSystemServicesImpl**)holder = null;
        return services;
    }

    internal static unsafe void FreeSystemBlock(void* p) {
        odrxFree(p);
    }

    internal static unsafe void FreeSystemMemory(void* p) {
        odrxFree(p);
    }

    internal static unsafe void ReleaseServiceObject(abc* service) {
        qyd((OdRxObject*)service);
    }

    internal static unsafe void ReleaseSystemServicesImpl(RxSystemServicesImpl* services) {
        qyd((OdRxObject*)services);
    }

    /// <summary>
    /// Casts to ExHostAppServices and releases through lmy rather than qyd.
    /// </summary>
    internal static unsafe void ReleaseHostAppServices(abb* services) {
        lmy((ExHostAppServices*)services);
    }

    /// <summary>
    /// Stream copy hook that ignores its range arguments and copies nothing.
    /// </summary>
    internal static unsafe void NoOpStreamCopy(Teigha.Runtime.OdMgStreamBuf* stream, OdStreamBuf* pDestination, ulong sourceStart, ulong sourceEnd) {
    }

    /// <summary>
    /// Reads the StreamBuf target from the slot, following the shared Get rules.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe StreamBuf GetStreamBuf(aca* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        return (StreamBuf)handle.Target;
    }

    /// <summary>
    /// Retargets the existing stream handle. AllocStreamBufHandle must run first.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe aca* SetStreamBuf(aca* wrapped, StreamBuf t) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Target = t;
        return wrapped;
    }

    internal static unsafe void FreeStreamBuffer(void* p) {
        odrxFree(p);
    }

    internal static unsafe void ReleaseStreamBuf(OdStreamBuf* stream) {
        qyd((OdRxObject*)stream);
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeStreamBufHandle(aca* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Free();
        *(long*)wrapped = 0L;
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe aca* AllocStreamBufHandle(aca* wrapped) {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(void**)wrapped = value.ToPointer();
        return wrapped;
    }

    /// <summary>
    /// Casts the binary data to eu and passes it to jio.
    /// </summary>
    internal static unsafe void ReleaseBinaryData(OdBinaryData* _obj) {
        jio((eu*)_obj);
    }

    /// <summary>
    /// Always true, whatever context is passed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsContextValid(Teigha.GraphicsInterface.OdMgContext* context) {
        return true;
    }

    /// <summary>
    /// Casts the handle target to Context, following the shared Get rules.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Context GetContext(ace* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        return (Context)handle.Target;
    }

    /// <summary>
    /// Retargets the existing context handle and returns the slot pointer for chaining.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ace* SetContext(ace* wrapped, Context t) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Target = t;
        return wrapped;
    }

    internal static unsafe void FreeContextBlock(void* p) {
        odrxFree(p);
    }

    internal static unsafe void ReleaseGiContext(OdGiContext* context) {
        qyd((OdRxObject*)context);
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeContextHandle(ace* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Free();
        *(long*)wrapped = 0L;
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ace* AllocContextHandle(ace* wrapped) {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(void**)wrapped = value.ToPointer();
        return wrapped;
    }

    /// <summary>
    /// Fixed answers for drawables: never cached, and no database stub, since GetDrawableDbStub
    /// returns null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDrawableCached(Teigha.GraphicsInterface.OdMgGiDrawable* drawable) {
        return false;
    }

    internal static unsafe OdDbStub* GetDrawableDbStub(Teigha.GraphicsInterface.OdMgGiDrawable* drawable) {
        return null;
    }

    /// <summary>
    /// Casts the handle target to Drawable, following the shared Get rules.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Drawable GetDrawable(acj* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        return (Drawable)handle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe acj* SetDrawable(acj* wrapped, Drawable t) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Target = t;
        return wrapped;
    }

    internal static unsafe void FreeDrawableBlock(void* p) {
        odrxFree(p);
    }

    internal static unsafe void ReleaseGiDrawable(OdGiDrawable* drawable) {
        qyd((OdRxObject*)drawable);
    }

    /// <summary>
    /// Frees the drawable handle and zeroes its slot, as with the other Free helpers.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeDrawableHandle(acj* wrapped) {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)wrapped);
        handle.Free();
        *(long*)wrapped = 0L;
    }

    /// <summary>
    /// Starts the drawable slot with a null-target handle that SetDrawable fills in later.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe acj* AllocDrawableHandle(acj* wrapped) {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(void**)wrapped = value.ToPointer();
        return wrapped;
    }
}
