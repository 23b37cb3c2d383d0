/*
 * Managed wrapper for a native modeler thread lock, whose native teardown runs in
 * DeleteUnmanagedObject when the wrapper frees its unmanaged object.
 */
using System;
using Seltevel.EditorInput;
using Seltevel.ApplicationServices;
using Seltevel.Colors;
using Seltevel.Internal;
using Seltevel.PropertyPalette;
using Teigha.Runtime;

namespace Seltevel.DirectModeling {
	[Teigha.Runtime.Wrapper("AcDbModelerThreadLock")]
	public class ModelerThreadLock : Teigha.Runtime.DisposableWrapper {
		internal unsafe ModelerThreadLockImpl * GetImpObj() {
			return (ModelerThreadLockImpl *)this.UnmanagedObject.ToPointer();
		}

		/// <summary>
		/// Calls thx on the native object, then frees its 8-byte block; a null pointer skips both
		/// steps.
		/// </summary>
		protected override unsafe void DeleteUnmanagedObject() {
			ModelerThreadLockImpl * imp = this.GetImpObj();
			if (imp != null) {
				Module1.thx((AcDbModelerThreadLock *)imp);
				Module1.delete(imp, 8uL);
			}
			GC.KeepAlive(this);
		}
	}
}
