/*
 * Wraps a native list button and exposes its selected item as Current, which it reads and writes
 * through the native object.
 */
using System;
using System.Windows;
using Teigha.Runtime;
using Seltevel.Runtime;

namespace Seltevel.Windows
{
    public partial class RibbonListButton : RibbonButton
    {
        RibbonItemCollection m_items;

        private protected RibbonListButton(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        
        /// <summary>
        /// Adds nothing to the base copy, so no list-button-specific state is copied here.
        /// </summary>
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
        }

        internal unsafe AcRibbonListButton* GetImpObj()
        {
            return (AcRibbonListButton*)(UnmanagedObject.ToPointer());
        }

        /// <summary>
        /// Gets or sets the selected item in a RibbonListButton.
        /// </summary>
        public unsafe RibbonItem Current
        {
            get
            {
                // Each read asks the native object again, so the getter sees selection changes
                // made on the native side.
                RibbonItem ret = RibbonItem.FromUnmanaged(
                    NativeMethods.GetCurrent(GetImpObj()), autoDelete: true
                );
                GC.KeepAlive(this);
                return ret;
            }
            set
            {
                // value must not be null, because its GetImpObj() is called before SetCurrent
                // runs.
                NativeMethods.SetCurrent(GetImpObj(), value.GetImpObj());
                GC.KeepAlive(this);
            }
        }
    }
}
