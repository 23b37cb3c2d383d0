/*
 * Declares the handler delegate types for database, wblock and xref notifications, and the
 * event-argument classes they take. Every argument class here is empty, so a handler learns only
 * the sender and the argument's runtime type. Two pairs nest: ObjectErasedEventArgs under
 * ObjectEventArgs, and XrefVetoableSubCommandEventArgs under XrefSubCommandEventArgs.
 */
using System;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Each delegate takes a sender plus an arguments object, so any of them can back a standard
  /// event declaration.
  /// </summary>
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
  /// <summary>
  /// Its argument type is internal too, and a public delegate cannot have an internal argument
  /// class without an accessibility compile error.
  /// </summary>
  internal delegate void SystemVariableChangingEventHandler(object sender, SystemVariableChangingEventArgs e);
  public delegate void WblockNoticeEventHandler(object sender, WblockNoticeEventArgs e);
  public delegate void XrefBeginOperationEventHandler(object sender, XrefBeginOperationEventArgs e);
  public delegate void XrefComandeeredEventHandler(object sender, XrefComandeeredEventArgs e);
  public delegate void XrefPreXrefLockFileEventHandler(object sender, XrefPreXrefLockFileEventArgs e);
  public delegate void XrefRedirectedEventHandler(object sender, XrefRedirectedEventArgs e);
  /// <summary>
  /// Aborted and End share XrefSubCommandEventArgs, while Start takes the vetoable subclass.
  /// </summary>
  public delegate void XrefSubCommandAbortedEventHandler(object sender, XrefSubCommandEventArgs e);
  public delegate void XrefSubCommandEndEventHandler(object sender, XrefSubCommandEventArgs e);
  /// <summary>
  /// The argument class derives from XrefSubCommandEventArgs, so a method that takes the base class
  /// can also be bound to this delegate.
  /// </summary>
  public delegate void XrefSubCommandStartEventHandler(object sender, XrefVetoableSubCommandEventArgs e);

  // Nothing raises these (CMgdDatabaseEventImpl has no creator); they only type the handlers.
  public class ObjectEventArgs : EventArgs
  {
  }

  /// <summary>
  /// Likewise, a method that takes ObjectEventArgs can be bound to ObjectErasedEventHandler.
  /// </summary>
  public class ObjectErasedEventArgs : ObjectEventArgs
  {
  }

  public class IdMappingEventArgs : EventArgs
  {
  }

  public class DatabaseIOEventArgs : EventArgs
  {
  }

  public class BeginInsertEventArgs : EventArgs
  {
  }

  public class BeginWblockBlockEventArgs : EventArgs
  {
  }

  public class BeginWblockEntireDatabaseEventArgs : EventArgs
  {
  }

  public class BeginWblockObjectsEventArgs : EventArgs
  {
  }

  public class BeginWblockSelectedObjectsEventArgs : EventArgs
  {
  }

  public class ProxyResurrectionCompletedEventArgs : EventArgs
  {
  }

  /// <summary>
  /// Internal, to match the internal delegates that use it.
  /// </summary>
  internal class SystemVariableChangedEventArgs : EventArgs
  {
  }

  internal class SystemVariableChangingEventArgs : EventArgs
  {
  }

  public class WblockNoticeEventArgs : EventArgs
  {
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
