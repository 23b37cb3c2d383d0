/*
 * Wraps a native Entity so managed code can read its IfcId value, ask whether it is null, get its
 * descriptor and test it against another descriptor. Each member takes the pointer from GetImpObj,
 * makes a single Module1 call, then calls GC.KeepAlive(this) so the wrapper is not collected
 * mid-call.
 */
namespace Seltevel.Ifc
{
	using global::Ice.IfcApi;
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Runtime.InteropServices;
	using global::Teigha.Runtime;




	public sealed class IfcEntity : DisposableWrapper
	{
		/// <summary>
		/// A non-null pointer goes to Module1.sos and then to Module1.delete with size 8. A zero
		/// pointer is left alone.
		/// </summary>
		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			Entity* impObj = GetImpObj();
			if (impObj != null) {
				Module1.sos(impObj);
				Module1.delete(impObj, 8ul);
			}
			GC.KeepAlive(this);
		}

		internal unsafe Entity* GetImpObj()
		{
			return (Entity*)UnmanagedObject.ToPointer();
		}

		private protected IfcEntity(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedPointer, autoDelete)
		{
		}

		internal static IfcEntity CreateIfcEntity(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autodelete)
		{
			return new IfcEntity(unmanagedPointer, autodelete);
		}

		public unsafe int IfcId {
			get {
				int result = Module1.soq(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe bool IsNull {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				bool result = Module1.sop(GetImpObj());
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// A null descriptor pointer from soo becomes a null reference rather than a wrapper, so
		/// callers must check the result before using it.
		/// </summary>
		public unsafe IfcEntityDesc IsA {
			get {
				EntityDesc* ptr = Module1.soo(GetImpObj());
				if (ptr == null) {
					GC.KeepAlive(this);
					return null;
				}
				GC.KeepAlive(this);
				return new IfcEntityDesc(ptr);
			}
		}

		/// <summary>
		/// desc is dereferenced without a check, so a null desc throws NullReferenceException
		/// before Module1.sol runs.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsKindOf(IfcEntityDesc desc)
		{
			Entity* impObj = GetImpObj();
			bool result = Module1.sol(impObj, desc.GetImpObj());
			GC.KeepAlive(this);
			return result;
		}
	}

}
