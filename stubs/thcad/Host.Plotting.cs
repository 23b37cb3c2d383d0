// Stands in for the CAD program (thcad.exe): the plot and publish commands of the stand-in
// (Host.Plotting.Seltevel.cs, compiled only when Seltevel and the plotting area are part of the build).
namespace Thcad
{
    public static partial class Host
    {
        /// <summary>Adds PLOT and PUBLISH, which run the host's plot and publish jobs.</summary>
        static partial void RegisterPlotting();
    }
}
