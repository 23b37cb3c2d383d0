/*
 * Wraps the native database and its transaction manager and offers a model-space id lookup. Also
 * declares the host services base class, the line-weight, hatch and island enums, and small value
 * types for sub-entity paths and typed values. Native access goes through
 * Teigha.Stub.NativeObjects, using each wrapper's UnmanagedObject.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbDatabase")]
  public sealed class Database : DisposableWrapper
  {
    internal Database(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// A new wrapper on each read around the database's one native transaction manager; each wrapper
    /// holds its own reference.
    /// </summary>
    public TransactionManager TransactionManager
    {
      get { return new TransactionManager(Teigha.Stub.NativeObjects.DatabaseTransactionManager(UnmanagedObject), true); }
    }
  }

  [Wrapper("AcDbTransactionManager")]
  public class TransactionManager : RXObject
  {
    public TransactionManager(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  public static class SymbolUtilityServices
  {
    public static ObjectId GetBlockModelSpaceId(Database database)
    {
      // This is checked before any native call, so a null database fails with
      // ArgumentNullException rather than deep in native code.
      if (database == null)
        throw new ArgumentNullException("database");
      return new ObjectId(Teigha.Stub.NativeObjects.DatabaseModelSpaceId(database.UnmanagedObject));
    }
  }

  /// <summary>
  /// Services the host application gives to databases; the host subclasses it.
  /// </summary>
  [Wrapper("OdDbHostAppServices")]
  public abstract class HostApplicationServices : RXObject
  {
    protected HostApplicationServices(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Base defaults are no user break and null for every string property; a host overrides only
    /// what it supplies.
    /// </summary>
    public virtual bool UserBreak() { return false; }

    public virtual string AlternateFontName { get { return null; } }

    public virtual string CompanyName { get { return null; } }

    public virtual string FontMapFileName { get { return null; } }

    public virtual string LocalRootFolder { get { return null; } }
  }

  public enum LineWeight
  {
    /// <summary>
    /// The three negative members are the by-reference settings; every other member's value matches
    /// the digits in its name, e.g. LineWeight025 = 25.
    /// </summary>
    ByLineWeightDefault = -3,
    ByBlock = -2,
    ByLayer = -1,
    LineWeight000 = 0,
    LineWeight005 = 5,
    LineWeight009 = 9,
    LineWeight013 = 13,
    LineWeight015 = 15,
    LineWeight018 = 18,
    LineWeight020 = 20,
    LineWeight025 = 25,
    LineWeight030 = 30,
    LineWeight035 = 35,
    LineWeight040 = 40,
    LineWeight050 = 50,
    LineWeight053 = 53,
    LineWeight060 = 60,
    LineWeight070 = 70,
    LineWeight080 = 80,
    LineWeight090 = 90,
    LineWeight100 = 100,
    LineWeight106 = 106,
    LineWeight120 = 120,
    LineWeight140 = 140,
    LineWeight158 = 158,
    LineWeight200 = 200,
    LineWeight211 = 211,
  }

  public enum HatchType
  {
    HatchNone = -1,
    UserDefined = 0,
    PreDefined = 1,
    CustomDefined = 2,
  }

  public enum IslandDetectionDepth
  {
    Outer = 0,
    Nested = 1,
  }

  /// <summary>
  /// A sub-entity (face, edge, vertex) of the last object in a chain of object ids.
  /// </summary>
  public sealed class FullSubentityPath
  {
    readonly ObjectId[] m_ids;
    readonly SubentityId m_subentId;

    public FullSubentityPath(ObjectId[] objectIds, SubentityId subentId)
    {
      // The array is kept as given, not copied, and GetObjectIds returns that same array, so
      // changes made through either reference change the path. A null array is accepted.
      m_ids = objectIds;
      m_subentId = subentId;
    }

    public ObjectId[] GetObjectIds()
    {
      return m_ids;
    }

    public SubentityId SubentId
    {
      get { return m_subentId; }
    }
  }

  public struct TypedValue
  {
    readonly short m_typeCode;
    readonly object m_value;

    public TypedValue(int typeCode, object value)
    {
      // The cast is unchecked by default, so codes outside the short range wrap: 70000 becomes
      // 4464. A default TypedValue has code 0 and a null value.
      m_typeCode = (short)typeCode;
      m_value = value;
    }

    public short TypeCode { get { return m_typeCode; } }

    public object Value { get { return m_value; } }
  }

  public class DBObjectCollection : System.Collections.CollectionBase
  {
  }
}

namespace Teigha.DatabaseServices.Filters
{
  internal sealed class FilterNamespace
  {
  }
}
