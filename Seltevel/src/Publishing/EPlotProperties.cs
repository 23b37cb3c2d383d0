/*
 * Data holders for what an ePlot carries: attributes are grouped into properties, properties into
 * property bags, and resources name a role, a MIME type and a path. Both collections wrap an
 * ArrayList and drop null items on Add and on an indexer set. They report themselves as
 * unsynchronized, with themselves as the lock object.
 */
namespace Seltevel.Publishing
{
  /// <summary>
  /// Holds one attribute as four strings; the parameterless constructor leaves all of them null.
  /// </summary>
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

  public sealed class EPlotAttributeCollection : System.Collections.ICollection
  {
    public EPlotAttributeCollection() {}

    public EPlotAttribute this[int index]
    {
      get { return (EPlotAttribute) m_attributes[index]; }
      // The setter inserts rather than replaces: with two items, this[1] = x leaves three, with x
      // at 1 and the old second item at 2. Index Count appends, a larger index or a null value is
      // ignored, and a negative index throws from Insert.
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
    /// Writes item i to array[i + index], so the array needs Count free slots from index on.
    /// </summary>
    public void CopyTo(System.Array array, int index)
    {
      for (int i = 0; i < (int) Count; ++i)
        array.SetValue(((EPlotAttribute) m_attributes[i]), i + index);
    }

    /// <summary>
    /// A null value is skipped without error, so Count grows only for real items.
    /// </summary>
    public void Add(EPlotAttribute value)
    {
      if (value != null)
        m_attributes.Add(value);
    }

    public void Clear() { m_attributes.Clear(); }

    /// <summary>
    /// The list starts with no items and is readonly, so only Clear empties it.
    /// </summary>
    readonly System.Collections.ArrayList m_attributes = new System.Collections.ArrayList(new System.Collections.ArrayList());
  }

  public sealed class EPlotProperty
  {
    /// <summary>
    /// Gives the property a new, empty attribute collection; Type, Units and Category stay null.
    /// </summary>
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
    /// The setter swaps the whole collection, so the Add methods below write into whichever
    /// collection was set last.
    /// </summary>
    public EPlotAttributeCollection Attributes { set { m_attributes = value; } get { return m_attributes; } }

    /// <summary>
    /// The collection's Add drops a null att.
    /// </summary>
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
      // Follows the same insert-not-replace rule as the attribute collection's indexer.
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
    /// <summary>
    /// Starts the bag with no references and an empty property collection.
    /// </summary>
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
      // Copies the given strings into the existing collection instead of keeping the caller's, so
      // later changes to the argument do not show here.
      set
      {
        m_references.Clear();
        for (int i = 0; i < value.Count; ++i)
          m_references.Add(value[i]);
      }
    }

    /// <summary>
    /// Holds the bag's EPlotProperty items; the setter replaces the collection itself.
    /// </summary>
    public EPlotPropertyCollection Attributes { set { m_propertyCollection = value; } get { return m_propertyCollection; } }

    private string m_id;
    private string m_namespaceUrl;
    private string m_namespaceLocation;
    private System.Collections.Specialized.StringCollection m_references = new System.Collections.Specialized.StringCollection();
    private EPlotPropertyCollection m_propertyCollection = new EPlotPropertyCollection();
  }

  /// <summary>
  /// Holds one resource as role, MIME type and path strings.
  /// </summary>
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
}
