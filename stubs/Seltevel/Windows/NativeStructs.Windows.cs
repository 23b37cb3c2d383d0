// Stands in for the native CAD host: the native structs of the host's windows, palette sets, panels,
// status bar, context menus and ribbon. Their state is kept in NativeObjects; the managed code only
// passes the pointers. The property-change blocks are read by the stand-in's own functions.
internal struct AcMgPanel { }
internal struct AcMgPalette { }
internal struct AcMgPaletteSet { }
internal struct CAdUiPalette { }
internal struct CAdUiDockControlBar { }
internal struct CFrameWnd { }
internal struct CControlBar { }
internal struct HWND__ { }
internal struct HDC__ { }
internal struct HICON__ { }
public struct AcApStatusBar { }
internal struct AcStatusBarItem { }
internal struct AcPane { }
internal struct ContextMenuExtensionImpl { }
internal struct AcRibbonControl { }
internal struct AcRibbonItem { }
internal struct AcRibbonCommandItem { }
internal struct AcRibbonListButton { }
internal struct AcRibbonSplitButton { }
internal struct AcRibbonCombo { }
internal struct AcRibbonTextBox { }
internal struct AcRibbonPanel { }
internal struct AcRibbonPanelBreak { }
internal struct AcRibbonRowBreak { }
internal struct AcRibbonRowPanel { }

internal struct CAdUiPaletteSet
{
    internal enum AdUiTitleBarLocation
    {
        kLeft = 0,
        kRight = 1,
    }
}

/// <summary>A window rectangle in pixels, as the host reports it.</summary>
internal struct tagRECT
{
    public int left;
    public int top;
    public int right;
    public int bottom;
}

internal struct AcRibbonUtils
{
    internal enum RibbonButtonStyle
    {
        largeWithHorizontalText = 0,
        largeWithText = 1,
        largeWithoutText = 2,
        smallWithText = 3,
        smallWithoutText = 4,
        textOnly = 5,
    }

    internal enum RibbonProperty
    {
        kDropDownOpen = 0,
        kSelectedItem = 1,
    }

    internal enum RibbonSplitButtonBehavior
    {
        kAcDropDownFollow = 0,
        kAcDropDownNoFollow = 1,
        kAcSplitFollow = 2,
        kAcSplitNoFollow = 3,
        kAcSplitFollowStaticText = 4,
    }

    /// <summary>The block the host passes with an int property change of a ribbon item.</summary>
    internal struct IntPropertyChange
    {
        public RibbonProperty Property;
        public int Value;
    }

    /// <summary>The block the host passes with a bool property change of a ribbon item.</summary>
    internal struct BoolPropertyChange
    {
        public RibbonProperty Property;
        public int Value;
    }
}
