// Stands in for the native CAD host: the native structs of the IFC layer. The 8-byte value blocks
// (String, Binary, Entity, Guid, EnumValue) are allocated by the caller; their one word points to the
// record that the stand-in keeps in NativeObjects. The other structs are opaque: their pointers are
// NativeObjects blocks.
using System;

namespace Ice.IfcApi
{
    internal struct String { public IntPtr Impl; }
    internal struct Binary { public IntPtr Impl; }
    internal struct Entity { public IntPtr Impl; }
    internal struct Guid { public IntPtr Impl; }
    internal struct EnumValue { public IntPtr Impl; }
    internal struct EntityDesc { }
    internal struct SelectorDesc { }
    internal struct VectorDesc { }
    internal struct SelectValue { }
    internal struct VectorValue { }
    internal struct Model { }
    internal struct Header { }
    internal struct Logical { }
}

namespace BimApi
{
    internal struct CyvivikIfcExportOptions { }
}

internal struct BimExportContextImp { }
internal struct BimImportContextImp { }
internal struct BimImportInfoImp { }
internal struct BimIfcImportInfo { }
internal struct BimIfcImportReactor { }
internal struct BimIfcImportReactorImp { }
internal struct BimIfcExportReactor { }
internal struct BimIfcExportReactorImp { }

internal struct BimIfcImportReactorInstance
{
    internal struct Context { }
}

internal struct BimIfcExportReactorInstance
{
    internal struct Context { }
}

/// <summary>A string holder: its one word is the handle of a system string (0 = none).</summary>
internal struct _bstr_t { public IntPtr Handle; }

/// <summary>The drawing objects: RXiface gives the object's own interface pointer.</summary>
internal unsafe struct AcRxObject
{
    public OdRxObject* RXiface(bool addRef)
    {
        fixed (AcRxObject* p = &this)
            return (OdRxObject*)p;
    }
}

internal unsafe struct AcDbEntity
{
    public OdRxObject* RXiface(bool addRef)
    {
        fixed (AcDbEntity* p = &this)
            return (OdRxObject*)p;
    }
}

/// <summary>The native object base (other areas declare their half): RXiface gives its own interface pointer.</summary>
internal unsafe partial struct OdRxObject
{
    public OdRxObject* RXiface(bool addRef)
    {
        fixed (OdRxObject* p = &this)
            return p;
    }
}
