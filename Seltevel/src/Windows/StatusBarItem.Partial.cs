using System;
using Teigha.Runtime;

namespace Seltevel.Windows {
    public partial class StatusBarItem {
        /// <summary>
        /// Gets the name the item was added with.
        /// </summary>
        public unsafe string Name { get { string name = Module1.acedStatusBarItemGetName(GetImpObj()); GC.KeepAlive(this); return name; } }

        /// <summary>
        /// The wrapper the host keeps for a native item, made on first use (a Pane for a pane), so
        /// every lookup of an item gives the object that receives its events.
        /// </summary>
        internal static unsafe StatusBarItem FromNative(AcStatusBarItem* item, bool trayItem) {
            if (item == null)
                return null;
            StatusBarItem wrapper = Module1.acedStatusBarItemGetOwner(item);
            if (wrapper == null) {
                wrapper = trayItem ? Create(new IntPtr(item), false) : Pane.Create(new IntPtr(item), false);
                Module1.acedStatusBarItemSetOwner(item, wrapper);
            }
            return wrapper;
        }
    }
}
