using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;

namespace Seltevel.Windows {
    public sealed partial class Panel {
        #region Construction
        /// <summary>
        /// Makes the host panel showing the control; without a template the DockingTemplate
        /// defaults apply.
        /// </summary>
        private unsafe void CommonConstruct(string name, DockingTemplate dockTemplate, System.Windows.Forms.Control ctrl) {
            if (dockTemplate == null)
                dockTemplate = new DockingTemplate();
            m_pImpObj = Module1.AcMgPanel_create(this, name, dockTemplate.DefaultDock, dockTemplate.DefaultStackId, dockTemplate.DefaultStackZ, ctrl);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Carries the host's ForeColor over to the hosted WPF control as its Foreground.
        /// </summary>
        private void TranslateForeColor(object host, string propertyName, object value) {
            Module1.qez(host, propertyName, value);
        }

        /// <summary>
        /// Makes the element measure and draw itself again in its new container.
        /// </summary>
        private static void InvalidateElement(Visual ctrl) {
            Module1.qfa(ctrl);
        }
        #endregion

        #region Properties
        public unsafe string Title {
            get {
                string title = Module1.AcMgPanel_getTitle(m_pImpObj);
                GC.KeepAlive(this);
                return title;
            }
            set {
                Module1.AcMgPanel_setTitle(m_pImpObj, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool Visible {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool visible = Module1.AcMgPanel_isVisible(m_pImpObj);
                GC.KeepAlive(this);
                return visible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                Module1.AcMgPanel_setVisible(m_pImpObj, value);
                GC.KeepAlive(this);
            }
        }
        #endregion

        #region Events
        public event PanelStateEventHandler StateChanged {
            add { m_hState = (PanelStateEventHandler)Delegate.Combine(m_hState, value); }
            remove { m_hState = (PanelStateEventHandler)Delegate.Remove(m_hState, value); }
        }
        #endregion
    }
}
