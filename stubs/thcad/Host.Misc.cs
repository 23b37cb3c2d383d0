// Stands in for the CAD program (thcad.exe): the quad menu command of the stand-in (Host.Misc.Seltevel.cs,
// compiled only when Seltevel and the Misc area are part of the build).
namespace Thcad
{
    public static partial class Host
    {
        /// <summary>Adds QUADMENU, which opens the quad menu and calls the quad reactors of the plug-ins.</summary>
        static partial void RegisterMisc();
    }
}
