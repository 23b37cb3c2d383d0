/*
 * Hosts content inside a dockable Seltevel.Windows.Panel by placing a WinForms Panel (m_host) in
 * it and putting either a managed Control or a native window into that host. Construction runs
 * InitializeHost first, because InitializeUiContainer passes m_host to the panel; the
 * parameterless constructor leaves the panel to CPITUiContainerCLRLateInit. A native child is
 * reparented as soon as the host has a window handle; otherwise its handle is cached and the
 * host's HandleCreated event finishes the job, while SizeChanged keeps the child filling the host.
 * Dispose(true) hides and drops the panel and disposes the host.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using Seltevel.Windows;
using System.Drawing;

namespace CPITUiContainerCLR
{
    public partial class CPITUiContainerCLR : IDisposable
    {
        /// <summary>
        /// Native window shown in the host; zero means none. It is kept so that HandleCreated and
        /// later resizes can act on it.
        /// </summary>
        private IntPtr m_hNativeChild = IntPtr.Zero;
        private string m_panelId = null;
        private string m_panelTitle = null;
        private string m_autoCadTabTitle = null;
        private string m_stackId = null;
        private UInt16 m_stackOrder = 0;
        /// <summary>
        /// Applied to the host and the hosted control. With the parameterless constructor it is
        /// still an empty Size when the host is created, and SetHostedControl applies it again.
        /// </summary>
        private Size m_minimumSize;

        // Managed host child
        private Control m_hostedControl = null;
        private System.Windows.Forms.Panel m_host = null;

        /// <summary>
        /// Null until InitializeUiContainer creates it hidden; Show, Hide, IsVisible and
        /// ApplyPanelIcon all check it for null.
        /// </summary>
        protected Seltevel.Windows.Panel m_hCyvivikPanel = null;
        protected DockingTemplate m_dockTemplate = null;
        /// <summary>
        /// Kept so that an icon set before the panel exists is applied once InitializeUiContainer
        /// creates the panel.
        /// </summary>
        protected System.Windows.Media.ImageSource m_panelIcon = null;

        public CPITUiContainerCLR(
            string paletteSetCommand,
            Guid paletteSetGuid,
            string containerId,
            string containerTitle,
            string autoCadTabTitle,
            Size minimumSize,
            string stackId,
            UInt16 stackOrder)
        {
            m_panelTitle = containerTitle;
            m_panelId = containerId;
            m_autoCadTabTitle = autoCadTabTitle;
            m_stackId = stackId;
            m_stackOrder = stackOrder;
            m_minimumSize = minimumSize;

            // The host must exist first because InitializeUiContainer hands m_host to the panel
            // constructor.
            InitializeHost();
            InitializeUiContainer();
        }
        /// <summary>
        /// Builds only the host; the caller must then call CPITUiContainerCLRLateInit to set the
        /// fields and create the panel.
        /// </summary>
        public CPITUiContainerCLR()
        {
            InitializeHost();
        }

        /// <summary>
        /// Stores the same fields as the full constructor, then creates the template and panel.
        /// Both of those steps skip work already done, so a second call leaves the existing panel
        /// with its first settings.
        /// </summary>
        public void CPITUiContainerCLRLateInit(
            string containerId,
            string containerTitle,
            string autoCadTabTitle,
            Size minimumSize,
            string stackId,
            UInt16 stackOrder)
        {
            m_panelTitle = containerTitle;
            m_panelId = containerId;
            m_autoCadTabTitle = autoCadTabTitle;
            m_stackId = stackId;
            m_stackOrder = stackOrder;
            m_minimumSize = minimumSize;

            InitializeUiContainer();
        }

        /// <summary>
        /// Hides and lets go of the panel, which has no release of its own, then unhooks and
        /// disposes the host with its window.
        /// </summary>
        void ReleaseManaged()
        {
            if (null != m_hCyvivikPanel)
            {
                m_hCyvivikPanel.Visible = false;
                m_hCyvivikPanel = null;
            }
            if (null != m_host)
            {
                m_host.SizeChanged -= OnHostSizeChanged;
                m_host.HandleCreated -= OnHostHandleCreated;
                m_host.Dispose();
                m_host = null;
            }
        }

        public void Show()
        {
            // Show creates the panel on first use, then makes it visible.
            if (null == m_hCyvivikPanel)
                InitializeUiContainer();
            m_hCyvivikPanel.Visible = true;
        }

        public void Hide()
        {
            if (null != m_hCyvivikPanel)
                m_hCyvivikPanel.Visible = false;
        }

        /// <summary>
        /// The result is marshalled as a single byte for native callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsVisible()
        {
            return m_hCyvivikPanel != null
                ? m_hCyvivikPanel.Visible
                : false;
        }

        /// <summary>
        /// Moves the control from any other parent into the host and makes both fill their parent
        /// at the stored minimum size; a null control is ignored.
        /// </summary>
        protected void SetHostedControl(Control control)
        {
            if (null != control)
            {
                if (null != control.Parent)
                {
                    if (control.Parent != this.m_host)
                        control.Parent.Controls.Remove(control);
                }

                m_hostedControl = control;

                control.Dock = DockStyle.Fill;
                this.m_hostedControl.MinimumSize = this.m_minimumSize;

                m_host.Controls.Add(this.m_hostedControl);

                m_host.Dock = DockStyle.Fill;
                m_host.MinimumSize = this.m_minimumSize;

                this.m_host.Refresh();
                this.m_hostedControl.Refresh();
            }
        }

        /// <summary>
        /// Reparents a native window into the host. If the host has no window handle yet, only the
        /// handle is cached, and OnHostHandleCreated calls back here once the handle exists;
        /// InitializeHost does nothing when the host already exists.
        /// </summary>
        protected void SetHostedControlFromNative(IntPtr _hNativeChild)
            {
            InitializeHost();

            // Cache native HWND
            m_hNativeChild = _hNativeChild;

            // If no native child handle, nothing to host.
            if (m_hNativeChild != IntPtr.Zero)
                {
                if (m_host != null && m_host.IsHandleCreated)
                    {
                    IntPtr childHWND = m_hNativeChild;
                    IntPtr parentHWND = m_host.Handle;

                    if ((Module1.IsWindow(childHWND) != 0) && (Module1.IsWindow(parentHWND) != 0))
                        {
                        const int GWL_STYLE = -16;
                        const uint WS_POPUP = 0x80000000;
                        const uint WS_CHILD = 0x40000000;
                        const uint WS_VISIBLE = 0x10000000;

                        long style = Module1.GetWindowLongPtrW(childHWND, GWL_STYLE);
                        // Clears the popup, child and visible bits, then sets child and visible,
                        // so a popup becomes a visible child; for example, a style of 0x80000000
                        // ends as 0x50000000.
                        style &= ~(WS_POPUP | WS_CHILD | WS_VISIBLE);
                        style |= WS_CHILD | WS_VISIBLE;

                        Module1.SetWindowLongPtrW(childHWND, GWL_STYLE, style);
                        // The style is changed before SetParent so the window is already a child
                        // when it is attached; it is then sized to the host's client area.
                        Module1.SetParent(childHWND, parentHWND);
                        ResizeHostedNativeChild();
                        }
                    }
                }

            // Keeps this object reachable until the native calls above have returned.
            GC.KeepAlive(this);
            }
        
        /// <summary>
        /// Reading Handle creates the host window if it does not exist yet, which raises
        /// HandleCreated.
        /// </summary>
        protected IntPtr GetHostHandle()
            {
            return m_host.Handle;
            }

        protected void ResizeHostedNativeChild()
            {
            if (m_hNativeChild == IntPtr.Zero)
                return;

            if (m_host == null || !m_host.IsHandleCreated)
                return;

            IntPtr childHwnd = m_hNativeChild;
            if (Module1.IsWindow(childHwnd) == 0)
                {
                GC.KeepAlive(this);
                return;
                }

            // The child is placed at the host's top-left corner and sized to its client area, so a
            // 300 by 600 client area gives a 300 by 600 child; the flags leave z-order and
            // activation unchanged.
            Rectangle clientRect = m_host.ClientRectangle;

            const uint SWP_NOZORDER = 0x0004;
            const uint SWP_NOACTIVATE = 0x0010;

            Module1.SetWindowPos(
                childHwnd,
                IntPtr.Zero,
                0,
                0,
                clientRect.Width,
                clientRect.Height,
                SWP_NOZORDER | SWP_NOACTIVATE);


            GC.KeepAlive(this);
            }

        protected void SetPanelIcon(System.Windows.Media.ImageSource iconSource)
            {
            // Freezing makes the WPF image read-only so it can be shared; a null or already frozen
            // source is stored as it is.
            if (iconSource != null && !iconSource.IsFrozen)
                iconSource.Freeze();

            m_panelIcon = iconSource;

            ApplyPanelIcon();
            }

        protected void ApplyPanelIcon()
            {
            // Runs from both SetPanelIcon and InitializeUiContainer, so the icon is applied
            // whichever of them happens first.
            if (m_hCyvivikPanel != null && m_panelIcon != null)
                m_hCyvivikPanel.Icon = m_panelIcon;
            }

        private void InitializeUiContainer()
        {

            // The template is made once; the panel docks at the top by default, in the stack and
            // order given at init.
            if (null == m_dockTemplate)
            {
                m_dockTemplate = new DockingTemplate();
                m_dockTemplate.DefaultStackId = this.m_stackId;
                m_dockTemplate.DefaultStackZ = this.m_stackOrder;
                m_dockTemplate.DefaultDock = DockSides.Top;
            }

            if (null == m_hCyvivikPanel)
            {
                // The panel wraps m_host, so InitializeHost must have run before this.
                m_hCyvivikPanel = new Seltevel.Windows.Panel(m_panelId, this.m_dockTemplate, m_host);
                m_hCyvivikPanel.Title = this.m_panelTitle;
                // Created hidden; Show makes it visible.
                m_hCyvivikPanel.Visible = false;

                ApplyPanelIcon();
            }
        }

        private void InitializeHost()
        {
            if (null == m_host)
            {
                m_host = new System.Windows.Forms.Panel();
                m_host.Dock = DockStyle.Fill;
                m_host.MinimumSize = this.m_minimumSize;
                m_host.SizeChanged += OnHostSizeChanged;
                m_host.HandleCreated += OnHostHandleCreated;
            }
        }

        void OnHostSizeChanged(object _sender, EventArgs _e)
        {
            ResizeHostedNativeChild();
        }

        void OnHostHandleCreated(object _sender, EventArgs _e)
        {
            // The handle was created after SetHostedControlFromNative cached a child, so the
            // reparenting is finished now.
            if (m_hNativeChild != IntPtr.Zero)
            {
                SetHostedControlFromNative(m_hNativeChild);
            }
        }

        /// <summary>
        /// disposing is true from Dispose() and false from finalization; only the true path touches
        /// managed members.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                ReleaseManaged();
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Explicit disposal has already released everything, so no finalization is needed.
            System.GC.SuppressFinalize(this);
        }
    }
}
