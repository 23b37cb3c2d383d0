// Stands in for the native CAD host: namespaces that the mechanical components and direct modeling
// files import but that hold nothing here.
namespace Seltevel.Geometry
{
}

namespace Seltevel.PropertyPalette
{
}

namespace Seltevel.DatabaseServices.Filters
{
}
