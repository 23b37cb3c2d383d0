// Namespaces that callers import; each holds a type so that a using of it compiles.

namespace Teigha.Core
{
  internal static class CoreNamespace
  {
  }
}

namespace Teigha.UsrTraits
{
  internal static class UsrTraitsNamespace
  {
  }
}

namespace Teigha.Plctrans
{
  internal static class PlctransNamespace
  {
  }
}

namespace Teigha.LayoutManager
{
  internal static class LayoutManagerNamespace
  {
  }
}

namespace Teigha.DataLinks
{
  internal static class DataLinksNamespace
  {
  }
}

namespace Teigha.DataExchange
{
  internal static class DataExchangeNamespace
  {
  }
}

namespace Teigha.BoundaryRepresentation
{
  internal static class BoundaryRepresentationNamespace
  {
  }
}
