// Stands in for the native CAD host: its ribbon. The host's model is a ribbon control holding tabs,
// tabs holding panels, a panel showing a panel source, and items (a native block each, whose state is
// a NativeRibbonItem: kind, button style, visibility, enabled state, width, text box flags, the current
// item of a list, the split-button behaviour, the command callback and the wrapper the host keeps).
// A click runs the item's command callback; the item's pending clicks run when executeCommand asks.
// Showing the ribbon raises Loaded and the visibility change on its control's wrappers; a combo's
// drop-down and selection reach the combo's wrapper. The ribbon is WPF: nothing in a run drives it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Seltevel.Windows;
using Teigha.Runtime;

internal sealed class NativeRibbonItem
{
    public Type Kind;
    public DisposableWrapper Wrapper;
    public AcRibbonUtils.RibbonButtonStyle Style = AcRibbonUtils.RibbonButtonStyle.smallWithText;
    public bool Visible = true;
    public bool Enabled = true;
    public double Width = double.NaN;
    public bool ShowText = true;
    public bool ShowImage = true;
    public IntPtr Current;
    public AcRibbonUtils.RibbonSplitButtonBehavior Behavior;
    public IntPtr Callback;
    public int PendingClicks;
    // Panels: the source shown, the tab holding them. Tabs: the panels; the control: its tabs.
    public IntPtr Source;
    public IntPtr Tab;
    public readonly List<IntPtr> Children = new List<IntPtr>();

    internal static unsafe NativeRibbonItem Get(void* p) => NativeObjects.Get<NativeRibbonItem>(p);

    private unsafe delegate void CommandCallback(AcRibbonItem* sender, void* param);

    /// <summary>A click on the item (the ribbon is WPF, so nothing in a run clicks it).</summary>
    internal void Click(IntPtr item)
    {
        PendingClicks++;
        RunPending(item);
    }

    /// <summary>The user opens or closes the drop-down of a combo: the combo's wrapper hears of it.</summary>
    internal unsafe void DropDown(bool open)
    {
        var change = new AcRibbonUtils.BoolPropertyChange { Property = AcRibbonUtils.RibbonProperty.kDropDownOpen, Value = open ? 1 : 0 };
        (Wrapper as RibbonCombo)?.NotifyPropertyChangedBool(&change);
    }

    /// <summary>The user selects an entry of a combo.</summary>
    internal unsafe void Select(int index)
    {
        var change = new AcRibbonUtils.IntPropertyChange { Property = AcRibbonUtils.RibbonProperty.kSelectedItem, Value = index };
        (Wrapper as RibbonCombo)?.NotifyPropertyChangedInt(&change);
    }

    /// <summary>Runs the item's command callback once per click not yet carried out.</summary>
    internal unsafe void RunPending(IntPtr item)
    {
        while (PendingClicks > 0)
        {
            PendingClicks--;
            if (Callback != IntPtr.Zero && Enabled)
                ((CommandCallback)Marshal.GetDelegateForFunctionPointer(Callback, typeof(CommandCallback)))((AcRibbonItem*)item, null);
        }
    }
}

internal static unsafe partial class NativeMethods
{
    private static IntPtr s_ribbonControl;
    private static readonly HashSet<DisposableWrapper> s_hooks = new HashSet<DisposableWrapper>();

    internal static IntPtr CreateRibbonItem(Type kind) => NativeObjects.New(new NativeRibbonItem { Kind = kind });
    internal static IntPtr CreateRibbonTab() => NativeObjects.New(new NativeRibbonItem { Kind = typeof(RibbonTab) });
    internal static IntPtr CreateRibbonPanel() => NativeObjects.New(new NativeRibbonItem { Kind = typeof(RibbonPanel) });
    internal static IntPtr CreateRibbonPanelSource() => NativeObjects.New(new NativeRibbonItem { Kind = typeof(RibbonPanelSource) });

    /// <summary>The host's one ribbon control, made on first use.</summary>
    internal static IntPtr GetRibbonControl()
    {
        if (s_ribbonControl == IntPtr.Zero)
            s_ribbonControl = NativeObjects.New(new NativeRibbonItem { Kind = typeof(RibbonControl), Visible = false });
        return s_ribbonControl;
    }

    /// <summary>
    /// The ribbon is shown or hidden: its control wrappers hear Loaded on the first show and the
    /// visibility change each time.
    /// </summary>
    internal static void ShowRibbon(bool visible)
    {
        NativeRibbonItem control = NativeRibbonItem.Get((void*)GetRibbonControl());
        bool first = visible && !control.Visible;
        control.Visible = visible;
        DisposableWrapper[] hooked;
        lock (s_hooks)
            hooked = new List<DisposableWrapper>(s_hooks).ToArray();
        foreach (DisposableWrapper wrapper in hooked)
        {
            RibbonControl ribbon = wrapper as RibbonControl;
            if (ribbon == null || ribbon.UnmanagedObject != s_ribbonControl)
                continue;
            if (first)
                ribbon.NotifyLoaded();
            ribbon.NotifyVisibilityChanged(visible);
        }
    }

    internal static void AddRibbonTab(AcRibbonControl* control, IntPtr tab)
    {
        NativeRibbonItem.Get(control)?.Children.Add(tab);
    }

    internal static void RemoveRibbonTab(AcRibbonControl* control, IntPtr tab)
    {
        NativeRibbonItem.Get(control)?.Children.Remove(tab);
    }

    /// <summary>Keeps the wrapper for its native object, so the host's callbacks reach it.</summary>
    internal static void RibbonItemHooks(DisposableWrapper wrapper)
    {
        NativeRibbonItem item = NativeObjects.Get<NativeRibbonItem>(wrapper.UnmanagedObject);
        if (item != null)
            item.Wrapper = wrapper;
        lock (s_hooks)
            s_hooks.Add(wrapper);
    }

    /// <summary>The wrappers kept for the host; removing one forgets it.</summary>
    internal static ICollection<DisposableWrapper> RibbonItemUnHooks() => s_hooks;

    internal static void DeleteRibbonPanel(RibbonPanel panel)
    {
        NativeRibbonItem state = NativeObjects.Get<NativeRibbonItem>(panel.UnmanagedObject);
        if (state == null)
            return;
        NativeRibbonItem.Get((void*)state.Tab)?.Children.Remove(panel.UnmanagedObject);
        NativeObjects.Free(panel.UnmanagedObject);
    }

    internal static IntPtr GetRibbonPanelSource(AcRibbonPanel* panel) => NativeRibbonItem.Get(panel)?.Source ?? IntPtr.Zero;

    internal static bool SetRibbonPanelSource(AcRibbonPanel* panel, void* source)
    {
        NativeRibbonItem state = NativeRibbonItem.Get(panel);
        if (state == null || NativeRibbonItem.Get(source) == null)
            return false;
        state.Source = (IntPtr)source;
        return true;
    }

    internal static IntPtr GetRibbonPanelTab(AcRibbonPanel* panel) => NativeRibbonItem.Get(panel)?.Tab ?? IntPtr.Zero;
    internal static bool IsRibbonPanelEnabled(AcRibbonPanel* panel) => NativeRibbonItem.Get(panel)?.Enabled ?? false;
    internal static void SetRibbonPanelEnabled(AcRibbonPanel* panel, bool value) { NativeRibbonItem s = NativeRibbonItem.Get(panel); if (s != null) s.Enabled = value; }
    internal static bool IsRibbonPanelVisible(AcRibbonPanel* panel) => NativeRibbonItem.Get(panel)?.Visible ?? false;
    internal static void SetRibbonPanelVisible(AcRibbonPanel* panel, bool value) { NativeRibbonItem s = NativeRibbonItem.Get(panel); if (s != null) s.Visible = value; }

    internal static bool IsRibbonItemVisible(AcRibbonItem* item) => NativeRibbonItem.Get(item)?.Visible ?? false;
    internal static void SetRibbonItemVisible(AcRibbonItem* item, bool value) { NativeRibbonItem s = NativeRibbonItem.Get(item); if (s != null) s.Visible = value; }
    internal static bool IsRibbonItemEnabled(AcRibbonItem* item) => NativeRibbonItem.Get(item)?.Enabled ?? false;
    internal static void SetRibbonItemEnabled(AcRibbonItem* item, bool value) { NativeRibbonItem s = NativeRibbonItem.Get(item); if (s != null) s.Enabled = value; }
    internal static double GetRibbonItemWidth(AcRibbonItem* item) => NativeRibbonItem.Get(item)?.Width ?? double.NaN;
    internal static void SetRibbonItemWidth(AcRibbonItem* item, double value) { NativeRibbonItem s = NativeRibbonItem.Get(item); if (s != null) s.Width = value; }

    internal static void SetRibbonCommandCallback(AcRibbonCommandItem* item, IntPtr callback)
    {
        NativeRibbonItem s = NativeRibbonItem.Get(item);
        if (s != null)
            s.Callback = callback;
    }

    internal static AcRibbonUtils.RibbonProperty GetPropertyName(AcRibbonUtils.IntPropertyChange* change) => change->Property;
    internal static AcRibbonUtils.RibbonProperty GetPropertyName(AcRibbonUtils.BoolPropertyChange* change) => change->Property;
    internal static bool IsDropDownOpen(AcRibbonUtils.BoolPropertyChange* change) => change->Value != 0;

    internal static bool GetTextBoxShowText(AcRibbonTextBox* box) => NativeRibbonItem.Get(box)?.ShowText ?? false;
    internal static void SetTextBoxShowText(AcRibbonTextBox* box, bool value) { NativeRibbonItem s = NativeRibbonItem.Get(box); if (s != null) s.ShowText = value; }
    internal static void SetTextBoxShowImage(AcRibbonTextBox* box, bool value) { NativeRibbonItem s = NativeRibbonItem.Get(box); if (s != null) s.ShowImage = value; }

    internal static IntPtr GetCurrent(AcRibbonListButton* list) => NativeRibbonItem.Get(list)?.Current ?? IntPtr.Zero;
    internal static void SetCurrent(AcRibbonListButton* list, AcRibbonItem* item) { NativeRibbonItem s = NativeRibbonItem.Get(list); if (s != null) s.Current = (IntPtr)item; }

    internal static AcRibbonUtils.RibbonSplitButtonBehavior GetSplitButtonBehavior(AcRibbonSplitButton* button) => NativeRibbonItem.Get(button)?.Behavior ?? AcRibbonUtils.RibbonSplitButtonBehavior.kAcDropDownFollow;
    internal static void SetSplitButtonBehavior(AcRibbonSplitButton* button, AcRibbonUtils.RibbonSplitButtonBehavior value) { NativeRibbonItem s = NativeRibbonItem.Get(button); if (s != null) s.Behavior = value; }
}

internal static unsafe class AcRibbonUtilsMethods
{
    /// <summary>The button style of the item.</summary>
    internal static AcRibbonUtils.RibbonButtonStyle getImpObj(AcRibbonItem* item) => NativeRibbonItem.Get(item)?.Style ?? AcRibbonUtils.RibbonButtonStyle.smallWithText;

    internal static void readonly_setStyle(AcRibbonItem* item, AcRibbonUtils.RibbonButtonStyle style)
    {
        NativeRibbonItem s = NativeRibbonItem.Get(item);
        if (s != null)
            s.Style = style;
    }
}

internal static unsafe class RibbonItemMethods
{
    /// <summary>Runs the clicks on the item that the host has not carried out yet.</summary>
    internal static void executeCommand(RibbonItem item)
    {
        NativeRibbonItem.Get((void*)item.UnmanagedObject)?.RunPending(item.UnmanagedObject);
    }
}

internal static unsafe class NonZeroWrapper
{
    /// <summary>The wrapper the host keeps for the item, or a new one of the item's kind.</summary>
    internal static object wrapNonZero(AcRibbonItem* item, bool autoDelete)
    {
        NativeRibbonItem s = NativeRibbonItem.Get(item);
        if (s == null)
            return null;
        if (s.Wrapper == null || s.Wrapper.IsDisposed)
        {
            s.Wrapper = DisposableWrapper.Create(s.Kind, (IntPtr)item, autoDelete);
            NativeMethods.RibbonItemHooks(s.Wrapper);
        }
        return s.Wrapper;
    }
}
