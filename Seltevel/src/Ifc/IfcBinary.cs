/*
 * Wraps a native Binary object so managed code can read its encoded string, test one bit, resize
 * it, clear it and ask whether it is empty or how many bits it holds. Each member takes the native
 * pointer from GetImpObj, makes one Module1 call, then calls GC.KeepAlive(this) so the wrapper
 * stays reachable until that call has returned. Only CreateIfcBinary builds instances, because the
 * constructor is private protected in a sealed class.
 */
namespace Seltevel.Ifc
{
	using global::Ice.IfcApi;
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Runtime.InteropServices;
	using global::Teigha.Runtime;




	public sealed class IfcBinary : DisposableWrapper
	{
		/// <summary>
		/// A non-null pointer is passed to Module1.soa and then to Module1.delete with a size of 8.
		/// A wrapper over a zero pointer skips both calls.
		/// </summary>
		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			Binary* impObj = GetImpObj();
			if (impObj != null) {
				Module1.soa(impObj);
				Module1.delete(impObj, 8ul);
			}
			GC.KeepAlive(this);
		}

		internal unsafe Binary* GetImpObj()
		{
			return (Binary*)UnmanagedObject.ToPointer();
		}

		private protected IfcBinary(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		internal static IfcBinary CreateIfcBinary(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autodelete)
		{
			return new IfcBinary(unmanagedPointer, autodelete);
		}

		public unsafe string GetEncodedString()
		{
			string result = new string(Module1.sny(GetImpObj()));
			GC.KeepAlive(this);
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool GetBit(uint i)
		{
			// The index goes to Module1.snw unchanged, with no check against NumBits here.
			bool result = Module1.snw(GetImpObj(), i);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Sets the length in bits.
		/// </summary>
		public unsafe void Resize(uint nBits)
		{
			Module1.snv(GetImpObj(), nBits);
			GC.KeepAlive(this);
		}

		public unsafe void Clear()
		{
			Module1.snu(GetImpObj());
			GC.KeepAlive(this);
		}

		public unsafe bool IsEmpty {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool result = Module1.snt(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe uint NumBits {
			get {
				// The cast to uint makes the count unsigned, whatever type sns returns.
				uint result = (uint)Module1.sns(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}
	}

}
