// Stands in for the native CAD host: its palette sets. A palette set is a window block whose state is a
// NativePaletteSet: a tool form owned by the main window, with one tab per palette. It keeps the
// palettes in order with the active one, the icon, opacity, roll-up, style, title-bar side, keep-focus
// and the control bar it docks to, and raises the events the managed PaletteSet handles.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Seltevel.Windows;

internal sealed class NativePaletteSet : NativeWindow
{
    /// <summary>The control-bar ids the set docks to (top, left, right, bottom, floating).</summary>
    internal const uint DockTop = 59419, DockLeft = 59420, DockRight = 59421, DockBottom = 59422, Floating = 59423;

    internal sealed class Page
    {
        public IntPtr Block;
        public TabPage Tab;
    }

    public readonly Form Form;
    public readonly TabControl Tabs;
    public readonly List<Page> Pages = new List<Page>();
    public PaletteSet Owner;
    public int Active = -1;
    public int Opacity = 100;
    public bool AutoRollUp;
    public bool RolledUp;
    public uint Style;
    public CAdUiPaletteSet.AdUiTitleBarLocation TitleBar;
    public bool KeepFocus;
    public uint DockBar;
    public bool Loaded;
    /// <summary>True while the frame shows the set's control bar.</summary>
    public bool Shown;
    private int m_unrolledHeight;

    public NativePaletteSet()
    {
        Form = new Form
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow,
            ShowInTaskbar = false,
            StartPosition = FormStartPosition.Manual,
            Size = new Size(300, 400),
        };
        Tabs = new TabControl { Dock = DockStyle.Fill };
        Form.Controls.Add(Tabs);
        Control = Form;
        Tabs.SelectedIndexChanged += (s, e) =>
        {
            if (Tabs.SelectedIndex >= 0 && Tabs.SelectedIndex != Active)
                Activate(Tabs.SelectedIndex);
        };
        Form.Resize += (s, e) => RaiseSize();
        // The close button hides the set, as the host's palette sets do.
        Form.FormClosing += (s, e) =>
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Show(false);
            }
        };
    }

    internal static unsafe NativePaletteSet Get(void* set) => NativeObjects.Get<NativePaletteSet>(set);

    /// <summary>Makes a palette active, raising PaletteActivated (new, old) on the owner.</summary>
    internal bool Activate(int index)
    {
        if (index < 0 || index >= Pages.Count)
            return false;
        int old = Active;
        if (old == index)
            return true;
        Active = index;
        if (Tabs.SelectedIndex != index)
            Tabs.SelectedIndex = index;
        Owner?.OnPaletteActivatedEvent(new PaletteActivatedEventArgs(new Palette(Owner, index), old >= 0 && old < Pages.Count ? new Palette(Owner, old) : null));
        return true;
    }

    /// <summary>Shows or hides the set: the first show loads its settings, each change raises the state event.</summary>
    internal void Show(bool show)
    {
        if (show && !Loaded)
        {
            Loaded = true;
            Persist(load: true);
        }
        bool changed = Shown != show;
        Shown = show;
        if (show && Form.Owner == null && MainWindow != null)
            Form.Owner = MainWindow;
        Form.Visible = show;
        if (changed)
            Owner?.OnPaletteSetStateEvent(new PaletteSetStateEventArgs(show ? StateEventIndex.Show : StateEventIndex.Hide));
    }

    /// <summary>Places the set along a side of the main window, or leaves it floating where it is.</summary>
    internal void Dock(uint bar)
    {
        DockBar = bar;
        if (MainWindow == null || bar == Floating)
            return;
        DockOn(Form, bar == DockLeft ? DockSides.Left : bar == DockRight ? DockSides.Right : bar == DockTop ? DockSides.Top : DockSides.Bottom, 0, 1);
        if (Shown)
            Owner?.OnPaletteSetStateEvent(new PaletteSetStateEventArgs(StateEventIndex.Dock));
    }

    /// <summary>Rolls the set up to its title bar, or back down to its height.</summary>
    internal void Roll(bool up)
    {
        if (up == RolledUp)
            return;
        RolledUp = up;
        if (up)
        {
            m_unrolledHeight = Form.Height;
            Form.Height = Form.Height - Form.ClientSize.Height;
        }
        else if (m_unrolledHeight > 0)
            Form.Height = m_unrolledHeight;
    }

    private void RaiseSize()
    {
        if (Owner == null || Form.IsDisposed)
            return;
        Size size = Form.Size;
        Owner.OnPaletteSetSizeEvent(new PaletteSetSizeEventArgs(size.Width, size.Height, size.Width / Scale(Form, false), size.Height / Scale(Form, true)));
    }

    /// <summary>Raises Load or Save with the set's section of the user configuration, closed afterwards.</summary>
    private void Persist(bool load)
    {
        if (Owner == null)
            return;
        Seltevel.ApplicationServices.IConfigurationSection section = Owner.CreateConfigSection();
        try
        {
            if (load)
                Owner.OnPalettePersistLoadEvent(new PalettePersistEventArgs(section));
            else
                Owner.OnPalettePersistSaveEvent(new PalettePersistEventArgs(section));
        }
        finally
        {
            section.Close();
        }
    }

    /// <summary>Closing the set saves its settings (if they were ever loaded), then frees the palettes.</summary>
    internal override void Destroy()
    {
        if (Loaded)
            Persist(load: false);
        foreach (Page page in Pages)
            NativeObjects.Free(page.Block);
        Pages.Clear();
        Owner = null;
        base.Destroy();
    }
}

internal static unsafe partial class Module1
{
    internal static AcMgPaletteSet* AcMgPaletteSet_create()
    {
        return (AcMgPaletteSet*)NativeWindow.Register(new NativePaletteSet());
    }

    /// <summary>Names the set and keeps its managed owner for the events.</summary>
    internal static void AcMgPaletteSet_init(AcMgPaletteSet* set, PaletteSet owner, string name)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        s.Owner = owner;
        s.Form.Text = name;
        s.Form.Name = name;
    }

    /// <summary>Adds a palette (a tab showing the control); the first one becomes active.</summary>
    internal static CAdUiPalette* AcMgPaletteSet_add(AcMgPaletteSet* set, string name, Control control)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        if (s == null || control == null)
            return null;
        var page = new NativePaletteSet.Page { Tab = new TabPage(name) };
        page.Block = NativeObjects.New(page);
        control.Dock = DockStyle.Fill;
        page.Tab.Controls.Add(control);
        s.Pages.Add(page);
        if (s.Active < 0)
            s.Active = 0;
        s.Tabs.TabPages.Add(page.Tab);
        return (CAdUiPalette*)page.Block;
    }

    internal static int tpa(CAdUiPaletteSet* set)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        return s == null ? 0 : s.Pages.Count;
    }

    internal static CAdUiPalette* toz(CAdUiPaletteSet* set, int index)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        if (s == null || index < 0 || index >= s.Pages.Count)
            return null;
        return (CAdUiPalette*)s.Pages[index].Block;
    }

    internal static bool tqa(CAdUiPaletteSet* set, int index)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        return s != null && s.Activate(index);
    }

    /// <summary>Removes a palette; the active index follows the palettes that stay.</summary>
    internal static bool tpy(CAdUiPaletteSet* set, int index)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        if (s == null || index < 0 || index >= s.Pages.Count)
            return false;
        NativePaletteSet.Page page = s.Pages[index];
        s.Pages.RemoveAt(index);
        if (s.Active > index || s.Active >= s.Pages.Count)
            s.Active--;
        s.Tabs.TabPages.Remove(page.Tab);
        page.Tab.Dispose();
        NativeObjects.Free(page.Block);
        return true;
    }

    internal static HICON__* tpg(CAdUiPaletteSet* set, int big)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        return s == null ? null : (HICON__*)s.Icon;
    }

    internal static void tpf(CAdUiPaletteSet* set, HICON__* icon, int big)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        if (s != null)
            s.Icon = (IntPtr)icon;
    }

    internal static int tpx(CAdUiPaletteSet* set)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        return s != null && s.AutoRollUp ? 1 : 0;
    }

    internal static bool tpw(CAdUiPaletteSet* set, int autoRollUp)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        if (s == null)
            return false;
        s.AutoRollUp = autoRollUp != 0;
        return true;
    }

    /// <summary>Positive while the set floats (never docked, or docked to the floating bar).</summary>
    internal static int tpv(CAdUiDockControlBar* bar)
    {
        NativePaletteSet s = NativePaletteSet.Get(bar);
        return s != null && (s.DockBar == 0 || s.DockBar == NativePaletteSet.Floating) ? 1 : 0;
    }

    internal static void tpu(CAdUiDockControlBar* bar, uint barId, long rect)
    {
        NativePaletteSet.Get(bar)?.Dock(barId);
    }

    /// <summary>The frame shows or hides one of its control bars.</summary>
    internal static void tps(CFrameWnd* frame, CControlBar* bar, int show, int delay)
    {
        NativePaletteSet.Get(bar)?.Show(show != 0);
    }

    internal static int tpi(CAdUiPaletteSet* set)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        return s == null ? 0 : s.Opacity;
    }

    internal static void tph(CAdUiPaletteSet* set, int opacity)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        if (s == null)
            return;
        s.Opacity = opacity;
        s.Form.Opacity = Math.Max(0, Math.Min(100, opacity)) / 100.0;
    }

    internal static int tpr(CAdUiPaletteSet* set)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        return s != null && s.RolledUp ? 1 : 0;
    }

    internal static void tpq(CAdUiPaletteSet* set)
    {
        NativePaletteSet.Get(set)?.Roll(true);
    }

    internal static void tpp(CAdUiPaletteSet* set, bool delay)
    {
        NativePaletteSet.Get(set)?.Roll(false);
    }

    internal static uint tpo(CAdUiPaletteSet* set)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        return s == null ? 0u : s.Style;
    }

    internal static void tpn(CAdUiPaletteSet* set, uint style)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        if (s == null)
            return;
        s.Style = style;
        // Without the close button (ShowCloseButton) the tool window has no control box.
        s.Form.ControlBox = (style & (uint)PaletteSetStyles.ShowCloseButton) != 0;
    }

    internal static CAdUiPaletteSet.AdUiTitleBarLocation tpm(CAdUiPaletteSet* set)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        return s == null ? CAdUiPaletteSet.AdUiTitleBarLocation.kLeft : s.TitleBar;
    }

    internal static void tpl(CAdUiPaletteSet* set, CAdUiPaletteSet.AdUiTitleBarLocation location)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        if (s != null)
            s.TitleBar = location;
    }

    internal static bool qau(AcMgPaletteSet* set)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        return s != null && s.KeepFocus;
    }

    internal static void qba(AcMgPaletteSet* set, bool keepFocus)
    {
        NativePaletteSet s = NativePaletteSet.Get(set);
        if (s != null)
            s.KeepFocus = keepFocus;
    }
}
