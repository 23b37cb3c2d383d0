/*
 * The private constructor leaves no way to create an instance from outside.
 */
namespace Seltevel.PlottingServices
{
  public sealed class PlotConfigManager
  {
    private PlotConfigManager()
    {
    }
  }
}
