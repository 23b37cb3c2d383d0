/*
 * Wraps a native Guid so managed code can create one, read it as Base64 or as text, and compare
 * two by value through Module1.sob. Instances built by Create own their native object (autodelete
 * true), which DeleteUnmanagedObject hands to Module1.soi and Module1.delete. CreateIfcGuid lets
 * other code in the assembly wrap an existing pointer with the ownership it chooses.
 */
namespace Seltevel.Ifc
{
	using global::Ice.IfcApi;
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Runtime.InteropServices;
	using global::Teigha.Runtime;
	using Guid = global::Ice.IfcApi.Guid;




	public sealed class IfcGuid : DisposableWrapper
	{
		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			Guid* impObj = GetImpObj();
			if (impObj != null) {
				Module1.soi(impObj);
				Module1.delete(impObj, 8ul);
			}
			GC.KeepAlive(this);
		}

		internal unsafe Guid* GetImpObj()
		{
			return (Guid*)UnmanagedObject.ToPointer();
		}

		private protected IfcGuid(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		internal static IfcGuid CreateIfcGuid(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autodelete)
		{
			return new IfcGuid(unmanagedPointer, autodelete);
		}

		public static unsafe IfcGuid Create()
		{
			Guid* ptr = (Guid*)Module1.@new(8uL);
			Guid* impl;
			try {
				if (ptr != null) {
					impl = Module1.sog(ptr);
				} else {
					impl = null;
				}
			} catch {
				Module1.delete(ptr, 8ul);
				throw;
			}
			IntPtr unmanagedPointer = new IntPtr(impl);
			return CreateIfcGuid(unmanagedPointer, autodelete: true);
		}

		public unsafe string GetBase64()
		{
			string result = new string(Module1.sod(GetImpObj()));
			GC.KeepAlive(this);
			return result;
		}

		public unsafe string GetText()
		{
			string result = new string(Module1.soc(GetImpObj()));
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Casting to object makes these reference null checks, because writing a == null directly
		/// would call this operator again and recurse without end. Two nulls are equal, and one
		/// null is unequal to any wrapper. Only two non-null wrappers reach the native comparison.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool operator ==(IfcGuid a, IfcGuid b)
		{
			if ((object)a == null) {
				return (object)b == null;
			}
			if ((object)b == null) {
				return false;
			}
			Guid* impObj = a.GetImpObj();
			return Module1.sob(impObj, b.GetImpObj());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(IfcGuid a, IfcGuid b)
		{
			return !(a == b);
		}
	}

}
