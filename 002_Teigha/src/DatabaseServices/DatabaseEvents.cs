using System;

namespace Teigha.DatabaseServices
{
  public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);
  public delegate void ObjectErasedEventHandler(object sender, ObjectErasedEventArgs e);
  public delegate void IdMappingEventHandler(object sender, IdMappingEventArgs e);
  public delegate void DatabaseIOEventHandler(object sender, DatabaseIOEventArgs e);
  public delegate void BeginInsertEventHandler(object sender, BeginInsertEventArgs e);
  public delegate void BeginWblockBlockEventHandler(object sender, BeginWblockBlockEventArgs e);
  public delegate void BeginWblockEntireDatabaseEventHandler(object sender, BeginWblockEntireDatabaseEventArgs e);
  public delegate void BeginWblockObjectsEventHandler(object sender, BeginWblockObjectsEventArgs e);
  public delegate void BeginWblockSelectedObjectsEventHandler(object sender, BeginWblockSelectedObjectsEventArgs e);
  public delegate void ProxyResurrectionCompletedEventHandler(object sender, ProxyResurrectionCompletedEventArgs e);
  // Internal: Seltevel.ApplicationServices has public delegates and arguments of these names.
  internal delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);
  internal delegate void SystemVariableChangingEventHandler(object sender, SystemVariableChangingEventArgs e);
  public delegate void WblockNoticeEventHandler(object sender, WblockNoticeEventArgs e);
  public delegate void XrefBeginOperationEventHandler(object sender, XrefBeginOperationEventArgs e);
  public delegate void XrefComandeeredEventHandler(object sender, XrefComandeeredEventArgs e);
  public delegate void XrefPreXrefLockFileEventHandler(object sender, XrefPreXrefLockFileEventArgs e);
  public delegate void XrefRedirectedEventHandler(object sender, XrefRedirectedEventArgs e);
  public delegate void XrefSubCommandAbortedEventHandler(object sender, XrefSubCommandEventArgs e);
  public delegate void XrefSubCommandEndEventHandler(object sender, XrefSubCommandEventArgs e);
  public delegate void XrefSubCommandStartEventHandler(object sender, XrefVetoableSubCommandEventArgs e);

  public class ObjectEventArgs : EventArgs
  {
    readonly DBObject m_object;
    public ObjectEventArgs(DBObject dbObject) { m_object = dbObject; }
    public DBObject DBObject { get { return m_object; } }
  }

  public class ObjectErasedEventArgs : ObjectEventArgs
  {
    readonly bool m_erased;
    public ObjectErasedEventArgs(DBObject dbObject, bool erased) : base(dbObject) { m_erased = erased; }
    public bool Erased { get { return m_erased; } }
  }

  public class IdMappingEventArgs : EventArgs
  {
  }

  public class DatabaseIOEventArgs : EventArgs
  {
    readonly string m_fileName;
    public DatabaseIOEventArgs(string fileName) { m_fileName = fileName; }
    public string FileName { get { return m_fileName; } }
  }

  public class BeginInsertEventArgs : EventArgs
  {
    readonly Database m_from;
    public BeginInsertEventArgs(Database from) { m_from = from; }
    public Database From { get { return m_from; } }
  }

  public class BeginWblockBlockEventArgs : EventArgs
  {
    readonly Database m_to;
    readonly ObjectId m_blockId;
    public BeginWblockBlockEventArgs(Database to, ObjectId blockId) { m_to = to; m_blockId = blockId; }
    public Database To { get { return m_to; } }
    public ObjectId BlockId { get { return m_blockId; } }
  }

  public class BeginWblockEntireDatabaseEventArgs : EventArgs
  {
    readonly Database m_to;
    public BeginWblockEntireDatabaseEventArgs(Database to) { m_to = to; }
    public Database To { get { return m_to; } }
  }

  public class BeginWblockObjectsEventArgs : EventArgs
  {
    readonly Database m_to;
    public BeginWblockObjectsEventArgs(Database to) { m_to = to; }
    public Database To { get { return m_to; } }
  }

  public class BeginWblockSelectedObjectsEventArgs : EventArgs
  {
    readonly Database m_to;
    public BeginWblockSelectedObjectsEventArgs(Database to) { m_to = to; }
    public Database To { get { return m_to; } }
  }

  public class ProxyResurrectionCompletedEventArgs : EventArgs
  {
    readonly string m_appName;
    public ProxyResurrectionCompletedEventArgs(string appName) { m_appName = appName; }
    public string AppName { get { return m_appName; } }
  }

  internal class SystemVariableChangedEventArgs : EventArgs
  {
    readonly string m_name;
    readonly bool m_changed;
    public SystemVariableChangedEventArgs(string name, bool changed) { m_name = name; m_changed = changed; }
    public string Name { get { return m_name; } }
    public bool Changed { get { return m_changed; } }
  }

  internal class SystemVariableChangingEventArgs : EventArgs
  {
    readonly string m_name;
    public SystemVariableChangingEventArgs(string name) { m_name = name; }
    public string Name { get { return m_name; } }
  }

  public class WblockNoticeEventArgs : EventArgs
  {
    readonly Database m_to;
    public WblockNoticeEventArgs(Database to) { m_to = to; }
    public Database To { get { return m_to; } }
  }

  public class XrefBeginOperationEventArgs : EventArgs
  {
  }

  public class XrefComandeeredEventArgs : EventArgs
  {
  }

  public class XrefPreXrefLockFileEventArgs : EventArgs
  {
  }

  public class XrefRedirectedEventArgs : EventArgs
  {
  }

  public class XrefSubCommandEventArgs : EventArgs
  {
  }

  public class XrefVetoableSubCommandEventArgs : XrefSubCommandEventArgs
  {
  }
}
