using System;
using Seltevel.Internal;

namespace Seltevel.DirectModeling {
	public partial class ModelerThreadLock {
		/// <summary>
		/// Takes the modeler lock; it is held until the lock is disposed.
		/// </summary>
		public unsafe ModelerThreadLock() : base((IntPtr)Module1.NewModelerThreadLock(), true) {
		}
	}
}
