/*
 * Each delegate takes a sender object and one specific event data class, so a handler's signature
 * decides which events it can be attached to.
 */
using System;

namespace Seltevel.ApplicationServices
{
    // The delegates of the application, document collection and document events.

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public delegate void LispWillStartEventHandler(object sender, LispWillStartEventArgs e);

    public delegate void UnknownCommandEventHandler(object sender, UnknownCommandEventArgs e);

    public delegate void DocumentBeginCloseEventHandler(object sender, DocumentBeginCloseEventArgs e);

    public delegate void LayoutSwitchingEventHandler(object sender, LayoutSwitchingEventArgs e);

    public delegate void LayoutSwitchedEventHandler(object sender, LayoutSwitchedEventArgs e);

    /// <summary>
    /// Shared by most DocumentCollection events, such as DocumentCreated and DocumentToBeDestroyed;
    /// DocumentDestroyed and DocumentActivationChanged have delegates of their own.
    /// </summary>
    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

    public delegate void DocumentActivationChangedEventHandler(object sender, DocumentActivationChangedEventArgs e);

    public delegate void DocumentDestroyedEventHandler(object sender, DocumentDestroyedEventArgs e);

    /// <summary>
    /// Lock mode changes use three delegates, one each for DocumentLockModeWillChange,
    /// DocumentLockModeChanged and DocumentLockModeChangeVetoed.
    /// </summary>
    public delegate void DocumentLockModeChangedEventHandler(object sender, DocumentLockModeChangedEventArgs e);

    public delegate void DocumentLockModeWillChangeEventHandler(object sender, DocumentLockModeWillChangeEventArgs e);

    public delegate void DocumentLockModeChangeVetoedEventHandler(object sender, DocumentLockModeChangeVetoedEventArgs e);

    /// <summary>
    /// Used by Application.PreTranslateMessage; a handler that sets e.Handled, as FormsMessageLoop
    /// does for modeless Winforms, marks the message as taken.
    /// </summary>
    public delegate void PreTranslateMessageEventHandler(object sender, PreTranslateMessageEventArgs e);

    public delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);

    public delegate void SystemVariableChangingEventHandler(object sender, SystemVariableChangingEventArgs e);

    /// <summary>
    /// Used by Application.BeginDoubleClick, whose event data carries the picked point as a
    /// Point3d.
    /// </summary>
    public delegate void BeginDoubleClickEventHandler(object sender, BeginDoubleClickEventArgs e);
}
