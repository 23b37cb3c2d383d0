// Stands in for the native CAD host: its ribbon. The host keeps one ribbon control; a panel shows a
// panel source and belongs to a tab; each native block's state is a NativeRibbonItem (kind, button
// style, visibility, enabled state, width, text box flags, the current item of a list, the
// split-button behaviour, and the wrapper the host keeps). Showing and hiding the ribbon (NativeRibbon,
// raised by thcad's typed lines) reaches the control's wrapper through Loaded and IsVisibleChanged.
using System;
using System.Collections.Generic;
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
    // Panels: the source shown.
    public IntPtr Source;
    // The control: loaded on its first show.
    public bool Loaded;

    internal static unsafe NativeRibbonItem Get(void* p) => NativeObjects.Get<NativeRibbonItem>(p);
}

internal static unsafe partial class NativeMethods
{
    private static IntPtr s_ribbonControl;
    private static readonly HashSet<DisposableWrapper> s_hooks = new HashSet<DisposableWrapper>();

    /// <summary>The host's one ribbon control, made on first use.</summary>
    internal static IntPtr GetRibbonControl()
    {
        if (s_ribbonControl == IntPtr.Zero)
            s_ribbonControl = NativeObjects.New(new NativeRibbonItem { Kind = typeof(RibbonControl), Visible = false });
        return s_ribbonControl;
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
        if (NativeObjects.Get<NativeRibbonItem>(panel.UnmanagedObject) != null)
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

    /// <summary>The host's ribbon here has no tabs: no panel sits in one.</summary>
    internal static IntPtr GetRibbonPanelTab(AcRibbonPanel* panel) => IntPtr.Zero;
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
    internal static AcRibbonUtils.RibbonButtonStyle getStyle(AcRibbonItem* item) => NativeRibbonItem.Get(item)?.Style ?? AcRibbonUtils.RibbonButtonStyle.smallWithText;

    internal static void setStyle(AcRibbonItem* item, AcRibbonUtils.RibbonButtonStyle style)
    {
        NativeRibbonItem s = NativeRibbonItem.Get(item);
        if (s != null)
            s.Style = style;
    }
}

internal static unsafe class RibbonItemMethods
{
    /// <summary>Carries out the clicks that the host holds for the item; the host here holds none.</summary>
    internal static void executeCommand(RibbonItem item)
    {
    }
}

/// <summary>The user's work on the host's ribbon: showing and hiding it.</summary>
internal static unsafe class NativeRibbon
{
    /// <summary>Shows or hides the ribbon: IsVisibleChanged on each change, then Loaded on the first show.</summary>
    internal static void Show(bool show)
    {
        NativeRibbonItem state = NativeRibbonItem.Get((void*)NativeMethods.GetRibbonControl());
        if (state.Visible == show)
            return;
        state.Visible = show;
        RibbonControl control = state.Wrapper as RibbonControl;
        control?.NotifyVisibilityChanged(show);
        if (show && !state.Loaded)
        {
            state.Loaded = true;
            control?.NotifyLoaded();
        }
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
