namespace Seltevel.Ifc
{
	using global::System;

	public sealed partial class IfcVectorDesc
	{
		/// <summary>
		/// Wraps a vector descriptor that the native library owns; the statics pass autoDelete false.
		/// </summary>
		private IfcVectorDesc(IntPtr unmanagedPointer, bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}
	}

}
