/*
 * Declares the delegates for plot events. The begin and end events of a plot, a document and a
 * page each take their own event-args type, while both cancel events take plain EventArgs.
 */
namespace Seltevel.PlottingServices
{
  using System;

  public delegate void BeginDocumentEventHandler(object sender, BeginDocumentEventArgs e);

  public delegate void BeginPageEventHandler(object sender, BeginPageEventArgs e);

  public delegate void BeginPlotEventHandler(object sender, BeginPlotEventArgs e);

  public delegate void EndDocumentEventHandler(object sender, EndDocumentEventArgs e);

  public delegate void EndPageEventHandler(object sender, EndPageEventArgs e);

  public delegate void EndPlotEventHandler(object sender, EndPlotEventArgs e);

  public delegate void PageCancelledEventHandler(object sender, EventArgs e);

  public delegate void PlotCancelledEventHandler(object sender, EventArgs e);
}
