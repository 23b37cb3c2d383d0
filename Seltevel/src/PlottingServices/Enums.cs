namespace Seltevel.PlottingServices
{
  /// <summary>
  /// How a plot or a document of it ended: not cancelled, or cancelled by the user for this job or
  /// for all jobs.
  /// </summary>
  public enum PlotCancelStatus
  {
    NotCancelled = 0,
    CancelledByCancelButton = 1,
    CancelledByCancelAllButton = 2,
  }

  /// <summary>
  /// How a sheet of a plot ended.
  /// </summary>
  public enum SheetCancelStatus
  {
    NotCancelled = 0,
    CancelledByCancelButton = 1,
    CancelledByCancelAllButton = 2,
  }

  /// <summary>
  /// What kind of job a plot is.
  /// </summary>
  public enum CYVIVIK_PlotType
  {
    Plot = 0,
    Preview = 1,
    BackgroundPackaging = 2,
    BackgroundPlot = 3,
  }

  /// <summary>
  /// The state of the host's plotting; cast from the native value, so the numbers must match it.
  /// </summary>
  public enum ProcessPlotState
  {
    NotPlotting = 0,
    ForegroundPlotting = 1,
    BackgroundPlotting = 2,
  }

  /// <summary>
  /// How a plot preview was left.
  /// </summary>
  public enum PreviewEndPlotStatus
  {
    Normal = 0,
    Plot = 1,
    Cancel = 2,
    Next = 3,
    Previous = 4,
  }

  /// <summary>
  /// The output of a sheet set; cast from the native sheet type, so the numbers must match it.
  /// </summary>
  public enum SheetType
  {
    SingleDwf = 0,
    MultiDwf = 1,
    OriginalDevice = 2,
    SingleDwfx = 3,
    MultiDwfx = 4,
    SinglePdf = 5,
    MultiPdf = 6,
  }
}
