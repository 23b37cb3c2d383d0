using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Interop;
using System.ComponentModel;
using Teigha.Core;
using Teigha.Runtime;
using Seltevel.Private.Windows;
using Seltevel.Private;
using Seltevel.ApplicationServices;
using Seltevel.Runtime;

namespace Seltevel.Windows
{
    /// <summary>
    /// Represents a client panel within a <see cref="RibbonTab"/>,
    /// providing a way to add and remove controls to a <see cref="RibbonTab"/>.
    /// </summary>
    public partial class RibbonPanel : DisposableWrapper, ICloneable, INotifyPropertyChanged
    {
        // ObjectARX: need to be kept in managed class
        FrameworkElement m_wpfUserCtrl;
        /// <summary>
        /// The WPF control, its HwndSource and name are held here so they stay reachable as long as
        /// this wrapper lives.
        /// </summary>
        HwndSource m_wpfHWndSource;
        string m_wpfCtrlName;

        /// <summary>
        /// Cached copy of the source; the Source getter replaces it with a fresh wrapper on every
        /// read.
        /// </summary>
        RibbonPanelSource m_source;

        #region IPropertyNotifyImp
        /// <summary>
        /// Fires when the value of a property is changed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Calls the OnPropertyChanged override before raising PropertyChanged, so subclasses see
        /// the change before outside listeners do.
        /// </summary>
        internal void NotifyPropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region public property

        /// <summary>
        /// Name for the <see cref="RibbonPanelSource"/> property.
        /// </summary>
        public static readonly string SourcePropertyName = "Source";

        /// <summary>
        /// Gets or sets the source defining this panel.
        /// </summary>
        public unsafe RibbonPanelSource Source
        {
            get
            {
                // Refresh it
                RibbonPanelSource tmp = m_source;
                // Each read builds a new wrapper over the native source, so two reads can return
                // different objects for the same native panel source.
                m_source = RibbonPanelSource.FromUnmanaged(
                    NativeMethods.GetRibbonPanelSource(GetImpObj()), autoDelete: true
                );
                // Keeps the previous wrapper reachable until the new one is stored, so it is not
                // finalized while the swap is still in progress.
                GC.KeepAlive(tmp);

                // Keeps this wrapper, and so its native panel, alive until the native call has
                // returned.
                GC.KeepAlive(this);
                return m_source;
            }

            set
            {
                // Dereferences value without a null check, so a null value throws here.
                if (NativeMethods.SetRibbonPanelSource(GetImpObj(), value.UnmanagedObject.ToPointer()))
                {
                    // Stores the value and raises the change notification only when the native set
                    // reports success.
                    m_source = value;
                    NotifyPropertyChanged(SourcePropertyName);
                }
                else
                {
                    // On failure the value is still cached, but no notification is raised.
                    m_source = value;
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets the tab where this panel belongs to.
        /// </summary>
        public unsafe RibbonTab Tab
        {
            get
            {
                // Builds a new tab wrapper on every read, so repeated reads do not return the same
                // instance.
                RibbonTab ret = RibbonTab.FromUnmanaged(NativeMethods.GetRibbonPanelTab(GetImpObj()), autoDelete: true);
                GC.KeepAlive(this);
                return ret;
            }
        }

        /// <summary>
        /// Name for the <see cref="IsEnabled"/> property.
        /// </summary>
        public static readonly string IsEnabledPropertyName = "IsEnabled";

        /// <summary>
        /// Gets or sets a value that indicates whether this element is enabled.
        /// </summary>
        public unsafe bool IsEnabled
        {
            get
            {
                bool ret = NativeMethods.IsRibbonPanelEnabled(GetImpObj());
                GC.KeepAlive(this);
                return ret;
            }

            set
            {
                // Writes and notifies only when the value differs from the native state, so
                // setting the same value raises no event.
                if (value != NativeMethods.IsRibbonPanelEnabled(GetImpObj()))
                {
                    NativeMethods.SetRibbonPanelEnabled(GetImpObj(), value);
                    NotifyPropertyChanged(IsEnabledPropertyName);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Name for the <see cref="IsVisible"/> property.
        /// </summary>
        public static readonly string IsVisiblePropertyName = "IsVisible";

        /// <summary>
        /// Gets or sets a value that indicates whether this element is visible.
        /// </summary>
        public unsafe bool IsVisible
        {
            get
            {
                bool ret = NativeMethods.IsRibbonPanelVisible(GetImpObj());
                GC.KeepAlive(this);
                return ret;
            }

            set
            {
                // Same rule as IsEnabled: an unchanged value makes no native call and raises no
                // event.
                if (value != NativeMethods.IsRibbonPanelVisible(GetImpObj()))
                {
                    NativeMethods.SetRibbonPanelVisible(GetImpObj(), value);
                    NotifyPropertyChanged(IsVisiblePropertyName);
                }
                GC.KeepAlive(this);
            }
        }
        #endregion

        internal unsafe AcRibbonPanel* GetImpObj()
        {
            return (AcRibbonPanel*)(UnmanagedObject.ToPointer());
        }

        /// <summary>
        /// Always passes true to the base class whatever autoDelete is; DeleteUnmanagedObject does
        /// nothing, so the native panel frees itself.
        /// </summary>
        private protected RibbonPanel(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, true)
        {
            try
            {
                m_wpfCtrlName = null;
                m_wpfUserCtrl = null;
                m_wpfHWndSource = null;
                // Registers this wrapper with the native hooks; HandleDelete removes it again on
                // dispose.
                NativeMethods.RibbonItemHooks(this);
                GC.KeepAlive(this);
            }
            catch
            {
                // If hooking fails, the base part is disposed before rethrowing so a half-built
                // wrapper is not left behind.
                base.Dispose(true);
                throw;
            }
        }

        protected override void DeleteUnmanagedObject()
        {
            // Handled by AcRibbonPanel itself
        }

        /// <summary>
        /// Returns the first <see cref="RibbonItem"/> in a <see cref="RibbonPanelSource"/> matching
        /// the specified identifier.
        /// </summary>
        public RibbonItem FindItem(string id)
        {
            return FindItem(id, false);
        }

        protected virtual object ICloneable_Clone()
        {
            // Needs a parameterless constructor on the runtime type; a type that has only the
            // protected pointer constructor fails here.
            RibbonPanel clonedPanel = (RibbonPanel)Activator.CreateInstance(this.GetType());

            clonedPanel.CopyFrom(this);

            return clonedPanel;
        }

        object System.ICloneable.Clone()
        {
            return this.ICloneable_Clone();
        }

        /// <summary>
        /// Clone this object to its subtype
        /// </summary>
        public RibbonPanel Clone()
        {
            return (RibbonPanel)this.ICloneable_Clone();
        }

        /// <summary>
        /// Copy from another's properties
        /// </summary>
        public void CopyFrom(RibbonPanel source)
        {
            // Goes through the Source setter, so the native set and the change notification both
            // happen.
            this.Source = source.Source;
        }

        /// <summary>
        /// Called when a property has changed
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
        }

        /// <summary>
        /// Returns the associated WPF control, if any.
        /// </summary>
        public FrameworkElement GetWPFControl()
        {
            return m_wpfUserCtrl;
        }

        /// <summary>
        /// Lets corrupted-state exceptions from native teardown reach the finally, so base.Dispose
        /// still runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                try
                {
                    // Native teardown and unhooking happen only on explicit dispose, never from
                    // the finalizer path.
                    HandleDelete();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            else
                base.Dispose(disposing);
        }

        /// <summary>
        /// Delete handler
        /// </summary>
        void HandleDelete()
        {
            // Deletes the native side first, then drops this wrapper from the hook table.
            NativeMethods.DeleteRibbonPanel(this);
            NativeMethods.RibbonItemUnHooks().Remove(this);
            GC.KeepAlive(this);
        }
    }
}
