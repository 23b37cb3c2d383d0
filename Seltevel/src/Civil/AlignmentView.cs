/*
 * Managed wrappers for native civil alignment view entities. Each property fetches the native view
 * through GetImpObj, casts it to the view type that the module functions take, makes one module
 * call and then calls GC.KeepAlive, so the wrapper outlives that call. Getters return the native
 * value, and setters throw InvalidOperationException when the native setter returns false.
 * AlignmentViewVertical adds no members beyond its own GetImpObj and constructor.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Seltevel.Civil
{
  using System;
  using Teigha.Runtime;

  /// <summary>
  /// Represents a civil 3d 2D alignment view object in SelteVel
  /// </summary>
  [WrapperAttribute("CivilDbView")]
  public class AlignmentView : Teigha.DatabaseServices.Entity
  {
    /// <summary>
    /// Looks up the implementation object behind the wrapped native pointer; the true argument is
    /// passed unchanged to GetImpObject.
    /// </summary>
    internal unsafe BGE_Unmanaged_Imprints.CivilAlignmentViewImp* GetImpObj()
    {
      return (BGE_Unmanaged_Imprints.CivilAlignmentViewImp*)MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) this.UnmanagedObject.ToPointer(), true);
    }

    /// <summary>
    /// autoDelete is handed unchanged to the Entity base.
    /// </summary>
    protected internal AlignmentView(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    #region Properties

    /// <summary>
    /// Gets the view name.
    /// </summary>
    /// <value>The view name.</value>
    unsafe public string Name
    {
      get
      {
        // new String copies the native null-terminated characters into a managed string while the
        // wrapper is still kept alive.
        var name = new String(MgdBge_Unmanaged_Imprints_Module.GetViewName((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj()));
        // An empty name is reported as null, not as an empty string, and KeepAlive still runs on
        // this early return.
        if (String.IsNullOrEmpty(name)) { GC.KeepAlive(this); return null; }
        GC.KeepAlive(this);
        return name;
      }
    }

    /// <summary>
    /// Gets the view description.
    /// </summary>
    /// <value>The description.</value>
    unsafe public string Description
    {
      get
      {
        var desc = new String(MgdBge_Unmanaged_Imprints_Module.GetViewDescription((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj()));
        if (String.IsNullOrEmpty(desc)) { GC.KeepAlive(this); return null; }
        GC.KeepAlive(this);
        return desc;
      }
    }

    /// <summary>
    /// Gets the graph count.
    /// </summary>
    /// <value>The graph count.</value>
    unsafe public uint GraphCount
    {
      get
      {
        // Nothing is cached on the managed side, so each read of the graph count calls the native
        // side again.
        uint result = MgdBge_Unmanaged_Imprints_Module.GetGraphCount((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
    }

    /// <summary>
    /// Gets or sets the base elevation of this view
    /// </summary>
    /// <value>The base elevation.</value>
    unsafe public double BaseElevation
    {
      get
      {
        double result = MgdBge_Unmanaged_Imprints_Module.GetBaseElevation((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        // A false native result is thrown as an InvalidOperationException without a message, and
        // KeepAlive is not reached on that path.
        if (!MgdBge_Unmanaged_Imprints_Module.SetBaseElevation((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj(), value))
          throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Gets or sets the horizontal scale.
    /// </summary>
    /// <value>The horizontal scale.</value>
    unsafe public double HorizontalScale
    {
      get
      {
        double result = MgdBge_Unmanaged_Imprints_Module.GetHorizontalScale((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        if (!MgdBge_Unmanaged_Imprints_Module.SetHorizontalScale((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj(), value))
          throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// The vertical scale, like the horizontal one, is read and written straight through native
    /// calls, with the same throw when a set is rejected.
    /// </summary>
    unsafe public double VerticalScale
    {
      get
      {
        double result = MgdBge_Unmanaged_Imprints_Module.GetVerticalScale((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        if (!MgdBge_Unmanaged_Imprints_Module.SetVerticalScale((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj(), value))
          throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Setting the length calls the native SetLength, which reports failure through its bool
    /// result.
    /// </summary>
    unsafe public double Length
    {
      get
      {
        double result = MgdBge_Unmanaged_Imprints_Module.GetLength((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        if (!MgdBge_Unmanaged_Imprints_Module.SetLength((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj(), value))
          throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// The height follows the same pattern; no range is checked here, so any double, NaN included,
    /// reaches the native setter.
    /// </summary>
    unsafe public double Height
    {
      get
      {
        double result = MgdBge_Unmanaged_Imprints_Module.GetHeight((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      set
      {
        if (!MgdBge_Unmanaged_Imprints_Module.SetHeight((BGE_Unmanaged_Imprints.AcDbCivilView*)GetImpObj(), value))
          throw new InvalidOperationException();
        GC.KeepAlive(this);
      }
    } 
    #endregion
  }

  /// <summary>
  /// Represents a civil 3d 2D alignment vertical view object in SelteVel (also known as profile view)
  /// </summary>
  [WrapperAttribute("BsysCvDbVAlignmentView")]
  public class AlignmentViewVertical : AlignmentView
  {
    /// <summary>
    /// This hides the base GetImpObj rather than overriding it: code holding an
    /// AlignmentViewVertical reference calls this version, while the inherited properties keep
    /// calling the base one.
    /// </summary>
    internal unsafe BGE_Unmanaged_Imprints.CivilAlignmentViewVerticalImp* GetImpObj()
    {
      return (BGE_Unmanaged_Imprints.CivilAlignmentViewVerticalImp*)MgdBge_Unmanaged_Imprints_Module.GetImpObject((OdRxObject*) this.UnmanagedObject.ToPointer(), true);
    }

    /// <summary>
    /// autoDelete passes through AlignmentView to the Entity base.
    /// </summary>
    protected internal AlignmentViewVertical(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}


#pragma warning restore 1591
