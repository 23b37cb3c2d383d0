/*
 * Builds a settings panel around either a WPF visual or a Windows Forms control, and passes panel
 * state changes on to subscribers. WPF content is first placed in an ElementHost, so both kinds
 * reach CommonConstruct as a Forms control. The internal constructor instead adopts an existing
 * unmanaged panel pointer. The panel icon is stored as a themed image cache built at size 16.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Forms.Integration;
using System.Diagnostics.CodeAnalysis;
using Seltevel.Private.Windows;
using Teigha.Runtime;

namespace Seltevel.Windows {
    /// <summary>
    /// Represents a .NET version of a settings panel.
    /// </summary>
    public sealed partial class Panel {
        #region Construction
        internal unsafe Panel(AcMgPanel* panel) : base() { m_pImpObj = panel; }

        /// <summary>
        /// Overloads without autoSize pass true, and overloads without a template pass null.
        /// </summary>
        public Panel(string name, DockingTemplate dockTemplate, Visual ctrl, [MarshalAs(UnmanagedType.U1)] bool autoSize) {
            CommonConstructVisual(name, dockTemplate, ctrl, autoSize);
        }
        public Panel(string name, Visual ctrl, [MarshalAs(UnmanagedType.U1)] bool autoSize) {
            CommonConstructVisual(name, null, ctrl, autoSize);
        }
        public Panel(string name, DockingTemplate dockTemplate, Visual ctrl) {
            CommonConstructVisual(name, dockTemplate, ctrl, true);
        }
        public Panel(string name, Visual ctrl) {
            CommonConstructVisual(name, null, ctrl, true);
        }

        private void CommonConstructVisual(string name, DockingTemplate dockTemplate, Visual ctrl, [MarshalAs(UnmanagedType.U1)] bool autoSize) {
            UIElement e = ctrl as UIElement;
            // A Visual that is not a UIElement builds nothing: CommonConstruct is not called for
            // it.
            if (e != null) {
                ElementHost host = new ElementHost();
                host.AutoSize = autoSize;
                // Fill docking makes the hosted element take up the whole panel area.
                host.Dock = System.Windows.Forms.DockStyle.Fill;
                host.Child = e;
                // Hands changes of the host's ForeColor to TranslateForeColor, so they can be
                // carried over to the WPF content.
                host.PropertyMap.Add("ForeColor", new PropertyTranslator(TranslateForeColor));
                CommonConstruct(name, dockTemplate, host);
                InvalidateElement(ctrl);
                // Keeps this object reachable until the construction calls above have finished.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Setting null clears the cache, so reading then returns null; any other image is wrapped
        /// in a ThemedImageCache of size 16.
        /// </summary>
        public ImageSource Icon { get { return (m_imageSource == null) ? null : m_imageSource.Image; } set { m_imageSource = (value == null) ? null : new ThemedImageCache(value, 16); } }

        public Panel(string name, DockingTemplate dockTemplate, System.Windows.Forms.Control ctrl) {
            CommonConstruct(name, dockTemplate, ctrl);
        }
        public Panel(string name, System.Windows.Forms.Control ctrl) {
            CommonConstruct(name, null, ctrl);
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Raises the state event only when a handler is attached; with none the call does nothing.
        /// </summary>
        internal void OnPanelStateEvent(PanelStateEventArgs e) {
            if (m_hState != null)
                m_hState(this, e);
        }
        #endregion

        #region Fields
        private PanelStateEventHandler m_hState;
        private unsafe AcMgPanel* m_pImpObj;
        private ThemedImageCache m_imageSource;
        #endregion
    }

    /// <summary>
    /// Represents the arguments of PanelStateEvent.
    /// </summary>
    public sealed class PanelStateEventArgs {
        #region Construction
        public PanelStateEventArgs(StateEventIndex st) { m_st = st; }
        #endregion

        #region Method
        public StateEventIndex NewState { get { return m_st; } }
        #endregion

        #region Fields
        StateEventIndex m_st;
        #endregion
    }
}
