/*
 * Declares the event delegates for the Windows types. Each takes a sender and its own event-args
 * type, so a handler must accept the matching args class.
 */
namespace Seltevel.Windows
{
	// The delegates of the palette set, panel, status bar and ribbon control events.

	public delegate void PanelStateEventHandler(object sender, PanelStateEventArgs e);
	public delegate void PalettePersistEventHandler(object sender, PalettePersistEventArgs e);
	public delegate void PaletteActivatedEventHandler(object sender, PaletteActivatedEventArgs e);
	public delegate void PaletteSetStateEventHandler(object sender, PaletteSetStateEventArgs e);
	public delegate void PaletteSetSizeEventHandler(object sender, PaletteSetSizeEventArgs e);
	public delegate void StatusBarMouseDownEventHandler(object sender, StatusBarMouseDownEventArgs e);
	public delegate void DependencyPropertyChangedEventHandler(object sender, DependencyPropertyChangedEventArgs e);
}
