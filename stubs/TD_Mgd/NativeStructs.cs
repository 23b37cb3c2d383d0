// Stands in for the native CAD host: the native records that TD_Mgd's code reaches only through
// pointers. They are opaque here; the stand-in functions keep their state in NativeObjects.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Empty structs act as opaque targets for typed native pointers, so functions elsewhere can take
/// and return such pointers while the object state lives in NativeObjects; the records with a
/// StructLayout size only reserve that many blank bytes. Unlike the real library, where OdString
/// and OdGeMatrix3d carry their data inline, these records declare no fields at all, so no member
/// of them can be read through the pointer.
/// </summary>
internal struct OdString { }
internal struct OdTimeStamp { }
internal struct OdDbDate { }
internal struct OdCmEntityColor
{
  /// <summary>The colour method, kept in the top byte of the packed colour word.</summary>
  internal enum ColorMethod : byte
  {
    kByLayer = 0xC0,
    kByBlock = 0xC1,
    kByColor = 0xC2,
    kByACI = 0xC3,
    kByPen = 0xC4,
    kForeground = 0xC5,
    kByDgnIndex = 0xC7,
    kNone = 0xC8,
  }
}
internal struct OdGeMatrix3d { }
internal struct OdGePlane { }
internal struct OdGeLine3d { }
internal struct OdGeLineSeg2d { }
internal struct OdGeLineSeg3d { }
internal struct OdGeCircArc2d { }
internal struct OdGeCircArc3d { }
internal struct OdGeSurface { }
internal struct OdGeEntity3d { }
internal struct OdGiContext { }
internal struct OdGiDrawable { }
internal struct OdGiRasterImage { }
internal struct OdGiRasterImageDesc { }
internal struct OdGiMaterialTexture { }
internal struct OdGiMaterialColorNet { }
internal struct OdGiMaterialMapNet { }
internal struct OdRxObject { }
internal struct OdRxClass { }
internal struct OdRxModule { }
internal struct OdRxDLinkerReactor { }
internal struct OdRxDynamicMetaObjectPE { }
internal struct OdRxSystemServices { }
internal struct OdStreamBuf { }
internal struct OdBinaryData { }
internal struct OdNonCopyable { }
internal struct OdMgModule { }
internal struct OdDbStub { }
internal struct OdDbDatabase { }
internal struct OdDbAssocManager { }
internal struct OdDbAssocArrayParameters { }
internal struct OdDbAssocArrayCommonParameters { }
internal struct OdDbAssocArrayPathParameters { }
internal struct OdDbAssocArrayPolarParameters { }
internal struct OdDbAssocArrayRectangularParameters { }
internal struct OdDbGeomRef { }
internal struct OdDbSubentRef { }
internal struct OdDbEdgeRef { }
internal struct OdDbFaceRef { }
internal struct OdDbVertexRef { }
internal struct ExHostAppServices { }
internal struct RxSystemServicesImpl { }
internal struct ManagedFactoryBase { }
internal struct ManagedModuleBase { }
internal struct NativeObjectBase { }
internal struct HINSTANCE__ { }

[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct Line3dWrapper { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct LineSeg2dWrapper { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct LineSeg3dWrapper { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct PlaneWrapper { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct SurfaceWrapper { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LineBufferHolder { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct WrappedObjectHolder { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RasterImageSlot { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SystemServicesImplSlot { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Sequence { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct SurfaceSet { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CurveSet { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ShapeList { }

internal struct aap { }
internal struct aas { }
internal struct aat { }
internal struct aau { }
internal struct ab { internal struct __clr_placement_new_t { } }
internal struct abb { }
internal struct abc { }
internal struct aca { }
internal struct ace { }
internal struct acj { }
internal struct ad { internal struct __clr_placement_new_t { } }
internal struct ag { internal struct __clr_placement_new_t { } }
internal struct aw { }
internal struct dc { }
internal struct dm { }
internal struct dq { }
internal struct eb { }
internal struct ef { }
internal struct eu { }
internal struct fv { }
internal struct hb { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct hc { }
internal struct hd { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal struct he { }
internal struct jz { }
internal struct ka { }
internal struct rn { }
internal struct rp { }
internal struct rq { }
internal struct xs { }

namespace std
{
  internal enum memory_order
  {
    memory_order_relaxed,
    memory_order_consume,
    memory_order_acquire,
    memory_order_release,
    memory_order_acq_rel,
    memory_order_seq_cst,
  }

  internal struct xq { }
  internal struct xr { }
  internal struct xt { }
  internal struct xv { }
}

namespace msclr
{
  internal struct aaq { }
}

namespace Teigha.Runtime
{
  internal struct OdMgStreamBuf { }
}

namespace Teigha.GraphicsInterface
{
  internal struct OdMgGiDrawable { }
  internal struct OdMgContext { }
}
