// Stands in for the native CAD host: the host (thcad.exe) calls the palette module's internal entry
// points (PitPalette_EnsurePanel, PitPalette_ShowPanel, PitPalette_HidePanel, PitPalette_GetHostHwnd,
// PitPalette_SetChildDialogHandle) as the CAD's native code does inside the mixed-mode module. The
// module's native PitPalette_RefreshSelection is in Module1.RefreshSelection.cs; its string 5225 and
// icon 1045 are not here.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("thcad")]
