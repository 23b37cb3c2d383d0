using System;

namespace Seltevel.Windows
{
    /// <summary>
    /// The sides a palette set or panel docks to; the values are the host's control-bar alignments.
    /// </summary>
    [Flags]
    public enum DockSides
    {
        None = 0,
        Left = 0x1000,
        Top = 0x2000,
        Right = 0x4000,
        Bottom = 0x8000,
    }

    /// <summary>
    /// The state a palette set or panel has just entered.
    /// </summary>
    public enum StateEventIndex
    {
        Show = 0,
        Hide = 1,
        Dock = 2,
    }

    /// <summary>
    /// Title bar buttons and behaviour of a palette set.
    /// </summary>
    [Flags]
    public enum PaletteSetStyles
    {
        ShowPropertiesMenu = 0x2,
        ShowAutoHideButton = 0x4,
        ShowCloseButton = 0x8,
        NameEditable = 0x10,
        Snappable = 0x20,
        ShowTabForSingle = 0x40,
        UsePaletteNameAsTitleForSingle = 0x80,
    }

    /// <summary>
    /// The side of a floating palette set that carries its title bar.
    /// </summary>
    public enum PaletteSetTitleBarLocation
    {
        Left = 0,
        Right = 1,
    }

    public enum RibbonItemSize
    {
        Standard = 0,
        Large = 1,
    }

    public enum RibbonSplitButtonBehavior
    {
        DropDownFollow = 0,
        DropDownNoFollow = 1,
        SplitFollow = 2,
        SplitNoFollow = 3,
        SplitFollowStaticText = 4,
    }
}
