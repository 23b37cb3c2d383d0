// Stands in for the CAD program (thcad.exe): the IFC commands of the stand-in (Host.Ifc.Seltevel.cs,
// compiled only when Seltevel and the IFC area are part of the build).
namespace Thcad
{
    public static partial class Host
    {
        /// <summary>Adds IFCEXPORT and IFCIMPORT, which run the host's IFC export and import jobs.</summary>
        static partial void RegisterIfc();
    }
}
