/*
 * Wraps a native String so managed code can test it for emptiness, empty it, and copy its text
 * into a managed string. Each call gets the pointer from GetImpObj, makes one Module1 call and
 * then keeps the wrapper alive with GC.KeepAlive(this). Deletion sends a non-null pointer to
 * Module1.spi and then Module1.delete with size 8.
 */
namespace Seltevel.Ifc
{
	using global::Ice.IfcApi;
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Runtime.InteropServices;
	using global::Teigha.Runtime;
	using String = global::Ice.IfcApi.String;




	public sealed class IfcString : DisposableWrapper
	{
		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			String* impObj = GetImpObj();
			if (impObj != null) {
				Module1.spi(impObj);
				Module1.delete(impObj, 8ul);
			}
			GC.KeepAlive(this);
		}

		internal unsafe String* GetImpObj()
		{
			return (String*)UnmanagedObject.ToPointer();
		}

		private protected IfcString(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		internal static IfcString CreateIfcString(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autodelete)
		{
			return new IfcString(unmanagedPointer, autodelete);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsEmpty()
		{
			bool result = Module1.snj(GetImpObj());
			GC.KeepAlive(this);
			return result;
		}

		public unsafe void SetEmpty()
		{
			Module1.sni(GetImpObj());
			GC.KeepAlive(this);
		}

		public unsafe string GetString()
		{
			String* impObj = GetImpObj();
			// new string(char*) copies UTF-16 characters up to the first zero char, so the
			// returned string does not change if the native text changes later.
			char* value = Module1.snh(impObj);
			// The wrapper is kept alive until the copy is made, so the native buffer outlives it.
			string result = new string(value);
			GC.KeepAlive(this);
			return result;
		}
	}

}
