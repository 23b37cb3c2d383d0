namespace Seltevel.Ifc
{
	using global::System;

	public sealed partial class IfcSelectorDesc
	{
		/// <summary>
		/// Wraps a selector descriptor that the native library owns; the statics pass autoDelete false.
		/// </summary>
		private IfcSelectorDesc(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

}
