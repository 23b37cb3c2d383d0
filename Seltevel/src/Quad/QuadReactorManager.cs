/*
 * Wraps the native quad reactor manager, whose pointer the constructor stores in a static field
 * shared by every instance. GetImpObj reinterprets the base wrapper's unmanaged pointer as that
 * native type.
 */
using System.Runtime.InteropServices;


namespace Seltevel.Quad
{
	public sealed partial class QuadReactorManager : Teigha.Runtime.DisposableWrapper
	{
		internal unsafe static AcEdQuadReactorManager* p_QuadReactorManager;
		internal unsafe QuadReactorImpl* s_myQuadReactor;
		private protected unsafe
        QuadReactorManager(System.IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
			bool constructed = false;
			try
			{
				p_QuadReactorManager = NativeMethods.acedQuadReactorManager();
				constructed = true;
			}
			finally
			{
				// constructed stays false only if the native call threw, so the partly built
				// wrapper is disposed before the exception leaves the constructor.
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		protected sealed override unsafe void DeleteUnmanagedObject()
		{
			GetImpObj();
		}

		internal unsafe AcEdQuadReactorManager* GetImpObj()
		{
			return (AcEdQuadReactorManager*)base.UnmanagedObject.ToPointer();
		}


	}
}
