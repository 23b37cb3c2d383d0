/*
 * Managed handle for a native component definition; GetImpObj reinterprets the wrapper's
 * UnmanagedObject as that native type for code in this assembly.
 */
using System;
using Teigha.DatabaseServices.Filters;
using Seltevel.ApplicationServices;
using Seltevel.DatabaseServices.Filters;
using Seltevel.EditorInput;
using Seltevel.Geometry;
using Seltevel.Internal;
using Seltevel.Runtime;
using Seltevel.Windows;
using SeltevelApp = Seltevel.ApplicationServices.Application;

namespace Seltevel.MechanicalComponents {
	public class ComponentDefinition : Teigha.Runtime.DisposableWrapper {
		internal unsafe CyvivikComponentDefinition * GetImpObj() {
			return (CyvivikComponentDefinition *)this.UnmanagedObject.ToPointer();
		}
	}
}
