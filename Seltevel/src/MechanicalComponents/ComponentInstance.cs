/*
 * Managed handle for a native component instance; GetImpObj reinterprets the wrapper's
 * UnmanagedObject as that native type.
 */
using System;
using Seltevel.ApplicationServices;
using Seltevel.Colors;
using Seltevel.EditorInput;
using Seltevel.Geometry;
using Seltevel.Internal;
using Seltevel.Runtime;
using Seltevel.Windows;
using SeltevelGeom = Seltevel.Geometry;

namespace Seltevel.MechanicalComponents {
	public class ComponentInstance : Teigha.Runtime.DisposableWrapper {
		internal unsafe CyvivikComponentInstance * GetImpObj() {
			return (CyvivikComponentInstance *)this.UnmanagedObject.ToPointer();
		}
	}
}
