namespace Seltevel.Windows
{
	using Seltevel.Ribbon;

	/// <summary>
	/// Represents a Window Manager class.
	/// </summary>
	public static class ComponentManager
	{
		/// <summary>
		/// Returns the RibbonControl .NET object
		/// - This property is read-only.
		/// </summary>
		public static RibbonControl Ribbon
		{
			get
			{
				// Each read goes through CreateRibbonPaletteSet, and the setter discards its
				// value, so this property cannot redirect which ribbon is returned.
				return RibbonServices.CreateRibbonPaletteSet().RibbonControl;
			}
			internal set
			{}
		}

    }
}
