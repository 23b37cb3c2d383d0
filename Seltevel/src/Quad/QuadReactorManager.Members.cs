namespace Seltevel.Quad
{
	using System;

	public sealed partial class QuadReactorManager
	{
		private static QuadReactorManager s_manager;

		/// <summary>
		/// The host's quad reactor manager.
		/// </summary>
		public static unsafe QuadReactorManager Instance
		{
			get
			{
				if (s_manager == null)
				{
					s_manager = new QuadReactorManager((IntPtr)NativeMethods.acedQuadReactorManager(), false);
				}
				return s_manager;
			}
		}

		/// <summary>
		/// Adds the reactor; the host calls it each time it opens the quad menu.
		/// </summary>
		public unsafe void AddReactor(QuadReactor reactor)
		{
			NativeMethods.AcEdQuadReactorManager_addReactor(GetImpObj(), reactor.p_m_AcQuadReactor);
			GC.KeepAlive(reactor);
		}
	}
}
