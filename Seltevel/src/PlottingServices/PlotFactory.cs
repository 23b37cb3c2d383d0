/*
 * Reads the native plot processing state and casts it to ProcessPlotState.
 */
namespace Seltevel.PlottingServices
{
  public sealed class PlotFactory
  {
    private PlotFactory()
    {
    }

    public static ProcessPlotState ProcessPlotState => (ProcessPlotState) Module1.acplProcessPlotState();
  }
}
