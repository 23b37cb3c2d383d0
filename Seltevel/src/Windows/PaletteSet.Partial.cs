namespace Seltevel.Windows
{
  using global::System;
  using global::System.Windows.Forms;
  using global::Teigha.Runtime;

  public partial class PaletteSet
  {
    /// <summary>
    /// Makes the native palette set; the constructors hand it to the Window base as its window.
    /// </summary>
    private static unsafe AcMgPaletteSet* CreateImpObj()
    {
      return Module1.AcMgPaletteSet_create();
    }

    /// <summary>
    /// Keeps the native object, the command and the id, names the set and lets the host raise its
    /// events on this wrapper. The first show docks it to m_hDock (floating by default).
    /// </summary>
    private unsafe void CommonConstruct(string name, string cmd, Guid id)
    {
      this.m_pImpObj = (AcMgPaletteSet*) this.UnmanagedObject.ToPointer();
      this.m_cmd = cmd;
      this.m_paletteId = id;
      this.m_hDock = DockSides.None;
      this.m_dockS = DockSides.Left | DockSides.Right | DockSides.Top | DockSides.Bottom;
      this.m_visibleFirstTime = true;
      Module1.AcMgPaletteSet_init(this.m_pImpObj, this, name);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Adds a palette showing the control; it becomes the active one if it is the first.
    /// </summary>
    public unsafe global::Seltevel.Windows.Palette Add(string name, Control control)
    {
      CAdUiPalette* pPal = Module1.AcMgPaletteSet_add(this.GetImpObj(), name, control);
      if (pPal == null)
        throw new ArgumentException();
      global::Seltevel.Windows.Palette palette = new global::Seltevel.Windows.Palette(this, pPal);
      GC.KeepAlive(this);
      return palette;
    }

    /// <summary>
    /// Runs before the Window base closes the native set (which saves its settings through the
    /// persist event); afterwards no native call goes through this wrapper.
    /// </summary>
    private unsafe void DisposeManaged()
    {
      this.m_pImpObj = null;
      GC.KeepAlive(this);
    }

    public event PalettePersistEventHandler Load
    {
      add { this.m_hLoad = (PalettePersistEventHandler) Delegate.Combine(this.m_hLoad, value); }
      remove { this.m_hLoad = (PalettePersistEventHandler) Delegate.Remove(this.m_hLoad, value); }
    }

    public event PalettePersistEventHandler Save
    {
      add { this.m_hSave = (PalettePersistEventHandler) Delegate.Combine(this.m_hSave, value); }
      remove { this.m_hSave = (PalettePersistEventHandler) Delegate.Remove(this.m_hSave, value); }
    }

    public event PaletteActivatedEventHandler PaletteActivated
    {
      add { this.m_hPaletteActivated = (PaletteActivatedEventHandler) Delegate.Combine(this.m_hPaletteActivated, value); }
      remove { this.m_hPaletteActivated = (PaletteActivatedEventHandler) Delegate.Remove(this.m_hPaletteActivated, value); }
    }

    public event PaletteSetStateEventHandler StateChanged
    {
      add { this.m_hState = (PaletteSetStateEventHandler) Delegate.Combine(this.m_hState, value); }
      remove { this.m_hState = (PaletteSetStateEventHandler) Delegate.Remove(this.m_hState, value); }
    }

    public event PaletteSetSizeEventHandler SizeChanged
    {
      add { this.m_hSize = (PaletteSetSizeEventHandler) Delegate.Combine(this.m_hSize, value); }
      remove { this.m_hSize = (PaletteSetSizeEventHandler) Delegate.Remove(this.m_hSize, value); }
    }
  }
}
