// Stands in for the native CAD host: its status bar. For each status bar block it keeps the panes and
// the tray items in order (each a native block whose state is a NativeStatusBarItem: its name, its
// label on the strip and the managed wrapper that gets its events). The bar is a StatusStrip docked
// at the bottom of the main window; a click on a label raises MouseDown, a removal Deleted.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Seltevel.Windows;

internal sealed class NativeStatusBarItem
{
    public string Name;
    public bool Tray;
    public ToolStripStatusLabel Label;
    public StatusBarItem Owner;

    /// <summary>Raises MouseDown on the item's wrapper, as a click on its label does.</summary>
    internal void MouseDown(bool doubleClick, int x, int y, MouseButtons button)
    {
        Owner?.FireMouseDown(new StatusBarMouseDownEventArgs(doubleClick, x, y, button));
    }
}

internal sealed class NativeStatusBar
{
    private static readonly Dictionary<IntPtr, NativeStatusBar> s_bars = new Dictionary<IntPtr, NativeStatusBar>();

    public readonly List<IntPtr> Panes = new List<IntPtr>();
    public readonly List<IntPtr> TrayItems = new List<IntPtr>();
    private StatusStrip m_strip;

    internal static unsafe NativeStatusBar Get(AcApStatusBar* bar)
    {
        if (bar == null)
            return null;
        lock (s_bars)
        {
            if (!s_bars.TryGetValue((IntPtr)bar, out NativeStatusBar state))
                s_bars[(IntPtr)bar] = state = new NativeStatusBar();
            return state;
        }
    }

    /// <summary>The status bars made so far (the application's one, once asked for).</summary>
    internal static NativeStatusBar[] All
    {
        get { lock (s_bars) return s_bars.Values.ToArray(); }
    }

    internal List<IntPtr> Items(bool tray) => tray ? TrayItems : Panes;

    /// <summary>The strip that shows the bar, made at the bottom of the main window on first use.</summary>
    internal StatusStrip Strip
    {
        get
        {
            if (m_strip == null)
            {
                m_strip = new StatusStrip { Dock = DockStyle.Bottom };
                NativeWindow.MainWindow?.Controls.Add(m_strip);
            }
            return m_strip;
        }
    }

    internal IntPtr Add(bool tray, string name)
    {
        var item = new NativeStatusBarItem { Name = name, Tray = tray, Label = new ToolStripStatusLabel(name) };
        IntPtr block = NativeObjects.New(item);
        item.Label.MouseDown += (s, e) => item.MouseDown(e.Clicks > 1, e.X, e.Y, e.Button);
        // Tray items sit at the right end of the strip, after the panes.
        if (tray)
            Strip.Items.Add(item.Label);
        else
            Strip.Items.Insert(Panes.Count, item.Label);
        Items(tray).Add(block);
        return block;
    }

    internal bool Remove(bool tray, IntPtr block)
    {
        if (!Items(tray).Remove(block))
            return false;
        NativeStatusBarItem item = NativeObjects.Get<NativeStatusBarItem>(block);
        Strip.Items.Remove(item.Label);
        item.Label.Dispose();
        item.Owner?.FireDeleted(EventArgs.Empty);
        NativeObjects.Free(block);
        return true;
    }

    /// <summary>The item with the name, panes first, or null.</summary>
    internal NativeStatusBarItem Find(string name)
    {
        return Panes.Concat(TrayItems).Select(p => NativeObjects.Get<NativeStatusBarItem>(p))
            .FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
    }
}

internal static unsafe partial class Module1
{
    internal static HWND__* acedGetStatusBarHwnd(AcApStatusBar* bar)
    {
        NativeStatusBar state = NativeStatusBar.Get(bar);
        return state == null ? null : (HWND__*)state.Strip.Handle;
    }

    internal static int acedStatusBarGetCount(AcApStatusBar* bar, bool tray)
    {
        NativeStatusBar state = NativeStatusBar.Get(bar);
        return state == null ? 0 : state.Items(tray).Count;
    }

    internal static AcStatusBarItem* acedStatusBarGetItem(AcApStatusBar* bar, bool tray, int index)
    {
        NativeStatusBar state = NativeStatusBar.Get(bar);
        if (state == null || index < 0 || index >= state.Items(tray).Count)
            return null;
        return (AcStatusBarItem*)state.Items(tray)[index];
    }

    internal static AcStatusBarItem* acedStatusBarAdd(AcApStatusBar* bar, bool tray, string name)
    {
        NativeStatusBar state = NativeStatusBar.Get(bar);
        return state == null ? null : (AcStatusBarItem*)state.Add(tray, name);
    }

    internal static bool acedStatusBarRemove(AcApStatusBar* bar, bool tray, AcStatusBarItem* item)
    {
        NativeStatusBar state = NativeStatusBar.Get(bar);
        return state != null && state.Remove(tray, (IntPtr)item);
    }

    internal static string acedStatusBarItemGetName(AcStatusBarItem* item)
    {
        return NativeObjects.Get<NativeStatusBarItem>(item)?.Name;
    }

    internal static StatusBarItem acedStatusBarItemGetOwner(AcStatusBarItem* item)
    {
        return NativeObjects.Get<NativeStatusBarItem>(item)?.Owner;
    }

    internal static void acedStatusBarItemSetOwner(AcStatusBarItem* item, StatusBarItem owner)
    {
        NativeStatusBarItem state = NativeObjects.Get<NativeStatusBarItem>(item);
        if (state != null)
            state.Owner = owner;
    }
}
