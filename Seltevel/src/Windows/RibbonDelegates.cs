/*
 * Delegate signatures for native ribbon callbacks, whose parameters are raw pointers to native
 * controls, combos and property-change records.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Teigha.Runtime;
using Seltevel.ApplicationServices;

namespace Seltevel.Windows
{
	unsafe internal delegate void RibbonControlLoaded(AcRibbonControl* control);
	/// <summary>
	/// U1 marshals the flag as a single byte, matching a native bool rather than the default
	/// four-byte BOOL.
	/// </summary>
	unsafe internal delegate void RibbonControlVisibilityChanged(AcRibbonControl* control, [MarshalAs(UnmanagedType.U1)] bool visible);
	unsafe internal delegate void RibbonComboIntPropertyChanged(AcRibbonCombo* combo, AcRibbonUtils.IntPropertyChange* change);
	unsafe internal delegate void RibbonComboBoolPropertyChanged(AcRibbonCombo* combo, AcRibbonUtils.BoolPropertyChange* change);
}
