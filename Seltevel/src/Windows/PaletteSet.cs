/*
 * Builds a dockable palette-set window whose native object is created in the base initializer,
 * before any constructor body runs. Each constructor then finishes setup through CommonConstruct
 * and disposes the base if that throws. Most members fetch the native pointer from GetImpObj,
 * forward to a Module1 call and then call GC.KeepAlive, so the wrapper cannot be collected while
 * native code still uses the pointer. Palettes are reached by index through the indexer, the
 * enumerator and CopyTo, and the internal On...Event methods raise load, save, activation, state
 * and size events.
 */
namespace Seltevel.Windows
{
  using global::System;
  using global::System.Collections;
  using global::System.ComponentModel;
  using global::System.Drawing;
  using global::System.Runtime.CompilerServices;
  using global::System.Runtime.ExceptionServices;
  using global::System.Runtime.InteropServices;
  using global::System.Windows;
  using global::System.Windows.Forms;
  using global::System.Windows.Forms.Integration;
  using global::System.Windows.Media;
  using global::Teigha.Runtime;

  public partial class PaletteSet : Window, IWin32Window, ICollection
  {
    private int m_kpFocus;
    /// <summary>
    /// While true, the next Visible = true applies the docking chosen in m_hDock and then clears
    /// this flag, so that docking happens once.
    /// </summary>
    private bool m_visibleFirstTime;
    /// <summary>
    /// These single delegate fields back the events, and the matching On...Event methods invoke
    /// them.
    /// </summary>
    private PalettePersistEventHandler m_hLoad;
    private PaletteActivatedEventHandler m_hPaletteActivated;
    private PalettePersistEventHandler m_hSave;
    private PaletteSetStateEventHandler m_hState;
    private PaletteSetSizeEventHandler m_hSize;
    /// <summary>
    /// GetImpObj returns this pointer as is, and each native call on the set itself goes through
    /// it.
    /// </summary>
    private unsafe AcMgPaletteSet* m_pImpObj;
    /// <summary>
    /// Returned by DockEnabled without any native query.
    /// </summary>
    private DockSides m_dockS;
    /// <summary>
    /// Read only by the Visible setter to choose the first docking position.
    /// </summary>
    private DockSides m_hDock;
    private Guid m_paletteId;
    private string m_cmd;

    /// <summary>
    /// CreateImpObj runs in the base initializer, so the native window exists before
    /// CommonConstruct; if CommonConstruct throws, constructed stays false and the finally block
    /// disposes the base before the exception propagates.
    /// </summary>
    public unsafe PaletteSet(string hName, string hCmd, Guid id) : base((CWnd*) CreateImpObj(), true)
    {
      bool constructed = false;
      try
      {
        this.CommonConstruct(hName, hCmd, id);
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          base.Dispose(true);
        }
      }
    }

    /// <summary>
    /// Passes the name as the command argument to CommonConstruct as well.
    /// </summary>
    public unsafe PaletteSet(string hName, Guid id) : base((CWnd*) CreateImpObj(), true)
    {
      bool constructed = false;
      try
      {
        this.CommonConstruct(hName, hName, id);
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          base.Dispose(true);
        }
      }
    }

    /// <summary>
    /// Uses the name for both name and command, with Guid.Empty as the id.
    /// </summary>
    public unsafe PaletteSet(string hName) : base((CWnd*) CreateImpObj(), true)
    {
      bool constructed = false;
      try
      {
        this.CommonConstruct(hName, hName, Guid.Empty);
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          base.Dispose(true);
        }
      }
    }

    /// <summary>
    /// idx goes to the native call without a range check, and the native result is passed to
    /// Interop.CheckBoolean instead of being returned.
    /// </summary>
    public unsafe void Activate(int idx)
    {
      Interop.CheckBoolean(Module1.tqa((CAdUiPaletteSet*)this.GetImpObj(), idx));
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Only a visual that is a UIElement can be hosted; anything else, null included, returns null
    /// and adds no palette. Otherwise the element sits in a WinForms ElementHost that fills the
    /// palette and uses the given auto-size setting, the host is added through Add, and Module1.qfa
    /// is called on the visual only after that.
    /// </summary>
    public global::Seltevel.Windows.Palette AddVisual(string hName, System.Windows.Media.Visual hCtrl, [MarshalAs(UnmanagedType.U1)] bool bAutoSize)
    {
      if (!(hCtrl is UIElement))
      {
        return null;
      }
      ElementHost host = new ElementHost();
      host.AutoSize = bAutoSize;
      host.Dock = DockStyle.Fill;
      host.Child = hCtrl as UIElement;
      // The PropertyMap entry routes the host's ForeColor to the hosted element through the
      // Module1.qez translator.
      host.PropertyMap.Add("ForeColor", new PropertyTranslator(Module1.qez));
      global::Seltevel.Windows.Palette obj = this.Add(hName, host);
      Module1.qfa(hCtrl);
      GC.KeepAlive(this);
      return obj;
    }

    /// <summary>
    /// bAutoSize defaults to true.
    /// </summary>
    public global::Seltevel.Windows.Palette AddVisual(string hName, System.Windows.Media.Visual hCtrl)
    {
      return this.AddVisual(hName, hCtrl, true);
    }

    public virtual void CopyTo(Array hArr, int idx)
    {
    }

    /// <summary>
    /// Copies from hPalArr[idx] onward and stops when either the set or the array runs out. For
    /// example Count 5, idx 3 and length 6 copy palettes 0 to 2 into slots 3 to 5. Each slot gets a
    /// new Palette from the indexer, and a negative idx makes the first write throw
    /// IndexOutOfRangeException when the set is not empty.
    /// </summary>
    public void CopyTo(global::Seltevel.Windows.Palette[] hPalArr, int idx)
    {
      int index = 0;
      int count = this.Count;
      while (index < count && index + idx < hPalArr.Length)
      {
        hPalArr[index + idx] = this[index];
        index = index + 1;
      }
    }

    public IEnumerator GetEnumerator()
    {
      return new PaletteEnumerator(this);
    }

    /// <summary>
    /// idx is not range-checked here, and the native result goes to Interop.CheckBoolean. Palette
    /// objects hold only an index, so one taken before a removal may refer to a different palette
    /// afterwards.
    /// </summary>
    public unsafe void Remove(int idx)
    {
      Interop.CheckBoolean(Module1.tpy((CAdUiPaletteSet*)this.GetImpObj(), idx));
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Clears the auto-delete flag the constructors set to true, so disposing the wrapper no longer
    /// deletes the native object.
    /// </summary>
    internal void Disconnect()
    {
      Interop.SetAutoDelete(this, false);
    }

    internal unsafe AcMgPaletteSet* GetImpObj()
    {
      return this.m_pImpObj;
    }

    /// <summary>
    /// Builds the path from Name, so a set named Layers gives "Dialogs/Layers/" and a null Name
    /// gives "Dialogs//". The subsection is then created under the current user profile.
    /// </summary>
    internal global::Seltevel.ApplicationServices.IConfigurationSection CreateConfigSection()
    {
      string path = "Dialogs/";
      path = path + this.Name;
      path = path + "/";
      return global::Seltevel.ApplicationServices.Application.UserConfigurationManager.OpenCurrentProfile().CreateSubsection(path);
    }

    internal Guid PaletteId => this.m_paletteId;

    /// <summary>
    /// Always reports false without reading native state.
    /// </summary>
    public bool Anchored
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return false;
      }
    }

    /// <summary>
    /// The getter wraps the native handle with Icon.FromHandle, which does not take ownership, so
    /// disposing the returned Icon leaves the native handle alone.
    /// </summary>
    public unsafe global::System.Drawing.Icon Icon
    {
      get
      {
        IntPtr handle = new IntPtr((void*)Module1.tpg((CAdUiPaletteSet*)this.GetImpObj(), 0));
        global::System.Drawing.Icon icon = global::System.Drawing.Icon.FromHandle(handle);
        GC.KeepAlive(this);
        return icon;
      }
      // A null value is ignored. Otherwise the icon is drawn at the top-left of a new 16x16 32-bit
      // ARGB bitmap, so only that area of a larger icon is kept. It is then converted with
      // GetHicon and handed to the native set only if the handle is non-zero.
      set
      {
        if (value != null)
        {
          global::System.Drawing.Bitmap bitmap = null;
          global::System.Drawing.Graphics graphics = null;
          try
          {
            IntPtr iconHandle;
            bitmap = new global::System.Drawing.Bitmap(16, 16, global::System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            if (bitmap != null)
            {
              graphics = global::System.Drawing.Graphics.FromImage(bitmap);
              if (graphics != null)
              {
                graphics.DrawIcon(value, 0, 0);
                unsafe
                {
                  HICON__ *hIcon;
                  iconHandle = bitmap.GetHicon();
                  hIcon = (HICON__*) iconHandle.ToPointer();
                  if (hIcon != (void*) IntPtr.Zero)
                  {
                    Module1.tpf((CAdUiPaletteSet*)this.GetImpObj(), hIcon, 0);
                  }
                }
              }
            }
          }
          finally
          {
            // The bitmap and graphics are disposed even when drawing or conversion throws.
            if (bitmap != null)
            {
              bitmap.Dispose();
            }
            if (graphics != null)
            {
              graphics.Dispose();
            }
          }
          GC.KeepAlive(this);
        }
      }
    }

    /// <summary>
    /// The getter treats any non-zero native result as true; the setter passes 1 or 0 and hands the
    /// native result to Interop.CheckBoolean.
    /// </summary>
    public unsafe bool AutoRollUp
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        bool result = Module1.tpx((CAdUiPaletteSet*)this.GetImpObj()) != 0;
        GC.KeepAlive(this);
        return result;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        Interop.CheckBoolean(Module1.tpw((CAdUiPaletteSet*)this.GetImpObj(), (value ? 1 : 0)));
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Asks the native set on every read, so the value reflects palettes added or removed since the
    /// last read.
    /// </summary>
    public virtual unsafe int Count
    {
      get
      {
        int count = Module1.tpa((CAdUiPaletteSet*)this.GetImpObj());
        GC.KeepAlive(this);
        return count;
      }
    }

    /// <summary>
    /// A positive Module1.tpv result yields DockSides.None, and zero or a negative result yields
    /// all four sides combined.
    /// </summary>
    public unsafe DockSides Dock
    {
      get
      {
        if (Module1.tpv((CAdUiDockControlBar*)this.GetImpObj()) > 0)
        {
          GC.KeepAlive(this);
          return DockSides.None;
        }
        GC.KeepAlive(this);
        return DockSides.Left | DockSides.Right | DockSides.Top | DockSides.Bottom;
      }
    }

    public global::Seltevel.Windows.DockSides DockEnabled => this.m_dockS;

    /// <summary>
    /// idx is not range-checked here, and every read returns a new Palette object, so two reads of
    /// the same index never give the same reference.
    /// </summary>
    public global::Seltevel.Windows.Palette this[int idx]
    {
      get
      {
        return new global::Seltevel.Windows.Palette(this, idx);
      }
    }

    /// <summary>
    /// Unlike most members here, this passes the AcMgPaletteSet pointer to native code without a
    /// cast.
    /// </summary>
    public unsafe bool KeepFocus
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        bool result = Module1.qau(this.GetImpObj());
        GC.KeepAlive(this);
        return result;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        Module1.qba(this.GetImpObj(), value);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Only values above 100 are rejected with ArgumentOutOfRangeException; anything else,
    /// negatives included, goes to the native setter.
    /// </summary>
    public unsafe int Opacity
    {
      get
      {
        int opacity = Module1.tpi((CAdUiPaletteSet*)this.GetImpObj());
        GC.KeepAlive(this);
        return opacity;
      }
      set
      {
        if (value > 100)
        {
          throw new ArgumentOutOfRangeException();
        }
        Module1.tph((CAdUiPaletteSet*)this.GetImpObj(), value);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// The getter treats any non-zero native result as rolled up; the setter calls Module1.tpq for
    /// true and Module1.tpp with true for false.
    /// </summary>
    public unsafe bool RolledUp
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        bool result = Module1.tpr((CAdUiPaletteSet*)this.GetImpObj()) != 0;
        GC.KeepAlive(this);
        return result;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        if (value)
        {
          Module1.tpq((CAdUiPaletteSet*)this.GetImpObj());
        }
        else
        {
          Module1.tpp((CAdUiPaletteSet*)this.GetImpObj(), true);
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Converted from DeviceIndependentSize by Application.ToSystemDrawingSize rather than read
    /// from native code.
    /// </summary>
    public System.Drawing.Size Size => global::Seltevel.ApplicationServices.Application.ToSystemDrawingSize(this.DeviceIndependentSize);

    /// <summary>
    /// The native uint and PaletteSetStyles are cast to each other directly, so their bit values
    /// have to match.
    /// </summary>
    public unsafe PaletteSetStyles Style
    {
      get
      {
        uint style = Module1.tpo((CAdUiPaletteSet*)this.GetImpObj());
        GC.KeepAlive(this);
        return (PaletteSetStyles) style;
      }
      set
      {
        Module1.tpn((CAdUiPaletteSet*)this.GetImpObj(), (uint) value);
      }
    }

    /// <summary>
    /// Through ICollection the set reports itself as unsynchronized with a null SyncRoot, so this
    /// interface offers no object to lock on.
    /// </summary>
    public virtual bool IsSynchronized
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return false;
      }
    }

    public virtual object SyncRoot => null;

    /// <summary>
    /// The native and managed enums are cast directly, so their members must keep the same numeric
    /// values.
    /// </summary>
    public unsafe PaletteSetTitleBarLocation TitleBarLocation
    {
      get
      {
        CAdUiPaletteSet.AdUiTitleBarLocation location = Module1.tpm((CAdUiPaletteSet*)this.GetImpObj());
        GC.KeepAlive(this);
        return (PaletteSetTitleBarLocation) location;
      }
      set
      {
        Module1.tpl((CAdUiPaletteSet*)this.GetImpObj(), (CAdUiPaletteSet.AdUiTitleBarLocation) value);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// On the first true assignment while m_visibleFirstTime is set, m_hDock picks one of five
    /// native constants for Module1.tpu. A value outside those cases, such as a combination of
    /// sides, makes no tpu call, but the flag is still cleared. base.Visible is then set to true
    /// either way, and value reaches native code as the 1 or 0 passed to Module1.tps along with the
    /// frame from acedGetAcadFrame.
    /// </summary>
    public override unsafe bool Visible
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return base.Visible;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        AcMgPaletteSet* pPaletteSet = this.GetImpObj();
        if (this.m_visibleFirstTime && value)
        {
          switch (this.m_hDock)
          {
            case DockSides.None:
              Module1.tpu((CAdUiDockControlBar*) pPaletteSet, 59423u, 0L);
              break;
            case DockSides.Left:
              Module1.tpu((CAdUiDockControlBar*) pPaletteSet, 59420u, 0L);
              break;
            case DockSides.Top:
              Module1.tpu((CAdUiDockControlBar*) pPaletteSet, 59419u, 0L);
              break;
            case DockSides.Right:
              Module1.tpu((CAdUiDockControlBar*) pPaletteSet, 59421u, 0L);
              break;
            case DockSides.Bottom:
              Module1.tpu((CAdUiDockControlBar*) pPaletteSet, 59422u, 0L);
              break;
          }
          this.m_visibleFirstTime = false;
        }
        base.Visible = true;
        Module1.tps((CFrameWnd*) Module1.acedGetAcadFrame(), (CControlBar*) pPaletteSet, value ? 1 : 0, 0);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Each On...Event method invokes its delegate with this as sender only when a handler is
    /// attached, so raising an event with no subscribers does nothing.
    /// </summary>
    internal void OnPalettePersistLoadEvent(PalettePersistEventArgs e)
    {
      if (this.m_hLoad != null)
      {
        this.m_hLoad(this, e);
      }
    }

    internal void OnPalettePersistSaveEvent(PalettePersistEventArgs e)
    {
      if (this.m_hSave != null)
      {
        this.m_hSave(this, e);
      }
    }

    internal void OnPaletteActivatedEvent(PaletteActivatedEventArgs e)
    {
      if (this.m_hPaletteActivated != null)
      {
        this.m_hPaletteActivated(this, e);
      }
    }

    internal void OnPaletteSetStateEvent(PaletteSetStateEventArgs e)
    {
      if (this.m_hState != null)
      {
        this.m_hState(this, e);
      }
    }

    internal void OnPaletteSetSizeEvent(PaletteSetSizeEventArgs e)
    {
      if (this.m_hSize != null)
      {
        this.m_hSize(this, e);
      }
    }

    /// <summary>
    /// On the disposing path managed parts are released first, and base.Dispose(true) still runs in
    /// the finally block if DisposeManaged throws. On the finalizer path only base.Dispose(false)
    /// runs, because other managed objects may already be finalized.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.DisposeManaged();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
