using System;
using Teigha.Runtime;

#pragma warning disable 1591

namespace Seltevel.Ifc
{
  public abstract partial class IFCImportReactor
  {
    /// <summary>
    /// Builds the native reactor and binds it to this object, so the import calls the virtuals of
    /// the subclass once AttachReactor has registered it.
    /// </summary>
    protected unsafe IFCImportReactor()
      : base(new IntPtr(Seltevel.Ifc.IFCImportReactor.uguwrapper_BimIfcImportReactorImp_constructor()), true)
    {
      Seltevel.Ifc.IFCImportReactor.uguwrapper_BimIfcImportReactorImp_SetManagedReactor(GetImpObj(), this);
    }

    /// <summary>
    /// Frees the native reactor; a reactor that is still attached is detached by the native side.
    /// </summary>
    protected sealed override unsafe void DeleteUnmanagedObject()
    {
      Seltevel.Ifc.IFCImportReactor.uguwrapper_BimIfcImportReactorImp_destructor(GetImpObj());
      GC.KeepAlive(this);
    }
  }
}

#pragma warning restore 1591
