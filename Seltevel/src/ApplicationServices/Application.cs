using Seltevel.Windows;
using Seltevel.Publishing;
using System;
using Teigha.Runtime;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows;
using SD = System.Drawing;
using System.Collections;

namespace Seltevel.ApplicationServices
{
    public sealed partial class Application
    {
        #region application data

        /// <summary>
        /// Assigned to every Windows Forms modal dialog shown through ShowModalDialog before
        /// ShowDialog runs, so the dialog's taskbar button has an icon. While it is null, each form
        /// keeps its own icon.
        /// </summary>
        internal static System.Drawing.Icon m_appIcon;

        /// <summary>
        /// Created by the DocumentManager getter on first access. Every later access returns this
        /// same instance.
        /// </summary>
        internal static DocumentCollection m_documentManager;

        /// <summary>
        /// Keyed by the unmanaged document pointer. Document disposal refuses to go ahead while its
        /// pointer is still a key here.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<IntPtr, Seltevel.ApplicationServices.Document> m_docMap = new System.Collections.Generic.Dictionary<IntPtr, Seltevel.ApplicationServices.Document>();

        static UserConfigurationManager m_userConfigurationManager;

        /// <summary>
        /// Shared by default and object context menu extensions, so an extension added both ways is
        /// listed only once. It is created on first add or remove and never set back to null.
        /// </summary>
        static ArrayList m_defContextMenuExts;

        static Publisher m_Publisher;

        static EventHandler m_pBeginQuitEvent;

        static EventHandler m_pQuitAbortedEvent;

        static EventHandler m_pQuitWillStartEvent;

        static EventHandler m_pOnIdle;

        /// <summary>
        /// OnIdleCallback has this signature: no arguments and no result.
        /// </summary>
        internal delegate void OnIdleDelegate();

        private static OnIdleDelegate m_pDelegate;

        static GCHandle delegateHandle;

        static PreTranslateMessageEventHandler m_pOnPreTranslateMessage;

        /// <summary>
        /// The bool result is marshalled as a single byte (U1). The argument is a raw pointer to
        /// the native message structure.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe delegate bool OnPreTranslateMsgDelegate(Teigha.IntPtrs.TagMSG* msg);

        private static OnPreTranslateMsgDelegate m_pOnPreTranslateMessageDelegate;

        static GCHandle delegateHandlePreTranslateMessage;

        #endregion

        static SystemVariableChangedEventHandler m_pSystemVariableChangedEvent;

        static SystemVariableChangingEventHandler m_pSystemVariableChangingEvent;

        static BeginDoubleClickEventHandler m_hBeginDoubleClickEvent;

        #region build custom process loop

        #region maintain dialogs in z order

        /// <summary>
        /// Setup the STA thread to marshal and call from the UI.
        /// </summary>
        internal static void Initialize()
        {
            // With this synchronization context installed, work posted to the current
            // SynchronizationContext on this thread runs through the Windows Forms message pump.
            // It has to be set before any such code captures the context.
            System.Threading.SynchronizationContext.SetSynchronizationContext(
                new WindowsFormsSynchronizationContext()
            );

            // Register WinForms callbacks
            System.Windows.Forms.Application.RegisterMessageLoop(
                new System.Windows.Forms.Application.MessageLoopCallback(
                    FormsMessageLoop.MessageLoopCallback));

            // FormsMessageLoop.OnWinformsEnterThreadModal handles EnterThreadModal
            // event to keep floating controls visible
            // when current modal WinForm.ShowDialog() is shown
            System.Windows.Forms.Application.EnterThreadModal += 
                new EventHandler(FormsMessageLoop.OnWinformsEnterThreadModal);

            // FormsMessageLoop.OnWinformsLeaveThreadModal handles LeaveThreadModal
            // event to hide floating controls
            // when current modal WinForm.ShowDialog() is closing
            System.Windows.Forms.Application.LeaveThreadModal +=
                new EventHandler(FormsMessageLoop.OnWinformsLeaveThreadModal);
        }

        /// <summary>
        /// Optional cleanup code is invoked before quitting the app.
        /// </summary>
        internal static void CleanUp()
        {
            // A forced full collection followed by a wait for pending finalizers makes wrapper
            // finalizers run here, before quitting goes on, rather than at some unknown later
            // point.
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
            GC.WaitForPendingFinalizers();
        }

        #endregion

        #endregion

        // All the delegate support methods follow.

        internal static void OnBeginQuitEvent(EventArgs e)
        {
            // These events are static, so handlers always get a null sender. Each raiser does
            // nothing when no one is subscribed.
            if (m_pBeginQuitEvent != null)
                m_pBeginQuitEvent(null, e);
        }

        internal static void OnQuitAbortedEvent(EventArgs e)
        {
            if (m_pQuitAbortedEvent != null)
                m_pQuitAbortedEvent(null, e);
        }

        internal static void OnQuitWillStartEvent(EventArgs e)
        {
            if (m_pQuitWillStartEvent != null)
                m_pQuitWillStartEvent(null, e);
        }

        internal static void OnSystemVariableChanged(SystemVariableChangedEventArgs e)
        {
            if (m_pSystemVariableChangedEvent != null)
                m_pSystemVariableChangedEvent(null, e);
        }

        internal static void OnSystemVariableChanging(SystemVariableChangingEventArgs e)
        {
            if (m_pSystemVariableChangingEvent != null)
                m_pSystemVariableChangingEvent(null, e);
        }

        internal static void OnBeginDoubleClick(BeginDoubleClickEventArgs e)
        {
            if (m_hBeginDoubleClickEvent != null)
                m_hBeginDoubleClickEvent(null, e);
        }

        internal static void OnIdleCallback()
        {
            // The early return means idle ticks allocate nothing when no one is subscribed.
            // Otherwise each tick creates a new EventArgs.
            if (m_pOnIdle == null)
                return;
            EventArgs e = new EventArgs();
            m_pOnIdle(null, e);
        }

        /// <summary>
        /// SpecialName marks this as the raise accessor of the PreTranslateMessage event.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public static void raise_PreTranslateMessage(object sender, PreTranslateMessageEventArgs e)
        {
            if (m_pOnPreTranslateMessage == null)
                return;
            // Handlers run one at a time, in subscription order, instead of as one multicast call.
            // This lets the loop stop at the first handler that sets Handled. Handlers after it
            // never see the message.
            Delegate[] delegateArray = m_pOnPreTranslateMessage.GetInvocationList();
            for (int index = 0; index < delegateArray.Length; ++index)
            {
                ((PreTranslateMessageEventHandler)delegateArray[index])(sender, e);
                if (e.Handled)
                    break;
            }
        }

        // End of delegate support methods.

        internal Application()
        {

        }

        #region Windows Forms Dialog support

        /// <summary>
        /// Display either a Windows Form or an MFC CDialog systemModal or
        /// with a given owner handle with persistence.
        /// </summary>
        /// <param name="owner">Dialog owner, can be null.</param>
        /// <param name="form">Dialog to show.</param>
        /// <param name="persist">Whether to persist the position and size of the dialog.</param>
        /// <returns>The DialogResult.</returns>
        public static DialogResult ShowModalDialog
            (
                System.Windows.Forms.IWin32Window owner, 
                System.Windows.Forms.Form form, 
                [MarshalAs(UnmanagedType.U1)] bool persist
            )
        {
            DialogResult ret = DialogResult.None;
            // Persist the position and size if required.
            if (persist)
            {
                // Attached before ShowDialog so the saved position and size are applied when the
                // form loads and stored when it closes.
                form.Load += new System.EventHandler(DialogPersistence.FormLoadHandler);
                form.Closed += new System.EventHandler(DialogPersistence.FormCloseHandler);
            }

            // Mantain windows forms open/close C++ notification event
            form.Load += new System.EventHandler(FormsMessageLoop.OnWinformOpened);
            // Attached on every call, whatever the value of persist.
            form.Closed += new System.EventHandler(FormsMessageLoop.OnWinformClosed);

            // Keep floating controls visible
            FloatingFormHook pHook = new FloatingFormHook(form);
            // The hook is disposed in finally, so it is released even when ShowDialog throws.
            try
            {
                // Avoid TaskBar empty button
                if (m_appIcon != null)
                    form.Icon = m_appIcon;

                // ShowDialog blocks until the form closes. The Closed handlers, including the one
                // that stores the position, have run by the time it returns.
                ret = form.ShowDialog(owner);
            }
            finally
            {
                pHook.Dispose();
                // Removing with new delegate instances works because delegate removal matches by
                // target and method. This leaves the form free to be shown again, with each
                // notification attached once.
                form.Load -= new System.EventHandler(FormsMessageLoop.OnWinformOpened);
                form.Closed -= new System.EventHandler(FormsMessageLoop.OnWinformClosed);
                if (persist)
                {
                    form.Load -= new System.EventHandler(DialogPersistence.FormLoadHandler);
                    form.Closed -= new System.EventHandler(DialogPersistence.FormCloseHandler);
                }
            }

            return ret;
        }

        /// <summary>
        /// Display either a Windows Form or an MFC CDialog systemModal with persistence.
        /// </summary>
        /// <param name="owner">Dialog owner, cannot be null.</param>
        /// <param name="form">Dialog to show.</param>
        /// <returns>The DialogResult.</returns>
        public static DialogResult ShowModalDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form form)
        {
            // Always persists position and size.
            return ShowModalDialog(owner, form, true);
        }

        /// <summary>
        /// Display either a Windows Form or an MFC CDialog systemModal with persistence.
        /// </summary>
        /// <param name="form">Dialog to show.</param>
        /// <returns>The DialogResult.</returns>
        public static DialogResult ShowModalDialog(System.Windows.Forms.Form form)
        {
            // A null owner is passed straight to Form.ShowDialog, which then uses the currently
            // active window as owner.
            return ShowModalDialog(null, form, true);
        }

        /// <summary>
        /// Display either a Windows Form or an MFC CDialog as a modeless dialog box with a given owner handle with persistence.
        /// </summary>
        public static void ShowModelessDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form formToShow)
        {
            // Always persists position and size.
            ShowModelessDialog(owner, formToShow, true);
        }

        /// <summary>
        /// Display either a Windows Forms form or an MFC CDialog as a modeless dialog box with persistence.
        /// This method can be used to display a modeless Windows Forms form.
        /// </summary>
        public static void ShowModelessDialog(System.Windows.Forms.Form formToShow)
        {
            // Null owner, and always persists.
            ShowModelessDialog(null, formToShow, true);
        }

        /// <summary>
        /// Display WPF Window systemModal or with a given owner with persistence.
        /// </summary>
        /// <example>
        ///     // WPF snippet
        ///     void OnShowDialog(object sender, ExecutedRoutedEventArgs e)
        ///     {
        ///         Seltevel.ApplicationServices.Application.ShowModalWindow(this, new CSModalWindow());
        ///     }
        /// </example>
        /// <param name="owner">Dialog owner, can be null.</param>
        /// <param name="form">Dialog to show.</param>
        /// <param name="persist">Whether to persist the position and size of the dialog.</param>
        /// <returns>The DialogResult.</returns>
        public static bool? ShowModalWindow
            (
                System.Windows.Window owner, 
                System.Windows.Window form, 
                [MarshalAs(UnmanagedType.U1)] bool persist
            )
        {
            // A null WPF owner becomes IntPtr.Zero. WindowInteropHelper.Handle is also IntPtr.Zero
            // for a window whose HWND does not exist yet. Either way GetDialogBoxOwner receives a
            // zero handle.
            return ShowModalWindow(owner == null ? IntPtr.Zero : new WindowInteropHelper(owner).Handle, form, persist);
        }

        /// <summary>
        /// Display WPF Window systemModal or with a given owner with persistence.
        /// </summary>
        /// <example>
        ///     // WPF snippet
        ///     void OnShowDialog(object sender, ExecutedRoutedEventArgs e)
        ///     {
        ///         Seltevel.ApplicationServices.Application.ShowModalWindow(this, new CSModalWindow());
        ///     }
        /// </example>
        /// <param name="owner">Dialog owner, can be null.</param>
        /// <param name="form">Dialog to show.</param>
        /// <returns>The DialogResult.</returns>
        public static bool? ShowModalWindow(System.Windows.Window owner, System.Windows.Window form)
        {
            // Same as the overload above, with persist always true.
            return ShowModalWindow(owner == null ? IntPtr.Zero : new WindowInteropHelper(owner).Handle, form, true);
        }

        /// <summary>
        /// Display WPF Window systemModal or with a given owner with persistence.
        /// </summary>
        /// <example>
        ///     // WPF snippet
        ///     void OnShowDialog(object sender, ExecutedRoutedEventArgs e)
        ///     {
        ///         Seltevel.ApplicationServices.Application.ShowModalWindow(this, new CSModalWindow());
        ///     }
        /// </example>
        /// <param name="owner">Dialog owner, can be null.</param>
        /// <param name="form">Dialog to show.</param>
        /// <param name="persist">Whether to persist the position and size of the dialog.</param>
        /// <returns>The DialogResult.</returns>
        public static bool? ShowModalWindow
            (
                IntPtr owner, 
                System.Windows.Window form, 
                [MarshalAs(UnmanagedType.U1)] bool persist
            )
        {
            // Persist the position and size if required.
            if (persist)
            {
                // initialize the window from the values stored in the database.
                DialogPersistence.WindowLoadHandler(form, null);
                // register a handler to store the values upon close.
                form.Closed += new System.EventHandler(DialogPersistence.WindowCloseHandler);
            }

            // The handle is resolved here and set through WindowInteropHelper because Window.Owner
            // accepts only a WPF Window, not a raw HWND.
            owner = Teigha.IntPtrs.Module1.GetDialogBoxOwner(owner);

            WindowInteropHelper oHost = new WindowInteropHelper(form);
            // Must be set before ShowDialog so the dialog opens owned by that window.
            // WindowLoadHandler above has already applied the saved position at this point.
            oHost.Owner = owner;

            return form.ShowDialog();
        }

        /// <summary>
        /// Display Windows Presentation Foundation (WPF) Window systemModal or with a given owner with persistence.
        /// </summary>
        /// <example>
        ///     // WPF snippet
        ///     void OnShowDialog(object sender, ExecutedRoutedEventArgs e)
        ///     {
        ///         Seltevel.ApplicationServices.Application.ShowModalWindow(this, new CSModalWindow());
        ///     }
        /// </example>
        /// <param name="owner">Dialog owner, can be null.</param>
        /// <param name="form">Dialog to show.</param>
        /// <returns>The DialogResult.</returns>
        public static bool? ShowModalWindow(IntPtr owner, System.Windows.Window form)
        {
            // Always persists position and size.
            return ShowModalWindow(owner, form, true);
        }

        /// <summary>
        /// Display Windows Presentation Foundation (WPF) Window systemModal or with Seltevel as owner with persistence.
        /// </summary>
        /// <example>
        ///     // WPF snippet
        ///     void OnShowDialog(object sender, ExecutedRoutedEventArgs e)
        ///     {
        ///         Seltevel.ApplicationServices.Application.ShowModalWindow(new CSModalWindow());
        ///     }
        /// </example>
        /// <param name="form">Dialog to show.</param>
        /// <returns>The DialogResult.</returns>
        public static bool? ShowModalWindow(System.Windows.Window form)
        {
            // IntPtr.Zero is left for GetDialogBoxOwner to resolve.
            return ShowModalWindow(IntPtr.Zero, form, true);
        }

        /// <summary>
        /// Display Windows Presentation Foundation (WPF) Window as a modeless window with a given owner with persistence.
        /// </summary>
        /// <example>
        ///     // WPF snippet
        ///     void OnShowDialog(object sender, ExecutedRoutedEventArgs e)
        ///     {
        ///         Seltevel.ApplicationServices.Application.ShowModelessWindow(this, new CSCreationDialog());
        ///     }
        /// </example>
        /// <param name="owner">Dialog owner, can be null.</param>
        /// <param name="form">Dialog to show.</param>
        /// <param name="persist">Whether to persist the position and size of the dialog.</param>
        public static void ShowModelessWindow
            (
                System.Windows.Window owner, 
                System.Windows.Window form, 
                [MarshalAs(UnmanagedType.U1)] bool persist
            )
        {
            // A null owner becomes IntPtr.Zero, the same as in the modal overloads.
            ShowModelessWindow(owner == null ? IntPtr.Zero : new WindowInteropHelper(owner).Handle, form, persist);
        }

        /// <summary>
        /// Display Windows Presentation Foundation (WPF) Window as a modeless window with a given owner with persistence.
        /// </summary>
        /// <example>
        ///     // WPF snippet
        ///     void OnShowDialog(object sender, ExecutedRoutedEventArgs e)
        ///     {
        ///         Seltevel.ApplicationServices.Application.ShowModelessWindow(this, new CSCreationDialog());
        ///     }
        /// </example>
        /// <param name="owner">Dialog owner, can be null.</param>
        /// <param name="form">Dialog to show.</param>
        public static void ShowModelessWindow(System.Windows.Window owner, System.Windows.Window form)
        {
            // Same as above, with persist always true.
            ShowModelessWindow(owner == null ? IntPtr.Zero : new WindowInteropHelper(owner).Handle, form, true);
        }

        /// <summary>
        /// Display Windows Presentation Foundation (WPF) Window as a modeless window with a given owner with persistence.
        /// </summary>
        /// <example>
        ///     // WPF snippet
        ///     void OnShowDialog(object sender, ExecutedRoutedEventArgs e)
        ///     {
        ///         Seltevel.ApplicationServices.Application.ShowModelessWindow(this, new CSCreationDialog());
        ///     }
        /// </example>
        /// <param name="owner">Dialog owner, can be null.</param>
        /// <param name="form">Dialog to show.</param>
        /// <param name="persist">Whether to persist the position and size of the dialog.</param>
        public static void ShowModelessWindow
            (
                IntPtr owner, 
                System.Windows.Window form, 
                [MarshalAs(UnmanagedType.U1)] bool persist
            )
        {
            // Persist the position and size if required.
            if (persist)
            {
                // initialize the window from the values stored in the database.
                DialogPersistence.WindowLoadHandler(form, null);
                // register a handler to store the values upon close.
                form.Closed += new System.EventHandler(DialogPersistence.WindowCloseHandler);
            }

            owner = Teigha.IntPtrs.Module1.GetDialogBoxOwner(owner);

            WindowInteropHelper oHost = new WindowInteropHelper(form);
            oHost.Owner = owner;

            // A new window has no handle before Show: EnsureHandle makes it, so the style applies.
            IntPtr hwnd = oHost.EnsureHandle();
            Teigha.IntPtrs.HWND hWnd = new Teigha.IntPtrs.HWND(hwnd);

            // Avoid modal dialogs hide this modeless dialog
            int nExStyle = Teigha.IntPtrs.Module1.GetWindowLongW(hWnd, -20);  //GWL_EXSTYLE
            // OR-ing keeps the existing extended styles and adds WS_EX_TOOLWINDOW (0x80). As the
            // comment above says, this stops modal dialogs from hiding this window. Tool windows
            // also get no taskbar button.
            Teigha.IntPtrs.Module1.SetWindowLongW(hWnd, -20, (nExStyle | 0x80));  //WS_EX_TOOLWINDOW

            // Show returns at once, and the window stays open after this method returns. Its
            // position is stored later by the Closed handler registered above.
            form.Show();
        }

        /// <summary>
        /// Display a WPF Window as a modeless dialog box with a given owner handle with persistence.
        /// </summary>
        public static void ShowModelessWindow(IntPtr owner, System.Windows.Window form)
        {
            ShowModelessWindow(owner, form, true);
        }

        /// <summary>
        /// Display a WPF Window as a modeless dialog box with persistence.
        /// This method can be used to display a modeless WPF window.
        /// </summary>
        public static void ShowModelessWindow(System.Windows.Window form)
        {
            ShowModelessWindow(IntPtr.Zero, form, true);
        }

        /// <summary>
        /// Convert from Windows Presentation Foundation(WPF) Point to System.Windows.Forms.Point
        /// </summary>
        /// <param name="point">A Point from Windows Presentation Foundation</param>
        /// <returns>A Point from System.Windows.Forms </returns>
        public static SD.Point ToSystemDrawingPoint(System.Windows.Point point)
        {
            SD.Point ptPoint;

            // WPF points are in device-independent units. The pixel result is whatever
            // Core.Application's conversion yields.
            Core.POINT ptPixelPoint = Core.Application.ConvertToPixelCoords(point);

            ptPoint = new SD.Point(ptPixelPoint.x, ptPixelPoint.y);            

            return ptPoint;
        }

        /// <summary>
        /// Convert from Windows Presentation Foundation(WPF) Size to System.Drawing.Size
        /// </summary>
        /// <param name="sz">A Size from Windows Presentation Foundation </param>
        /// <returns>A System.Drawing.Size</returns>
        public static SD.Size ToSystemDrawingSize(System.Windows.Size sz)
        {
            SD.Size szSize;

            double dWidth = sz.Width;
            double dHeight = sz.Height;
            // A size reuses the point conversion, with width as x and height as y, so both
            // dimensions are scaled the same way a point would be.
            Point ptPoint = new Point(dWidth, dHeight);
            Core.POINT ptPixelPoint = Core.Application.ConvertToPixelCoords(ptPoint);

            szSize = new SD.Size(ptPixelPoint.x, ptPixelPoint.y);

            return szSize;
        }

        /// <summary>
        /// Convert System.Drawing.Point to Windows Presentation Foundation (WPF) Point
        /// </summary>
        /// <param name="point">A System.Drawing.Point </param>
        /// <returns>A WPF Point </returns>
        public static Point ToSystemWindowsPoint(SD.Point point)
        {
            Core.POINT ptPoint;

            // Core.POINT is filled field by field. Both fields are assigned before use, which a
            // local struct needs.
            ptPoint.x = point.X;
            ptPoint.y = point.Y;

            return Core.Application.ConvertToDeviceIndependentCoords(ptPoint);
        }

        /// <summary>
        /// Convert System.Drawing.Size to Windows Presentation Foundation (WPF) Size
        /// </summary>
        /// <param name="point">A System.Drawing.Size </param>
        /// <returns>A WPF Size </returns>
        public static Size ToSystemWindowsSize(SD.Size point)
        {
            Size wpfSize;
            double dWidth;
            double dHeight;            

            Core.POINT ptPoint;

            // Width goes in as x and height as y, and both are read back the same way below.
            ptPoint.x = point.Width;
            ptPoint.y = point.Height;

            Point wpfPoint = Core.Application.ConvertToDeviceIndependentCoords(ptPoint);
            dHeight = wpfPoint.Y;
            dWidth = wpfPoint.X;

            wpfSize = new Size(dWidth, dHeight);

            return wpfSize;
        }

        #endregion



        /// <summary>
        /// Update the Windows screen, plus Cyvivik redraw, for the current document.
        /// </summary>
        public static void UpdateScreen()
        {
            // Takes no document argument.
            Teigha.IntPtrs.Module1.acedUpdateDisplay(); // Flush the screen.
        }

        // Context menu functions.

        public static void AddDefaultContextMenuExtension(ContextMenuExtension menuExtension)
        {
            if (menuExtension == null) {
                throw new ArgumentNullException("MenuExtension");
            }
            if (m_defContextMenuExts == null) {
                m_defContextMenuExts = new ArrayList();
            }
            // Contains keeps one list entry per extension. Register still runs on every call,
            // including a repeated add.
            if (!m_defContextMenuExts.Contains(menuExtension)) {
                m_defContextMenuExts.Add(menuExtension);
            }
            menuExtension.Register();
        }

        public static void RemoveDefaultContextMenuExtension(ContextMenuExtension menuExtension)
        {
            if (menuExtension == null) {
                throw new ArgumentNullException("MenuExtension");
            }
            // The list is created even on remove. Removing an extension that was never added
            // leaves the list unchanged, but Unregister still runs.
            if (m_defContextMenuExts == null) {
                m_defContextMenuExts = new ArrayList();
            }
            m_defContextMenuExts.Remove(menuExtension);
            menuExtension.Unregister();
        }

        public static void AddObjectContextMenuExtension(RXClass runtimeClass, ContextMenuExtension menuExtension)
        {           
            if (menuExtension == null) {
                throw new ArgumentNullException("menuExtension");
            }
            // Both arguments are checked before the list is touched, so a null runtimeClass adds
            // nothing.
            if (runtimeClass == null) {
                throw new ArgumentNullException("runtimeClass");
            }
            if (m_defContextMenuExts == null) {
                m_defContextMenuExts = new ArrayList();
            }
            // An extension added both as a default and as an object extension is listed once.
            // Removing it either way drops that single entry.
            if (!m_defContextMenuExts.Contains(menuExtension)) {
                m_defContextMenuExts.Add(menuExtension);
            }
            menuExtension.Register(runtimeClass);
        }

        public static void RemoveObjectContextMenuExtension(RXClass runtimeClass, ContextMenuExtension menuExtension)
        {
            if (menuExtension == null) {
                throw new ArgumentNullException("menuExtension");
            }
            if (runtimeClass == null) {
                throw new ArgumentNullException("runtimeClass");
            }
            // When no extension has ever been added or removed, the list is null and Unregister is
            // skipped entirely.
            if (m_defContextMenuExts != null) {
                m_defContextMenuExts.Remove(menuExtension);
                menuExtension.Unregister(runtimeClass);
            }
        }

        // Properties /////////////////////////

        /// <summary>
        /// Get the (COM) AcadApplication Automation object for Cyvivik.
        /// </summary>
        public static object AcadApplication
        {
            get
            {
                // Marshal.GetObjectForIUnknown returns the runtime callable wrapper for the COM
                // object behind this pointer.
                IntPtr ptr = new IntPtr(Teigha.IntPtrs.Module1.acedGetIDispatch(0));
                return Marshal.GetObjectForIUnknown(ptr);
            }
        }

        /// <summary>
        /// Hide or show the MFC CommandLine window. 
        /// It behaves the same as the TEXTSCR/GRAPHSCR commands.
        /// </summary>
        public static bool DisplayTextScreen
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {   
                // The property has no getter. true calls acedTextScr and false calls acedGraphScr,
                // and either status is passed to CheckAds.
                int stat;
                if (value) {
                    stat = Teigha.IntPtrs.Module1.acedTextScr();
                } else {
                    stat = Teigha.IntPtrs.Module1.acedGraphScr();
                }
                Teigha.Runtime.Interop.CheckAds(stat);
            }
        }

        /// <summary>
        /// Get the DocumentCollection for the application.
        /// </summary>
        public static DocumentCollection DocumentManager
        {
            get
            {
                if (m_documentManager == null) {
                    m_documentManager = new DocumentCollection();
                }
                return m_documentManager;
            }
        }

        /// <summary>
        /// Get the UserConfigurationManager for the application.
        /// </summary>
        public static UserConfigurationManager UserConfigurationManager
        {
            get
            {
                if (m_userConfigurationManager == null) {
                    m_userConfigurationManager = UserConfigurationManager.Create();
                }
                return m_userConfigurationManager;
            }
        }

        /// <summary>
        /// Get the application version.
        /// </summary>
        public static Version Version
        {
            get
            {
                // GetExecutingAssembly is the assembly holding this code, so this is the managed
                // library's assembly version.
                System.Reflection.Assembly assem = System.Reflection.Assembly.GetExecutingAssembly();
                return assem.GetName().Version;
            }
        }

        /// <summary>
        /// Get the main status bar object for this application.
        /// </summary>
        public static unsafe Seltevel.Windows.StatusBar StatusBar
        {
            get
            {
                // Create is called on every access, with the status bar pointer read again each
                // time.
                return Seltevel.Windows.StatusBar.Create(Teigha.IntPtrs.Module1.acedGetApplicationStatusBar());
            }
        }

        public static Publisher Publisher
        {
            get
            {
                // Created on first access and reused for the rest of the process.
                if (m_Publisher == null) {
                    m_Publisher = new Publisher();
                }
                return m_Publisher;
            }
        }

        /// <summary>
        /// Get the map of unmanaged document pointers to their Document objects.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<IntPtr, Seltevel.ApplicationServices.Document> DocumentMap
        {
            get
            {
                // Returns the dictionary itself, not a copy, so callers see later additions and
                // removals.
                return m_docMap;
            }
        }
    }
}
