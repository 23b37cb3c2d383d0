// Stands in for the native CAD host: the native functions that TD_Mgd's global Module1 calls.
// Memory is unmanaged (Marshal.AllocHGlobal); native objects are kept in Teigha.Stub.NativeObjects.
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Teigha.Stub;

internal partial class Module1
{
    // The module object, made once by odrxCreateModuleObject; the runtime classes of the
    // dynamic meta object protocol and of the managed factories.
    internal static unsafe OdRxModule* byr;
    internal static unsafe OdRxClass* csl = (OdRxClass*)NativeObjects.Create("OdRxClass", 16, "OdRxDynamicMetaObjectPE");
    internal static unsafe OdRxClass* dwq = (OdRxClass*)NativeObjects.Create("OdRxClass", 16, "ManagedFactoryBase");

    // ---- memory ----

    internal static unsafe void* @new(ulong size)
    {
        return Marshal.AllocHGlobal((IntPtr)(long)size).ToPointer();
    }

    /// <summary>The large-block allocator (4096 bytes and more).</summary>
    internal static unsafe void* lkd(ulong size)
    {
        return Marshal.AllocHGlobal((IntPtr)(long)size).ToPointer();
    }

    /// <summary>Frees memory; a native object in the registry is forgotten first.</summary>
    internal static unsafe void odrxFree(void* p)
    {
        if (p == null)
            return;
        NativeObjects.Destroy((IntPtr)p);
        Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>An array size beyond what can be allocated.</summary>
    internal static void jje()
    {
        throw new OutOfMemoryException("array too long");
    }

    // ---- release ----

    /// <summary>Drops one reference of a native object.</summary>
    internal static unsafe void qyd(OdRxObject* obj)
    {
        NativeObjects.Release((IntPtr)obj);
    }

    // Destructors: the object's state goes; its memory is freed by the caller.
    internal static unsafe void sbc(OdGeEntity3d* obj) { NativeObjects.Destroy((IntPtr)obj); }
    internal static unsafe void lmy(ExHostAppServices* obj) { NativeObjects.Destroy((IntPtr)obj); }
    internal static unsafe void joo(OdGiMaterialMapNet* obj) { NativeObjects.Destroy((IntPtr)obj); }
    internal static unsafe void jio(eu* obj) { NativeObjects.Destroy((IntPtr)obj); }
    internal static unsafe void qzp(OdGiRasterImageDesc* obj) { NativeObjects.Destroy((IntPtr)obj); }
    internal static unsafe void kui(eb* obj) { NativeObjects.Destroy((IntPtr)obj); }

    // Buffer releases: the argument is the 16-byte header in front of the buffer's data.
    internal static void jhi(long header) { NativeArrays.ReleaseBuffer((IntPtr)header, false); }
    internal static void lco(long header) { NativeArrays.ReleaseBuffer((IntPtr)header, false); }
    internal static void lhj(long header) { NativeArrays.ReleaseBuffer((IntPtr)header, false); }

    // ---- strings ----

    /// <summary>Constructs an empty string in the given memory.</summary>
    internal static unsafe OdString* qww(OdString* str)
    {
        *(IntPtr*)str = NativeStrings.Create("");
        return str;
    }

    /// <summary>The string's UTF-16 characters, zero-terminated.</summary>
    internal static unsafe char* jer(OdString* str)
    {
        return (char*)NativeStrings.Chars(*(IntPtr*)str).ToPointer();
    }

    /// <summary>Compares the string with an 8-bit one: below, equal or above zero.</summary>
    internal static unsafe int jey(OdString* s1, sbyte* s2)
    {
        return string.CompareOrdinal(NativeStrings.Value(*(IntPtr*)s1), new string(s2));
    }

    // ---- time stamps: { uint julian day, uint milliseconds of the day } ----

    internal static unsafe void qxa(OdTimeStamp* time, short month, short day, short year)
    {
        int a = (14 - month) / 12;
        int y = year + 4800 - a;
        int m = month + 12 * a - 3;
        ((uint*)time)[0] = (uint)(day + (153 * m + 2) / 5 + 365 * y + y / 4 - y / 100 + y / 400 - 32045);
    }

    internal static unsafe void qxb(OdTimeStamp* time, short hour, short minute, short second, short millisecond)
    {
        ((uint*)time)[1] = (uint)(((hour * 60 + minute) * 60 + second) * 1000 + millisecond);
    }

    internal static unsafe long qxg(OdTimeStamp* time)
    {
        return ((uint*)time)[0];
    }

    internal static unsafe long qxh(OdTimeStamp* time)
    {
        return ((uint*)time)[1];
    }

    // ---- counters: each returns the value before the change ----

    internal static unsafe int jfy(int* counter, std.memory_order order)
    {
        return Interlocked.Increment(ref *counter) - 1;
    }

    internal static unsafe int jfz(int* counter, std.memory_order order)
    {
        return Interlocked.Decrement(ref *counter) + 1;
    }

    // ---- colour and matrix ----

    /// <summary>Puts the colour method in the top byte of the packed colour word.</summary>
    internal static unsafe void jjv(uint* color, OdCmEntityColor.ColorMethod method)
    {
        *color = (*color & 0x00FFFFFFu) | ((uint)method << 24);
    }

    /// <summary>Constructs a 4×4 matrix as the identity.</summary>
    internal static unsafe OdGeMatrix3d* spg(OdGeMatrix3d* matrix)
    {
        double* e = (double*)matrix;
        for (int i = 0; i < 16; i++)
            e[i] = i % 5 == 0 ? 1.0 : 0.0;
        return matrix;
    }

    // ---- module ----

    /// <summary>Creates the module object for the given instance handle.</summary>
    internal static unsafe void* krq(long hInstance)
    {
        return NativeObjects.Create("OdRxModule", 16, hInstance).ToPointer();
    }

    internal static unsafe void jjp(ManagedModuleBase* module)
    {
        NativeObjects.Release((IntPtr)module);
    }

    // The remaining uninitialisation steps release services the stand-in never creates.
    internal static void olg() { }
    internal static void psi() { }
    internal static void psd() { }
    internal static void pso() { }
    internal static void lko() { }
    internal static void jox() { }

    /// <summary>The object itself (with a new reference) when its class is the protocol class, else null.</summary>
    internal static unsafe OdRxObject* lhz(OdRxDynamicMetaObjectPE* pe, OdRxClass* protocolClass)
    {
        return (OdRxObject*)NativeObjects.QueryX((IntPtr)pe, (IntPtr)protocolClass);
    }

    internal static unsafe OdRxObject* lkq(ManagedFactoryBase* factory, OdRxClass* protocolClass)
    {
        return (OdRxObject*)NativeObjects.QueryX((IntPtr)factory, (IntPtr)protocolClass);
    }

    /// <summary>Appends the factory to the list.</summary>
    internal static unsafe void lic(std.xr* list, ManagedFactoryBase** value)
    {
        NativeLists.Add((IntPtr)list, (IntPtr)(*value));
    }

    /// <summary>Empties the factory list.</summary>
    internal static unsafe void lhg(std.xr* list)
    {
        NativeLists.Clear((IntPtr)list);
    }

    // ---- containers: the first word points at the data behind a 16-byte header ----

    internal static unsafe void lgf(Sequence* c) { NativeArrays.DisposeArray((IntPtr)c); }
    internal static unsafe void lgg(hd* c) { NativeArrays.DisposeArray((IntPtr)c); }
    internal static unsafe void lgh(hb* c) { NativeArrays.DisposeArray((IntPtr)c); }
    internal static unsafe void lgk(CurveSet* c) { NativeArrays.DisposeArray((IntPtr)c); }
    internal static unsafe void lgl(SurfaceSet* c) { NativeArrays.DisposeArray((IntPtr)c); }
    internal static unsafe void lgm(fv* c) { NativeArrays.DisposeArray((IntPtr)c); }
    internal static unsafe void lgn(ShapeList* c) { NativeArrays.DisposeArray((IntPtr)c); }

    // ---- Ge wrappers: a 32-byte block holding (pointer, owner flag) ----

    static unsafe void* FillWrapper(void* mem, void* pT, bool bOwner)
    {
        long* w = (long*)mem;
        w[0] = (long)pT;
        w[1] = bOwner ? 1 : 0;
        w[2] = 0;
        w[3] = 0;
        return mem;
    }

    internal static unsafe SurfaceWrapper* lir(SurfaceWrapper* mem, OdGeSurface* pT, bool bOwner) { return (SurfaceWrapper*)FillWrapper(mem, pT, bOwner); }
    internal static unsafe Line3dWrapper* liq(Line3dWrapper* mem, OdGeLine3d* pT, bool bOwner) { return (Line3dWrapper*)FillWrapper(mem, pT, bOwner); }
    internal static unsafe LineSeg3dWrapper* lip(LineSeg3dWrapper* mem, OdGeLineSeg3d* pT, bool bOwner) { return (LineSeg3dWrapper*)FillWrapper(mem, pT, bOwner); }
    internal static unsafe PlaneWrapper* lio(PlaneWrapper* mem, OdGePlane* pT, bool bOwner) { return (PlaneWrapper*)FillWrapper(mem, pT, bOwner); }
    internal static unsafe hc* lil(hc* mem, OdGeCircArc2d* pT, bool bOwner) { return (hc*)FillWrapper(mem, pT, bOwner); }
    internal static unsafe he* lik(he* mem, OdGeCircArc3d* pT, bool bOwner) { return (he*)FillWrapper(mem, pT, bOwner); }
    internal static unsafe LineSeg2dWrapper* lij(LineSeg2dWrapper* mem, OdGeLineSeg2d* pT, bool bOwner) { return (LineSeg2dWrapper*)FillWrapper(mem, pT, bOwner); }

    // ---- exit ----

    /// <summary>Runs the function when the process exits.</summary>
    internal static unsafe int _atexit_m(delegate*<void> fn)
    {
        IntPtr f = (IntPtr)fn;
        AppDomain.CurrentDomain.ProcessExit += (s, e) => ((delegate*<void>)f)();
        return 0;
    }

    /// <summary>At exit: the module object goes.</summary>
    internal static unsafe void llx()
    {
        if (byr != null)
        {
            NativeObjects.Release((IntPtr)byr);
            byr = null;
        }
    }
}
