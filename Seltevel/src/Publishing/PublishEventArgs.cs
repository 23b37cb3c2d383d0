/*
 * Defines the event argument types for the stages of a publish job: before a background job, job
 * start, aggregation, sheet start, each entity, and the job itself. Each constructor copies its
 * arguments into private fields, and read-only properties return them unchanged; none of the
 * classes has a setter, so an instance is fixed once built. Four of the classes also store a raw
 * native info pointer. Every other method throws NotImplementedException, so handlers can only
 * read the getters.
 */
using System;

using Teigha.DatabaseServices;
using Rtml = Seltevel.Runtime;

using Db = Teigha.DatabaseServices;


namespace Seltevel.Publishing
{
  /// <summary>
  /// Holds a DsdData, a flag saying whether the job runs in the background, and a native before-job
  /// info pointer, all set once by the constructor.
  /// </summary>
  public sealed class AboutToBeginBackgroundPublishingEventArgs : System.EventArgs
  {
    /// <summary>
    /// The pointer is stored as given, with no null check, and nothing here keeps the native
    /// structure alive. Nothing is validated, so a null dsddata reaches DsdData unchanged.
    /// </summary>
    public unsafe
    AboutToBeginBackgroundPublishingEventArgs(Seltevel.PlottingServices.DsdData dsddata, AcPublishBeforeJobInfo* publishBeforeJobInfo, bool jobwillpublishinbackground)
    {
      m_dsddata = dsddata;
      m_jobwillpublishinbackground = jobwillpublishinbackground;
      m_pPublishBeforeJobInfo = publishBeforeJobInfo;
    }

    public bool JobWillPublishInBackground { get { return m_jobwillpublishinbackground; } }

    public Seltevel.PlottingServices.DsdData DsdData { get { return m_dsddata; } }

    /// <summary>
    /// Both private-section methods throw NotImplementedException on every call, whatever section
    /// name or data is passed.
    /// </summary>
    public System.Collections.IDictionaryEnumerator ReadPrivateSection(string sectionName)
    {
      throw new System.NotImplementedException();
    }

    public void WritePrivateSection(string sectionName, System.Collections.IDictionaryEnumerator data)
    {
      throw new System.NotImplementedException();
    }

    private Seltevel.PlottingServices.DsdData m_dsddata;
    private bool m_jobwillpublishinbackground;
    /// <summary>
    /// The raw pointer field is declared unsafe on its own, so the class itself can stay a normal
    /// safe type.
    /// </summary>
    private unsafe AcPublishBeforeJobInfo* m_pPublishBeforeJobInfo;
  }

  /// <summary>
  /// Holds the same data as the background variant, plus a PlotLogger, and keeps a native begin-job
  /// info pointer instead.
  /// </summary>
  public sealed class AboutToBeginPublishingEventArgs : System.EventArgs
  {
    /// <summary>
    /// The arguments go straight into fields with no checks, so null dsddata or plotlogger values
    /// are returned as null by the properties.
    /// </summary>
    public unsafe
    AboutToBeginPublishingEventArgs(Seltevel.PlottingServices.DsdData dsddata,
                                    AcPublishBeginJobInfo* publishBeginJobInfo,
                                    Seltevel.PlottingServices.PlotLogger plotlogger,
                                    bool jobwillpublishinbackground )
    {
      m_dsddata = dsddata;
      m_plotlogger = plotlogger;
      m_jobwillpublishinbackground = jobwillpublishinbackground;
      m_pPublishBeginJobInfo = publishBeginJobInfo;
    }

    public Seltevel.PlottingServices.PlotLogger PlotLogger { get { return m_plotlogger; } }
    public bool JobWillPublishInBackground { get { return m_jobwillpublishinbackground; } }

    public Seltevel.PlottingServices.DsdData DsdData { get { return m_dsddata; } }

    public System.Collections.IDictionaryEnumerator ReadPrivateSection(string sectionName)
    {
      throw new System.NotImplementedException();
    }

    public void WritePrivateSection(string sectionName, System.Collections.IDictionaryEnumerator data)
    {
      throw new System.NotImplementedException();
    }

    private Seltevel.PlottingServices.DsdData m_dsddata;
    private Seltevel.PlottingServices.PlotLogger m_plotlogger;
    private bool m_jobwillpublishinbackground;
    private unsafe AcPublishBeginJobInfo* m_pPublishBeginJobInfo;
  }

  /// <summary>
  /// Holds the DWF password, the DWF file name and a PlotLogger for aggregation, together with a
  /// native aggregation info pointer that the constructor takes first.
  /// </summary>
  public sealed class BeginAggregationEventArgs : System.EventArgs
  {
    public unsafe
    BeginAggregationEventArgs(AcPublishAggregationInfo* publishAggregationInfo,
                              string dwfpassword,
                              string dwffilename,
                              Seltevel.PlottingServices.PlotLogger plotlogger )
    {
      m_dwfpassword = dwfpassword;
      m_dwffilename = dwffilename;
      m_plotlogger = plotlogger;
      m_pPublishAggregationInfo = publishAggregationInfo;
    }

    /// <summary>
    /// Both strings are returned exactly as passed in, and null is returned as null.
    /// </summary>
    public string DwfPassword { get { return m_dwfpassword; } }
    public string DwfFileName { get { return m_dwffilename; } }
    public Seltevel.PlottingServices.PlotLogger PlotLogger { get { return m_plotlogger; } }

    /// <summary>
    /// Both range methods throw NotImplementedException for any input, including null or empty
    /// arrays.
    /// </summary>
    public void AddGlobalPropertyRange(EPlotProperty[] properties)
    {
      throw new System.NotImplementedException();
    }

    public void AddGlobalResourceRange(EPlotResource[] resources)
    {
      throw new System.NotImplementedException();
    }

    private string m_dwfpassword;
    private string m_dwffilename;
    private Seltevel.PlottingServices.PlotLogger m_plotlogger;
    private unsafe AcPublishAggregationInfo* m_pPublishAggregationInfo;
  }

  /// <summary>
  /// Has no native pointer, so, unlike the four pointer-holding classes, its constructor is not
  /// unsafe. It stores a PlotLogger, a DsdEntry and a unique id string.
  /// </summary>
  public sealed class BeginPublishingSheetEventArgs : System.EventArgs
  {
    public
    BeginPublishingSheetEventArgs(Seltevel.PlottingServices.PlotLogger plotlogger,
                                  Seltevel.PlottingServices.DsdEntry dsdentry,
                                  string uniqueid)
    {
      m_plotlogger  = plotlogger;
      m_dsdentry    = dsdentry;
      m_uniqueid    = uniqueid;
    }

    public Seltevel.PlottingServices.PlotLogger PlotLogger { get { return m_plotlogger; } }
    public Seltevel.PlottingServices.DsdEntry DwfPassword { get { return m_dsdentry; } }
    public string UniqueId { get { return m_uniqueid; } }

    public void AddGlobalPropertyRange(EPlotProperty[] properties)
    {
      throw new System.NotImplementedException();
    }

    public void AddGlobalResourceRange(EPlotResource[] resources)
    {
      throw new System.NotImplementedException();
    }

    private Seltevel.PlottingServices.PlotLogger m_plotlogger;
    private Seltevel.PlottingServices.DsdEntry m_dsdentry;
    private string m_uniqueid;
  }

  /// <summary>
  /// Holds one entity being published, its logger, a cancelled flag, a unique entity id string and
  /// an effective block layer ObjectId, along with a native entity reactor info pointer.
  /// </summary>
  public sealed class PublishEntityEventArgs : System.EventArgs
  {
    public unsafe
    PublishEntityEventArgs(AcDMMEntityReactorInfo* dmmEntityReactorInfo,
                           Teigha.DatabaseServices.Entity entity,
                           Seltevel.PlottingServices.PlotLogger plotlogger,
                           bool iscancelled,
                           string uniqueentityid,
                           Teigha.DatabaseServices.ObjectId effectiveblocklayerid)
    {
      m_entity = entity;
      m_plotlogger = plotlogger;
      m_iscancelled = iscancelled;
      m_uniqueentityid = uniqueentityid;
      m_effectiveblocklayerid = effectiveblocklayerid;
      m_pDMMEntityReactorInfo = dmmEntityReactorInfo;
    }

    public Seltevel.PlottingServices.PlotLogger PlotLogger { get { return m_plotlogger; } }
    /// <summary>
    /// Returns the flag captured at construction. Cancel throws, so the value cannot change after
    /// the object is built.
    /// </summary>
    public bool IsCancelled { get { return m_iscancelled; } }
    public Teigha.DatabaseServices.Entity Entity { get { return m_entity; } }
    public string UniqueEntityId { get { return m_uniqueentityid; } }
    public Teigha.DatabaseServices.ObjectId EffectiveBlockLayerId { get { return m_effectiveblocklayerid; } }

    /// <summary>
    /// Flush, Cancel, every node, map and property method below, GetGraphicIDs and
    /// getEntityBlockRefPath all throw NotImplementedException, so only the five property getters
    /// return anything.
    /// </summary>
    public void Flush() { throw new System.NotImplementedException(); }
    public void Cancel() { throw new System.NotImplementedException(); }
    public DwfNode GetCurrentEntityNode(Teigha.DatabaseServices.ObjectIdCollection objIds) { throw new System.NotImplementedException(); }
    public int      GetNextAvailableNode() { throw new System.NotImplementedException(); }
    public int      GetEntityNode(Teigha.DatabaseServices.ObjectId entityId, Teigha.DatabaseServices.ObjectIdCollection objIds) { throw new System.NotImplementedException(); }
    public DwfNode  GetNode(int nodeId) { throw new System.NotImplementedException(); }
    public bool     SetCurrentNode(int nodeId, Teigha.DatabaseServices.ObjectIdCollection objIds) { throw new System.NotImplementedException(); }
    public bool     SetNodeName(int nodeId, string nodeName)  { throw new System.NotImplementedException(); }
    public bool     AddPropertyBag(EPlotPropertyBag properties) { throw new System.NotImplementedException(); }
    public bool     AddPropertiesIds(EPlotPropertyBag properties, DwfNode node) { throw new System.NotImplementedException(); }
    public bool     AddNodeToMap(Teigha.DatabaseServices.ObjectId entityId, Teigha.DatabaseServices.ObjectIdCollection objIds, int nodeId) { throw new System.NotImplementedException(); }
    public bool     Add3DDwfProperty(string category, string name, string value)  { throw new System.NotImplementedException(); }

    public int[] GetGraphicIDs() { throw new System.NotImplementedException(); }

    public Teigha.DatabaseServices.ObjectIdCollection getEntityBlockRefPath() { throw new System.NotImplementedException(); }

    private Teigha.DatabaseServices.Entity m_entity;
    private Seltevel.PlottingServices.PlotLogger m_plotlogger;
    private bool m_iscancelled;
    private string m_uniqueentityid;
    private Teigha.DatabaseServices.ObjectId m_effectiveblocklayerid;
    private unsafe AcDMMEntityReactorInfo* m_pDMMEntityReactorInfo;
  }

  /// <summary>
  /// Plain holder for the DWF password, the final file name, a multi-sheet flag and a temporary
  /// file name. It has no native pointer and no methods besides the getters.
  /// </summary>
  public sealed class PublishEventArgs : System.EventArgs
  {
    public
    PublishEventArgs(string dwfpassword, string dwffilename, bool ismultisheetdwf, string temporarydwffilename)
    {
      m_dwfpassword = dwfpassword;
      m_dwffilename = dwffilename;
      m_ismultisheetdwf = ismultisheetdwf;
      // The temporary file name is kept separately from the final one, and the two are returned
      // unchanged through their own properties.
      m_temporarydwffilename = temporarydwffilename;
    }

    public string DwfPassword { get { return m_dwfpassword; } }
    public string DwfFileName { get { return m_dwffilename; } }
    public bool IsMultiSheetDwf { get { return m_ismultisheetdwf; } }
    public string TemporaryDwfFileName { get { return m_temporarydwffilename; } }

    private string m_dwfpassword;
    private string m_dwffilename;
    private bool m_ismultisheetdwf;
    private string m_temporarydwffilename;
  }
}
