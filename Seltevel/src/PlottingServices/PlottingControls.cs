/*
 * Event argument classes that carry the values reported at the start and end of a plot, a document
 * and a page. Each stores its constructor arguments in private fields and exposes them through
 * read-only properties, so the values cannot change after creation.
 */
namespace Seltevel.PlottingServices
{
  using System;
  using System.Runtime.InteropServices;

  public class BeginDocumentEventArgs : EventArgs
  {
    /// <summary>
    /// Arguments are stored as given, with no null checks, so DocumentName, FileName and PlotInfo
    /// can be null.
    /// </summary>
    public BeginDocumentEventArgs(PlotInfo plotInfo, string docNm, int copies, [MarshalAs(UnmanagedType.U1)] bool plotToFile, string fileNm)
    {
      this.m_hPlotInfo = plotInfo;
      this.m_hDocNm = docNm;
      this.m_Copies = copies;
      this.m_PlotToFile = plotToFile;
      this.m_hFileNm = fileNm;
    }

    /// <summary>
    /// Private, so no instance can be created without its values; the other classes here follow the
    /// same pattern.
    /// </summary>
    private BeginDocumentEventArgs()
    {
    }

    public string DocumentName => this.m_hDocNm;

    public string FileName => this.m_hFileNm;

    public bool PlotToFile
    {
      [return: MarshalAs(UnmanagedType.U1)] get => this.m_PlotToFile;
    }

    public PlotInfo PlotInfo => this.m_hPlotInfo;

    public int Copies => this.m_Copies;

    private bool m_PlotToFile;

    private int m_Copies;

    private string m_hDocNm;

    private string m_hFileNm;

    private PlotInfo m_hPlotInfo;
  }

  public class BeginPageEventArgs : EventArgs
  {
    public BeginPageEventArgs(PlotPageInfo plotPageInf, PlotInfo plotInf, [MarshalAs(UnmanagedType.U1)] bool lastPg)
    {
      this.m_hPlotInfo = plotInf;
      this.m_hPlotPageInfo = plotPageInf;
      this.m_bLastPg = lastPg;
    }

    private BeginPageEventArgs()
    {
    }

    public bool LastPage
    {
      [return: MarshalAs(UnmanagedType.U1)] get => this.m_bLastPg;
    }

    public PlotInfo PlotInfo => this.m_hPlotInfo;

    public PlotPageInfo PlotPageInfo => this.m_hPlotPageInfo;

    private bool m_bLastPg;

    private PlotInfo m_hPlotInfo;

    private PlotPageInfo m_hPlotPageInfo;
  }

  public class BeginPlotEventArgs : EventArgs
  {
    /// <summary>
    /// The PlotProgress reference is kept as passed, so a handler sees the same progress object the
    /// caller holds.
    /// </summary>
    public BeginPlotEventArgs(PlotProgress prg, CYVIVIK_PlotType plotType)
    {
      this.m_hProgress = prg;
      this.m_plotType = plotType;
    }

    private BeginPlotEventArgs()
    {
    }

    public CYVIVIK_PlotType CYVIVIK_PlotType => this.m_plotType;

    public PlotProgress PlotProgress => this.m_hProgress;

    private CYVIVIK_PlotType m_plotType;

    private PlotProgress m_hProgress;
  }

  /// <summary>
  /// EndDocumentEventArgs and EndPlotEventArgs both carry a PlotCancelStatus, while
  /// EndPageEventArgs carries a SheetCancelStatus.
  /// </summary>
  public class EndDocumentEventArgs : EventArgs
  {
    public EndDocumentEventArgs(PlotCancelStatus st) => this.m_st = st;

    private EndDocumentEventArgs()
    {
    }

    public PlotCancelStatus Status => this.m_st;

    private PlotCancelStatus m_st;
  }

  public class EndPageEventArgs : EventArgs
  {
    public EndPageEventArgs(SheetCancelStatus st) => this.m_st = st;

    private EndPageEventArgs()
    {
    }

    public SheetCancelStatus Status => this.m_st;

    private SheetCancelStatus m_st;
  }

  public class EndPlotEventArgs : EventArgs
  {
    public EndPlotEventArgs(PlotCancelStatus st) => this.m_st = st;

    private EndPlotEventArgs()
    {
    }

    public PlotCancelStatus Status => this.m_st;

    private PlotCancelStatus m_st;
  }
}
