/*
 * Carries the details of one sheet being published: rotation, paper unit, plot type, logger,
 * database and layout id. The values are fixed at construction and read back through get-only
 * properties. The constructor also takes a native sheet-reactor pointer and stores it alongside
 * them.
 */
using System;

using Seltevel.PlottingServices;

using Teigha.DatabaseServices;
using Teigha.Runtime;

namespace Seltevel.Publishing
{
  public sealed class PublishSheetEventArgs : EventArgs
  {
    private PlotRotation m_plotrotation;
    private PlotPaperUnit m_plotpaperunit;
    private PlotLogger m_plotlogger;
    private PlotType m_plottype;
    private Database m_database;
    private ObjectId m_plotlayoutid;
    private DsdData m_dsddata;
    private unsafe AcDMMSheetReactorInfo* m_pDMMSheetReactorInfo;
    /// <summary>
    /// Stores each argument exactly as given, with no checks, so a null database or logger passed
    /// in comes back unchanged from its property.
    /// </summary>
    public unsafe PublishSheetEventArgs(AcDMMSheetReactorInfo* dmmSheetReactorInfo, 
      PlotRotation plotrotation, PlotPaperUnit plotpaperunit, PlotLogger plotlogger,
      PlotType plottype, Database database, ObjectId plotlayoutid)
    {
      m_plotrotation = plotrotation;
      m_plotpaperunit = plotpaperunit;
      m_plotlogger = plotlogger;
      m_plottype = plottype;
      m_database = database;
      m_plotlayoutid = plotlayoutid;
      m_pDMMSheetReactorInfo = dmmSheetReactorInfo;
    }
    public PlotPaperUnit PlotPaperUnit
    {
      get { return m_plotpaperunit; }
    }
    public PlotRotation PlotRotation
    {
      get { return m_plotrotation; }
    }
    public PlotType PlotType
    {
      get { return m_plottype; }
    }
    public ObjectId PlotLayoutId
    {
      get { return m_plotlayoutid; }
    }
    public Database Database
    {
      get { return m_database; }
    }
    public PlotLogger PlotLogger
    {
      get { return m_plotlogger; }
    }
  }
}
