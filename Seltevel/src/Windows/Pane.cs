/*
 * Wraps an unmanaged status bar pane as a sealed kind of StatusBarItem, passing the pointer and
 * the autodelete flag straight to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Seltevel.Windows {
    /// <summary>
    /// Represents a .NET version of a statusbar pane
    /// </summary>
    public sealed class Pane : StatusBarItem {
        #region Construction
        protected Pane(IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool autodelete) : base(unmanagedPointer, autodelete) { }
        new internal static Pane Create(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autodelete) { return new Pane(unmanagedPointer, autodelete); }
        /// <summary>
        /// Reuses the base pointer lookup and casts the result to the pane type, hiding the base
        /// method of the same name.
        /// </summary>
        new internal unsafe AcPane* GetImpObj() { return (AcPane*)((StatusBarItem)this).GetImpObj(); }
        #endregion
        #region Methods
        /// <summary>
        /// Forwards to the base Name getter and offers no setter here.
        /// </summary>
        public new string Name { get { return base.Name; } }
        #endregion
    }
}
