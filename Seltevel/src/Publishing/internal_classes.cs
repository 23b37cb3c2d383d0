using System;

using Teigha.DatabaseServices;
using Rtml = Seltevel.Runtime;

using Db = Teigha.DatabaseServices;


namespace Seltevel.Publishing
{
  public sealed class EPlotAttribute
  {
    public EPlotAttribute(string ns, string nsUrl, string name, string value)
    {
      m_ns    = ns;
      m_nsUrl = nsUrl;
      m_name  = name;
      m_value = value;
    }

    public EPlotAttribute() { }

    public string Ns { set { m_ns = value; } get { return m_ns; } }
    public string NsUrl { set { m_nsUrl = value; } get { return m_nsUrl; } }
    public string Name { set { m_name = value; } get { return m_name; } }
    public string Value { set { m_value = value; } get { return m_value; } }

    private string m_ns;
    private string m_nsUrl;
    private string m_name;
    private string m_value;
  }

  /// <summary>
  /// Null values are silently ignored both by Add and by the indexer setter.
  /// </summary>
  public sealed class EPlotAttributeCollection : System.Collections.ICollection
  {
    public EPlotAttributeCollection() {}

    public EPlotAttribute this[int index]
    {
      get { return (EPlotAttribute) m_attributes[index]; }
      // The setter inserts rather than replaces, shifting later items up; index may equal Count to
      // append, and a larger index is silently ignored.
      set
      {
        if ((value != null) && (index <= m_attributes.Count))
          m_attributes.Insert(index, value);
      }
    }

    public int Count { get { return m_attributes.Count; } }
    public System.Object SyncRoot { get { return this; } }
    public bool IsSynchronized { get { return false; } }

    public System.Collections.IEnumerator GetEnumerator() { return m_attributes.GetEnumerator(); }

    /// <summary>
    /// Copies Count items from index onward; the target must be at least index + Count long.
    /// </summary>
    public void CopyTo(System.Array array, int index)
    {
      for (int i = 0; i < (int) Count; ++i)
        array.SetValue(((EPlotAttribute) m_attributes[i]), i + index);
    }

    public void Add(EPlotAttribute value)
    {
      if (value != null)
        m_attributes.Add(value);
    }

    public void Clear() { m_attributes.Clear(); }

    /// <summary>
    /// The inner empty list only sets initial capacity to zero; the outer list holds the items.
    /// </summary>
    readonly System.Collections.ArrayList m_attributes = new System.Collections.ArrayList(new System.Collections.ArrayList());
  }

  /// <summary>
  /// The parameterless constructor still gets an empty attribute collection from the field
  /// initializer, so Attributes is never null unless it is set to null.
  /// </summary>
  public sealed class EPlotProperty
  {
    public EPlotProperty(string name, string value)
    {
      m_name = name;
      m_value = value;
      m_attributes = new EPlotAttributeCollection();
    }

    public EPlotProperty() { }

    public string Name { set { m_name = value; } get { return m_name; } }
    public string Value { set { m_value = value; } get { return m_value; } }
    public string Type { set { m_type = value; } get { return m_type; } }
    public string Units { set { m_units = value; } get { return m_units; } }
    public string Category { set { m_category = value; } get { return m_category; } }
    /// <summary>
    /// Replacing the collection swaps the reference; the Add methods then go to the new collection,
    /// and a null value makes them throw.
    /// </summary>
    public EPlotAttributeCollection Attributes { set { m_attributes = value; } get { return m_attributes; } }

    public void AddEplotAttribute(EPlotAttribute att) { m_attributes.Add(att); }

    public void AddEPlotAttribute(string ns, string nsUrl, string attName, string attValue)
    {
      EPlotAttribute att = new EPlotAttribute(ns, nsUrl, attName, attValue);
      m_attributes.Add(att);
    }

    private string m_name;
    private string m_value;
    private string m_type;
    private string m_units;
    private string m_category;
    private EPlotAttributeCollection m_attributes = new EPlotAttributeCollection();
  }

  public sealed class EPlotPropertyCollection : System.Collections.ICollection
  {
    public EPlotPropertyCollection() {}

    public EPlotProperty this[int index]
    {
      get { return (EPlotProperty) m_attributes[index]; }
      // Same insert semantics as the attribute collection: values are inserted at index up to
      // Count, never replaced, and null is ignored.
      set
      {
        if ((value != null) && (index <= m_attributes.Count))
          m_attributes.Insert(index, value);
      }
    }

    public int Count { get { return m_attributes.Count; } }
    public System.Object SyncRoot { get { return this; } }
    public bool IsSynchronized { get { return false; } }

    public System.Collections.IEnumerator GetEnumerator() { return m_attributes.GetEnumerator(); }

    public void CopyTo(System.Array array, int index)
    {
      for (int i = 0; i < (int) Count; ++i)
        array.SetValue(((EPlotProperty) m_attributes[i]), i + index);
    }

    public void Add(EPlotProperty value)
    {
      if (value != null)
        m_attributes.Add(value);
    }

    public void Clear() { m_attributes.Clear(); }

    private readonly System.Collections.ArrayList m_attributes = new System.Collections.ArrayList(new System.Collections.ArrayList());
  }

  public sealed class EPlotPropertyBag
  {
    public EPlotPropertyBag(string id, string namespaceUrl, string namespaceLocation)
    {
      m_id = id;
      m_namespaceUrl = namespaceUrl;
      m_namespaceLocation = namespaceLocation;

      m_references = new System.Collections.Specialized.StringCollection();
      m_propertyCollection = new EPlotPropertyCollection();
    }

    public EPlotPropertyBag() { }

    public string Id { set { m_id = value; } get { return m_id; } }
    public string NamespaceUrl { set { m_namespaceUrl = value; } get { return m_namespaceUrl; } }
    public string NamespaceLocation { set { m_namespaceLocation = value; } get { return m_namespaceLocation; } }

    public System.Collections.Specialized.StringCollection References
    {
      get { return m_references; }
      // Copies the given items into the existing collection instead of adopting it; passing null
      // throws after the old items have already been cleared.
      set
      {
        m_references.Clear();
        for (int i = 0; i < value.Count; ++i)
          m_references.Add(value[i]);
      }
    }

    /// <summary>
    /// Despite its name, this property holds the bag's property collection.
    /// </summary>
    public EPlotPropertyCollection Attributes { set { m_propertyCollection = value; } get { return m_propertyCollection; } }

    private string m_id;
    private string m_namespaceUrl;
    private string m_namespaceLocation;
    private System.Collections.Specialized.StringCollection m_references = new System.Collections.Specialized.StringCollection();
    private EPlotPropertyCollection m_propertyCollection = new EPlotPropertyCollection();
  }

  public sealed class EPlotResource
  {
    public EPlotResource(string role , string mime, string path )
    {
      m_role = role;
      m_mime = mime;
      m_path = path;
    }

    public EPlotResource() { }

    public string Role { set { m_role = value; } get { return m_role; } }
    public string Mime { set { m_mime = value; } get { return m_mime; } }
    public string Path { set { m_path = value; } get { return m_path; } }

    private string m_role;
    private string m_mime;
    private string m_path;
  }

  /// <summary>
  /// Carries the job data and the native before-job pointer; the private section methods throw
  /// NotImplementedException.
  /// </summary>
  public sealed class AboutToBeginBackgroundPublishingEventArgs : System.EventArgs
  {
    public unsafe
    AboutToBeginBackgroundPublishingEventArgs(Seltevel.PlottingServices.DsdData dsddata, AcPublishBeforeJobInfo* publishBeforeJobInfo, bool jobwillpublishinbackground)
    {
      m_dsddata = dsddata;
      m_jobwillpublishinbackground = jobwillpublishinbackground;
      m_pPublishBeforeJobInfo = publishBeforeJobInfo;
    }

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
    private bool m_jobwillpublishinbackground;
    private unsafe AcPublishBeforeJobInfo* m_pPublishBeforeJobInfo;
  }

  public sealed class AboutToBeginPublishingEventArgs : System.EventArgs
  {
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
  /// Holds the DWF password and file name for the aggregation step; the global add methods throw
  /// NotImplementedException.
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

    public string DwfPassword { get { return m_dwfpassword; } }
    public string DwfFileName { get { return m_dwffilename; } }
    public Seltevel.PlottingServices.PlotLogger PlotLogger { get { return m_plotlogger; } }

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
    /// <summary>
    /// Returns the DSD entry passed to the constructor under the name DwfPassword.
    /// </summary>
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
    /// Reflects the value passed at construction; it does not change after Cancel.
    /// </summary>
    public bool IsCancelled { get { return m_iscancelled; } }
    public Teigha.DatabaseServices.Entity Entity { get { return m_entity; } }
    public string UniqueEntityId { get { return m_uniqueentityid; } }
    public Teigha.DatabaseServices.ObjectId EffectiveBlockLayerId { get { return m_effectiveblocklayerid; } }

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

  public sealed class PublishEventArgs : System.EventArgs
  {
    public
    PublishEventArgs(string dwfpassword, string dwffilename, bool ismultisheetdwf, string temporarydwffilename)
    {
      m_dwfpassword = dwfpassword;
      m_dwffilename = dwffilename;
      m_ismultisheetdwf = ismultisheetdwf;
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
