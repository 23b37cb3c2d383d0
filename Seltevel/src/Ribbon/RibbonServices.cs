using Seltevel.Windows;

namespace Seltevel.Ribbon
{
	/// <summary>
	/// The host's ribbon palette set, which holds the ribbon control.
	/// </summary>
	public class RibbonPaletteSet
	{
		private readonly RibbonControl m_control;

		internal RibbonPaletteSet(RibbonControl control)
		{
			m_control = control;
		}

		public RibbonControl RibbonControl
		{
			get { return m_control; }
		}
	}

	public static class RibbonServices
	{
		/// <summary>
		/// Gives the ribbon palette set over the host's ribbon control.
		/// </summary>
		public static RibbonPaletteSet CreateRibbonPaletteSet()
		{
			return new RibbonPaletteSet(RibbonControl.Create(NativeMethods.GetRibbonControl()));
		}
	}
}
