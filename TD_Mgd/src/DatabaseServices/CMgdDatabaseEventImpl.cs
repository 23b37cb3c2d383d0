/*
 * Connects managed event subscriptions on one native database pointer to two native reactor
 * objects. Each event gets its own bit in a 64-bit mask. Each instance event pairs a public
 * delegate field with an add method and a remove method. The add method calls eventReactorAddRef
 * or dbReactorAddRef with its bit, then combines the delegate. The remove method calls the Release
 * on the same side with the same bit, then removes the delegate. goodBye ends every subscription
 * on both sides at once with a mask of -1. DatabaseConstructed is static and the only event that
 * never reaches a reactor.
 */
using System;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  #region Database event handlers

  internal sealed partial class CMgdDatabaseEventImpl
  {
    /// <summary>
    /// Raw native pointer for the database-side reactor, so the garbage collector does not track
    /// it. The constructor sets it to null. goodBye compares it with null to decide whether
    /// dbReactorRelease(-1) runs.
    /// </summary>
    unsafe CDatabaseReactorImpl* m_dbReactor;
    /// <summary>
    /// Raw native pointer for the event-side reactor. goodBye pairs it with
    /// eventReactorRelease(-1). When it is null, no event-side release is attempted on goodbye.
    /// </summary>
    unsafe CUnMgdDatabaseEventImpl* m_pUnmgd;
    /// <summary>
    /// Native database pointer passed to the constructor. Because it is internal, other code in the
    /// assembly can read it. No method shown here reassigns it after construction.
    /// </summary>
    internal unsafe OdDbDatabase* m_db;
    /// <summary>
    /// EventHandler field whose (object, EventArgs) signature matches goodBye, so it can hold a
    /// delegate to that method. The constructor does not assign it, so it starts as null like any
    /// reference field.
    /// </summary>
    internal unsafe EventHandler m_goodByeHandler;
    /// <summary>
    /// Handler for the goodbye notification. It drops every subscription at once, whatever events
    /// are still hooked. Each reactor is touched only if its pointer is set, so a reactor that was
    /// never created is left alone.
    /// </summary>
    unsafe void goodBye(object obj, EventArgs args)
    {
      // The event reactor and the database reactor are checked and released independently, because
      // the add methods route each event to exactly one of the two.
      if(m_pUnmgd != null)
        eventReactorRelease(-1);
      // Runs whatever the first test decided, so when both pointers are set, both sides receive
      // the release. As a long, -1 has all 64 bits set. It therefore covers every bit from 2 to 54
      // that the add methods pass, without listing them.
      if(m_dbReactor != null)
        dbReactorRelease(-1);
    }
    #region CTOR/DTOR
    /// <summary>
    /// Starts with no reactors. Both reactor pointers stay null until the first subscription calls
    /// eventReactorAddRef or dbReactorAddRef, so a database with no managed subscribers never
    /// touches either reactor from here.
    /// </summary>
    unsafe private CMgdDatabaseEventImpl(OdDbDatabase* db)
    {
      // The pointer is stored exactly as passed. A null db is not rejected at this point.
      m_db = db;
      // These explicit nulls equal the default for pointer fields. They are the starting state
      // that the goodBye null tests rely on.
      m_pUnmgd = null;
      m_dbReactor = null;
    }
    #endregion
    #region Database events code
    /// <summary>
    /// Pattern shared by every instance event below. Each event owns one bit in a 64-bit mask. The
    /// add method passes that bit to a reactor AddRef before combining the delegate. The remove
    /// method passes the same bit to the matching Release before removing it. Keep the bit and the
    /// reactor (event or db) identical between each add/remove pair, or the counts for that bit
    /// drift apart.
    /// </summary>
    public EventHandler m_pBeginDxfOutEvent = null;
    /// <summary>
    /// Listed first although its bit, 53, is the second highest. The other bits follow event names
    /// alphabetically from AbortDxfIn at 2 to XrefSubCommandEnd at 54, and BeginDxfOut is the only
    /// one out of that order. value is not checked. A null value leaves the list as it was, but the
    /// AddRef call has already run with bit 53.
    /// </summary>
    public void add_BeginDxfOut(EventHandler value)
    {
      // The 1L literal matters: the shift is done on a 64-bit long. For example, 1L << 53 is
      // 9007199254740992. With a plain int 1, C# masks the shift count to 5 bits, so 1 << 53 would
      // become 1 << 21. That is the DxfOutComplete bit.
      eventReactorAddRef(1L << 53);
      // Delegate.Combine with a null list returns the new handler itself, so the first
      // subscription needs no special case. Combining the same handler twice adds it twice, and
      // AddRef is also called twice.
      m_pBeginDxfOutEvent = (EventHandler)EventHandler.Combine(m_pBeginDxfOutEvent, value);
      // Keeps this wrapper reachable until the delegate field is stored, so it cannot be collected
      // while the reactor call above is still running with its native pointers.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Mirrors add_BeginDxfOut on the event side with bit 53. A null value, or a handler never
    /// subscribed, still reaches eventReactorRelease before Delegate.Remove finds nothing to drop.
    /// </summary>
    public void remove_BeginDxfOut(EventHandler value)
    {
      // Release is called before the delegate is removed. This mirrors the add order: reactor
      // bookkeeping first, managed list second.
      eventReactorRelease(1L << 53);
      // Delegate.Remove drops the last matching occurrence and returns null when the list becomes
      // empty. A handler that was never added leaves the list unchanged.
      m_pBeginDxfOutEvent = (EventHandler)EventHandler.Remove(m_pBeginDxfOutEvent, value);
      // Same reachability guard as in the add method. It sits after the field write, so the
      // instance outlives the Release call.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Every delegate field like this one starts null, meaning no subscribers. Changing it through
    /// the add/remove pair right after it is what keeps the reactor bit in step with the list.
    /// </summary>
    public EventHandler m_pAbortDxfInEvent = null;
    /// <summary>
    /// Bit 2 gives a mask value of 4, binary 100, on the event side.
    /// </summary>
    public void add_AbortDxfIn(EventHandler value)
    {
      // Bit 2. Together with bit 3 for AbortDxfOut, these are the lowest bits used. Bits 0 and 1
      // are not passed by any method here.
      eventReactorAddRef(1L << 2);
      m_pAbortDxfInEvent = (EventHandler)EventHandler.Combine(m_pAbortDxfInEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_AbortDxfIn(EventHandler value)
    {
      // Releases bit 2, value 4, on the event side, the same side add_AbortDxfIn used.
      eventReactorRelease(1L << 2);
      m_pAbortDxfInEvent = (EventHandler)EventHandler.Remove(m_pAbortDxfInEvent, value);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Own list, separate from AbortDxfIn. The two events never share delegates, even though both
    /// use EventHandler.
    /// </summary>
    public EventHandler m_pAbortDxfOutEvent = null;
    public void add_AbortDxfOut(EventHandler value)
    {
      // Bit 3, value 8. Together with AbortDxfIn's 4 the mask is 4 | 8 = 12, two distinct bits
      // that never overlap.
      eventReactorAddRef(1L << 3);
      m_pAbortDxfOutEvent = (EventHandler)EventHandler.Combine(m_pAbortDxfOutEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_AbortDxfOut(EventHandler value)
    {
      // Releases the same bit 3 on the same event side as the add above.
      eventReactorRelease(1L << 3);
      m_pAbortDxfOutEvent = (EventHandler)EventHandler.Remove(m_pAbortDxfOutEvent, value);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Separate list for save aborts. Its bit, 4, is unrelated to the save-related bits 9 and 34.
    /// </summary>
    public EventHandler m_pAbortSaveEvent = null;
    public void add_AbortSave(EventHandler value)
    {
      // Bit 4, value 16, on the event side.
      eventReactorAddRef(1L << 4);
      m_pAbortSaveEvent = (EventHandler)EventHandler.Combine(m_pAbortSaveEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_AbortSave(EventHandler value)
    {
      // Releases bit 4, value 16, matching add_AbortSave.
      eventReactorRelease(1L << 4);
      m_pAbortSaveEvent = (EventHandler)EventHandler.Remove(m_pAbortSaveEvent, value);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Typed as IdMappingEventHandler, like BeginDeepCloneTranslation, InsertMappingAvailable and
    /// WblockMappingAvailable. Each has its own field and bit.
    /// </summary>
    public IdMappingEventHandler m_pBeginDeepCloneEvent = null;
    public void add_BeginDeepClone(IdMappingEventHandler value)
    {
      // The deep-clone events, like the other Id-mapping events, use the event reactor rather than
      // the database reactor.
      eventReactorAddRef(1L << 5);
      // IdMappingEventHandler.Combine is Delegate.Combine reached through the derived type. It
      // returns Delegate, so the cast back is needed to store the result in the typed field.
      m_pBeginDeepCloneEvent = (IdMappingEventHandler)IdMappingEventHandler.Combine(m_pBeginDeepCloneEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_BeginDeepClone(IdMappingEventHandler value)
    {
      eventReactorRelease(1L << 5);
      // Delegate.Remove returns either null or a delegate of this same type, so the cast back
      // cannot fail here.
      m_pBeginDeepCloneEvent = (IdMappingEventHandler)IdMappingEventHandler.Remove(m_pBeginDeepCloneEvent, value);
      GC.KeepAlive(this);
    }

    public IdMappingEventHandler m_pBeginDeepCloneTranslationEvent = null;
    public void add_BeginDeepCloneTranslation(IdMappingEventHandler value)
    {
      // Bit 6, value 64. BeginDeepClone and this event hold the neighbouring bits 5 and 6, which
      // are 32 and 64.
      eventReactorAddRef(1L << 6);
      m_pBeginDeepCloneTranslationEvent = (IdMappingEventHandler)IdMappingEventHandler.Combine(m_pBeginDeepCloneTranslationEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_BeginDeepCloneTranslation(IdMappingEventHandler value)
    {
      // Releases bit 6, value 64. Passing 5 by mistake would instead release the BeginDeepClone
      // flag.
      eventReactorRelease(1L << 6);
      m_pBeginDeepCloneTranslationEvent = (IdMappingEventHandler)IdMappingEventHandler.Remove(m_pBeginDeepCloneTranslationEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pBeginDxfInEvent = null;
    public void add_BeginDxfIn(EventHandler value)
    {
      // Bit 7, value 128, on the event side.
      eventReactorAddRef(1L << 7);
      m_pBeginDxfInEvent = (EventHandler)EventHandler.Combine(m_pBeginDxfInEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_BeginDxfIn(EventHandler value)
    {
      // Releases bit 7, value 128, matching add_BeginDxfIn.
      eventReactorRelease(1L << 7);
      m_pBeginDxfInEvent = (EventHandler)EventHandler.Remove(m_pBeginDxfInEvent, value);
      GC.KeepAlive(this);
    }

    public BeginInsertEventHandler m_pBeginInsertEvent = null;
    public void add_BeginInsert(BeginInsertEventHandler value)
    {
      // Bit 8, value 256. It stays on the event side, although its handler type is specific to
      // inserts.
      eventReactorAddRef(1L << 8);
      m_pBeginInsertEvent = (BeginInsertEventHandler)BeginInsertEventHandler.Combine(m_pBeginInsertEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_BeginInsert(BeginInsertEventHandler value)
    {
      // Releases bit 8. The other insert events, InsertAborted, InsertEnded and
      // InsertMappingAvailable, use bits 23 to 25, not this one.
      eventReactorRelease(1L << 8);
      m_pBeginInsertEvent = (BeginInsertEventHandler)BeginInsertEventHandler.Remove(m_pBeginInsertEvent, value);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// DatabaseIOEventHandler is also the type of DwgFileOpened and SaveComplete. Each of the three
    /// has its own field and its own bit: 9, 19 and 34.
    /// </summary>
    public DatabaseIOEventHandler m_pBeginSaveEvent = null;
    public void add_BeginSave(DatabaseIOEventHandler value)
    {
      // Bit 9, value 512, on the event side.
      eventReactorAddRef(1L << 9);
      m_pBeginSaveEvent = (DatabaseIOEventHandler)DatabaseIOEventHandler.Combine(m_pBeginSaveEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_BeginSave(DatabaseIOEventHandler value)
    {
      // Releases bit 9, value 512, matching add_BeginSave.
      eventReactorRelease(1L << 9);
      m_pBeginSaveEvent = (DatabaseIOEventHandler)DatabaseIOEventHandler.Remove(m_pBeginSaveEvent, value);
      GC.KeepAlive(this);
    }

    public BeginWblockBlockEventHandler m_pBeginWblockBlockEvent = null;
    public void add_BeginWblockBlock(BeginWblockBlockEventHandler value)
    {
      // Bit 10, value 1024. Bits 10 to 13 (1024, 2048, 4096, 8192) cover the four begin-wblock
      // events, each with its own handler type.
      eventReactorAddRef(1L << 10);
      m_pBeginWblockBlockEvent = (BeginWblockBlockEventHandler)BeginWblockBlockEventHandler.Combine(m_pBeginWblockBlockEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_BeginWblockBlock(BeginWblockBlockEventHandler value)
    {
      // Releases bit 10 on the event side.
      eventReactorRelease(1L << 10);
      m_pBeginWblockBlockEvent = (BeginWblockBlockEventHandler)BeginWblockBlockEventHandler.Remove(m_pBeginWblockBlockEvent, value);
      GC.KeepAlive(this);
    }

    public BeginWblockEntireDatabaseEventHandler m_pBeginWblockEntireDatabaseEvent = null;
    public void add_BeginWblockEntireDatabase(BeginWblockEntireDatabaseEventHandler value)
    {
      // Bit 11, value 2048.
      eventReactorAddRef(1L << 11);
      m_pBeginWblockEntireDatabaseEvent = (BeginWblockEntireDatabaseEventHandler)BeginWblockEntireDatabaseEventHandler.Combine(m_pBeginWblockEntireDatabaseEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_BeginWblockEntireDatabase(BeginWblockEntireDatabaseEventHandler value)
    {
      // Releases bit 11, value 2048, matching add_BeginWblockEntireDatabase.
      eventReactorRelease(1L << 11);
      m_pBeginWblockEntireDatabaseEvent = (BeginWblockEntireDatabaseEventHandler)BeginWblockEntireDatabaseEventHandler.Remove(m_pBeginWblockEntireDatabaseEvent, value);
      GC.KeepAlive(this);
    }

    public BeginWblockObjectsEventHandler m_pBeginWblockObjectsEvent = null;
    public void add_BeginWblockObjects(BeginWblockObjectsEventHandler value)
    {
      // Bit 12, value 4096.
      eventReactorAddRef(1L << 12);
      m_pBeginWblockObjectsEvent = (BeginWblockObjectsEventHandler)BeginWblockObjectsEventHandler.Combine(m_pBeginWblockObjectsEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_BeginWblockObjects(BeginWblockObjectsEventHandler value)
    {
      // Releases bit 12, value 4096.
      eventReactorRelease(1L << 12);
      m_pBeginWblockObjectsEvent = (BeginWblockObjectsEventHandler)BeginWblockObjectsEventHandler.Remove(m_pBeginWblockObjectsEvent, value);
      GC.KeepAlive(this);
    }

    public BeginWblockSelectedObjectsEventHandler m_pBeginWblockSelectedObjectsEvent = null;
    public void add_BeginWblockSelectedObjects(BeginWblockSelectedObjectsEventHandler value)
    {
      // Bit 13, value 8192, the last bit before the unused 14.
      eventReactorAddRef(1L << 13);
      m_pBeginWblockSelectedObjectsEvent = (BeginWblockSelectedObjectsEventHandler)BeginWblockSelectedObjectsEventHandler.Combine(m_pBeginWblockSelectedObjectsEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_BeginWblockSelectedObjects(BeginWblockSelectedObjectsEventHandler value)
    {
      // Releases bit 13, value 8192, matching add_BeginWblockSelectedObjects.
      eventReactorRelease(1L << 13);
      m_pBeginWblockSelectedObjectsEvent = (BeginWblockSelectedObjectsEventHandler)BeginWblockSelectedObjectsEventHandler.Remove(m_pBeginWblockSelectedObjectsEvent, value);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Static event with no AddRef or Release. It is one list shared by all instances, and
    /// subscribing registers nothing with either reactor. Bit 14, which would sit between
    /// BeginWblockSelectedObjects and DatabaseToBeDestroyed, is not used by any method here.
    /// </summary>
    public static EventHandler m_pDatabaseConstructedEvent = null;
    /// <summary>
    /// goodBye's -1 release never affects this list, because no reactor bit was ever registered for
    /// it. Its subscribers remain until they are removed here.
    /// </summary>
    public static void add_DatabaseConstructed(EventHandler value)
    {
      // Without a reactor call, this method does not need GC.KeepAlive. There is no instance and
      // no native pointer involved.
      m_pDatabaseConstructedEvent = (EventHandler)EventHandler.Combine(m_pDatabaseConstructedEvent, value);
    }

    public static void remove_DatabaseConstructed(EventHandler value)
    {
      // Only the static list changes. No reactor count is involved, so removing a handler that was
      // never added has no effect beyond returning the same list.
      m_pDatabaseConstructedEvent = (EventHandler)EventHandler.Remove(m_pDatabaseConstructedEvent, value);
    }

    public EventHandler m_pDatabaseToBeDestroyedEvent = null;
    public void add_DatabaseToBeDestroyed(EventHandler value)
    {
      // Bit 15, value 32768, the first bit used after the gap at 14.
      eventReactorAddRef(1L << 15);
      m_pDatabaseToBeDestroyedEvent = (EventHandler)EventHandler.Combine(m_pDatabaseToBeDestroyedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_DatabaseToBeDestroyed(EventHandler value)
    {
      // Releases bit 15, value 32768, on the event side.
      eventReactorRelease(1L << 15);
      m_pDatabaseToBeDestroyedEvent = (EventHandler)EventHandler.Remove(m_pDatabaseToBeDestroyedEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pDeepCloneAbortedEvent = null;
    public void add_DeepCloneAborted(EventHandler value)
    {
      // Bit 16, value 65536. DeepCloneAborted and DeepCloneEnded hold the adjacent bits 16 and 17.
      eventReactorAddRef(1L << 16);
      m_pDeepCloneAbortedEvent = (EventHandler)EventHandler.Combine(m_pDeepCloneAbortedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_DeepCloneAborted(EventHandler value)
    {
      // Releases bit 16, value 65536.
      eventReactorRelease(1L << 16);
      m_pDeepCloneAbortedEvent = (EventHandler)EventHandler.Remove(m_pDeepCloneAbortedEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pDeepCloneEndedEvent = null;
    public void add_DeepCloneEnded(EventHandler value)
    {
      // Bit 17, value 131072.
      eventReactorAddRef(1L << 17);
      m_pDeepCloneEndedEvent = (EventHandler)EventHandler.Combine(m_pDeepCloneEndedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_DeepCloneEnded(EventHandler value)
    {
      // Releases bit 17, value 131072, matching add_DeepCloneEnded.
      eventReactorRelease(1L << 17);
      m_pDeepCloneEndedEvent = (EventHandler)EventHandler.Remove(m_pDeepCloneEndedEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pDisposedEvent = null;
    public void add_Disposed(EventHandler value)
    {
      // Disposed is the first event routed to the database reactor. The object events from bit 26
      // to 31, ProxyResurrectionCompleted at 33, and the system-variable events at 35 and 36 also
      // go there. Everything else goes to the event reactor.
      dbReactorAddRef(1L << 18);
      // Bit 18 is value 262144 on the database side.
      m_pDisposedEvent = (EventHandler)EventHandler.Combine(m_pDisposedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_Disposed(EventHandler value)
    {
      // Must stay dbReactorRelease, matching dbReactorAddRef in add_Disposed. Releasing this bit
      // on the event reactor would unbalance both reactors.
      dbReactorRelease(1L << 18);
      m_pDisposedEvent = (EventHandler)EventHandler.Remove(m_pDisposedEvent, value);
      GC.KeepAlive(this);
    }

    public DatabaseIOEventHandler m_pDwgFileOpenedEvent = null;
    public void add_DwgFileOpened(DatabaseIOEventHandler value)
    {
      // Bit 19, value 524288. This returns to the event side right after Disposed.
      eventReactorAddRef(1L << 19);
      m_pDwgFileOpenedEvent = (DatabaseIOEventHandler)DatabaseIOEventHandler.Combine(m_pDwgFileOpenedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_DwgFileOpened(DatabaseIOEventHandler value)
    {
      // Releases bit 19, value 524288, on the event side.
      eventReactorRelease(1L << 19);
      m_pDwgFileOpenedEvent = (DatabaseIOEventHandler)DatabaseIOEventHandler.Remove(m_pDwgFileOpenedEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pDxfInCompleteEvent = null;
    public void add_DxfInComplete(EventHandler value)
    {
      // Bit 20, value 1048576.
      eventReactorAddRef(1L << 20);
      m_pDxfInCompleteEvent = (EventHandler)EventHandler.Combine(m_pDxfInCompleteEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_DxfInComplete(EventHandler value)
    {
      // Releases bit 20, value 1048576.
      eventReactorRelease(1L << 20);
      m_pDxfInCompleteEvent = (EventHandler)EventHandler.Remove(m_pDxfInCompleteEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pDxfOutCompleteEvent = null;
    public void add_DxfOutComplete(EventHandler value)
    {
      // Bit 21, value 2097152.
      eventReactorAddRef(1L << 21);
      m_pDxfOutCompleteEvent = (EventHandler)EventHandler.Combine(m_pDxfOutCompleteEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_DxfOutComplete(EventHandler value)
    {
      // Releases bit 21, value 2097152, matching add_DxfOutComplete.
      eventReactorRelease(1L << 21);
      m_pDxfOutCompleteEvent = (EventHandler)EventHandler.Remove(m_pDxfOutCompleteEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pInitialDwgFileOpenCompleteEvent = null;
    public void add_InitialDwgFileOpenComplete(EventHandler value)
    {
      // Bit 22, value 4194304.
      eventReactorAddRef(1L << 22);
      m_pInitialDwgFileOpenCompleteEvent = (EventHandler)EventHandler.Combine(m_pInitialDwgFileOpenCompleteEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_InitialDwgFileOpenComplete(EventHandler value)
    {
      // Releases bit 22, value 4194304.
      eventReactorRelease(1L << 22);
      m_pInitialDwgFileOpenCompleteEvent = (EventHandler)EventHandler.Remove(m_pInitialDwgFileOpenCompleteEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pInsertAbortedEvent = null;
    public void add_InsertAborted(EventHandler value)
    {
      // Bit 23, value 8388608. Bits 23, 24 and 25 are the three insert events that follow
      // BeginInsert's bit 8.
      eventReactorAddRef(1L << 23);
      m_pInsertAbortedEvent = (EventHandler)EventHandler.Combine(m_pInsertAbortedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_InsertAborted(EventHandler value)
    {
      // Releases bit 23, value 8388608.
      eventReactorRelease(1L << 23);
      m_pInsertAbortedEvent = (EventHandler)EventHandler.Remove(m_pInsertAbortedEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pInsertEndedEvent = null;
    public void add_InsertEnded(EventHandler value)
    {
      // Bit 24, value 16777216.
      eventReactorAddRef(1L << 24);
      m_pInsertEndedEvent = (EventHandler)EventHandler.Combine(m_pInsertEndedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_InsertEnded(EventHandler value)
    {
      // Releases bit 24, value 16777216, matching add_InsertEnded.
      eventReactorRelease(1L << 24);
      m_pInsertEndedEvent = (EventHandler)EventHandler.Remove(m_pInsertEndedEvent, value);
      GC.KeepAlive(this);
    }

    public IdMappingEventHandler m_pInsertMappingAvailableEvent = null;
    public void add_InsertMappingAvailable(IdMappingEventHandler value)
    {
      // Bit 25, value 33554432, the last event-side bit before the database-side run from 26 to
      // 31.
      eventReactorAddRef(1L << 25);
      m_pInsertMappingAvailableEvent = (IdMappingEventHandler)IdMappingEventHandler.Combine(m_pInsertMappingAvailableEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_InsertMappingAvailable(IdMappingEventHandler value)
    {
      // Releases bit 25, value 33554432.
      eventReactorRelease(1L << 25);
      m_pInsertMappingAvailableEvent = (IdMappingEventHandler)IdMappingEventHandler.Remove(m_pInsertMappingAvailableEvent, value);
      GC.KeepAlive(this);
    }

    public ObjectEventHandler m_pObjectAppendedEvent = null;
    public void add_ObjectAppended(ObjectEventHandler value)
    {
      // Object-level notifications go through the database reactor, so subscribing here can
      // register a database reactor even when no event-reactor subscriptions exist.
      dbReactorAddRef(1L << 26);
      m_pObjectAppendedEvent = (ObjectEventHandler)ObjectEventHandler.Combine(m_pObjectAppendedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_ObjectAppended(ObjectEventHandler value)
    {
      // Releases bit 26, value 67108864, on the database side.
      dbReactorRelease(1L << 26);
      m_pObjectAppendedEvent = (ObjectEventHandler)ObjectEventHandler.Remove(m_pObjectAppendedEvent, value);
      GC.KeepAlive(this);
    }

    public ObjectErasedEventHandler m_pObjectErasedEvent = null;
    public void add_ObjectErased(ObjectErasedEventHandler value)
    {
      // Bit 27, value 134217728, on the database side. ObjectErased has its own handler type,
      // while the other object events share ObjectEventHandler.
      dbReactorAddRef(1L << 27);
      m_pObjectErasedEvent = (ObjectErasedEventHandler)ObjectErasedEventHandler.Combine(m_pObjectErasedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_ObjectErased(ObjectErasedEventHandler value)
    {
      // Releases bit 27, value 134217728, on the database side.
      dbReactorRelease(1L << 27);
      m_pObjectErasedEvent = (ObjectErasedEventHandler)ObjectErasedEventHandler.Remove(m_pObjectErasedEvent, value);
      GC.KeepAlive(this);
    }

    public ObjectEventHandler m_pObjectModifiedEvent = null;
    public void add_ObjectModified(ObjectEventHandler value)
    {
      // Bit 28, value 268435456.
      dbReactorAddRef(1L << 28);
      m_pObjectModifiedEvent = (ObjectEventHandler)ObjectEventHandler.Combine(m_pObjectModifiedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_ObjectModified(ObjectEventHandler value)
    {
      // Releases bit 28 on the database side.
      dbReactorRelease(1L << 28);
      m_pObjectModifiedEvent = (ObjectEventHandler)ObjectEventHandler.Remove(m_pObjectModifiedEvent, value);
      GC.KeepAlive(this);
    }

    public ObjectEventHandler m_pObjectOpenedForModifyEvent = null;
    public void add_ObjectOpenedForModify(ObjectEventHandler value)
    {
      // Bit 29, value 536870912.
      dbReactorAddRef(1L << 29);
      m_pObjectOpenedForModifyEvent = (ObjectEventHandler)ObjectEventHandler.Combine(m_pObjectOpenedForModifyEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_ObjectOpenedForModify(ObjectEventHandler value)
    {
      // Releases bit 29, value 536870912, on the database side.
      dbReactorRelease(1L << 29);
      m_pObjectOpenedForModifyEvent = (ObjectEventHandler)ObjectEventHandler.Remove(m_pObjectOpenedForModifyEvent, value);
      GC.KeepAlive(this);
    }

    public ObjectEventHandler m_pObjectReappendedEvent = null;
    public void add_ObjectReappended(ObjectEventHandler value)
    {
      // Bit 30, value 1073741824, the largest power of two that is still a positive int.
      dbReactorAddRef(1L << 30);
      m_pObjectReappendedEvent = (ObjectEventHandler)ObjectEventHandler.Combine(m_pObjectReappendedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_ObjectReappended(ObjectEventHandler value)
    {
      // Releases bit 30 on the database side.
      dbReactorRelease(1L << 30);
      m_pObjectReappendedEvent = (ObjectEventHandler)ObjectEventHandler.Remove(m_pObjectReappendedEvent, value);
      GC.KeepAlive(this);
    }

    public ObjectEventHandler m_pObjectUnappendedEvent = null;
    public void add_ObjectUnappended(ObjectEventHandler value)
    {
      // Bit 31 with a long gives 2147483648. With an int 1, 1 << 31 is -2147483648, and widening
      // that to long would set every bit from 31 to 63, not just one.
      dbReactorAddRef(1L << 31);
      m_pObjectUnappendedEvent = (ObjectEventHandler)ObjectEventHandler.Combine(m_pObjectUnappendedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_ObjectUnappended(ObjectEventHandler value)
    {
      // Releases bit 31, value 2147483648, on the database side.
      dbReactorRelease(1L << 31);
      m_pObjectUnappendedEvent = (ObjectEventHandler)ObjectEventHandler.Remove(m_pObjectUnappendedEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pPartialOpenNoticeEvent = null;
    public void add_PartialOpenNotice(EventHandler value)
    {
      // Bit 32 is the first one beyond the 32-bit range. From here on, the long literal is what
      // keeps each flag distinct.
      eventReactorAddRef(1L << 32);
      m_pPartialOpenNoticeEvent = (EventHandler)EventHandler.Combine(m_pPartialOpenNoticeEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_PartialOpenNotice(EventHandler value)
    {
      // Releases bit 32, value 4294967296, on the event side.
      eventReactorRelease(1L << 32);
      m_pPartialOpenNoticeEvent = (EventHandler)EventHandler.Remove(m_pPartialOpenNoticeEvent, value);
      GC.KeepAlive(this);
    }

    public ProxyResurrectionCompletedEventHandler m_pProxyResurrectionCompletedEvent = null;
    public void add_ProxyResurrectionCompleted(ProxyResurrectionCompletedEventHandler value)
    {
      // Bit 33, value 8589934592, on the database side, in the middle of the event-side bits 32
      // and 34.
      dbReactorAddRef(1L << 33);
      m_pProxyResurrectionCompletedEvent = (ProxyResurrectionCompletedEventHandler)ProxyResurrectionCompletedEventHandler.Combine(m_pProxyResurrectionCompletedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_ProxyResurrectionCompleted(ProxyResurrectionCompletedEventHandler value)
    {
      // Releases bit 33 on the database side, matching add_ProxyResurrectionCompleted.
      dbReactorRelease(1L << 33);
      m_pProxyResurrectionCompletedEvent = (ProxyResurrectionCompletedEventHandler)ProxyResurrectionCompletedEventHandler.Remove(m_pProxyResurrectionCompletedEvent, value);
      GC.KeepAlive(this);
    }

    public DatabaseIOEventHandler m_pSaveCompleteEvent = null;
    public void add_SaveComplete(DatabaseIOEventHandler value)
    {
      // Bit 34, value 17179869184, on the event side.
      eventReactorAddRef(1L << 34);
      m_pSaveCompleteEvent = (DatabaseIOEventHandler)DatabaseIOEventHandler.Combine(m_pSaveCompleteEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_SaveComplete(DatabaseIOEventHandler value)
    {
      // Releases bit 34, value 17179869184.
      eventReactorRelease(1L << 34);
      m_pSaveCompleteEvent = (DatabaseIOEventHandler)DatabaseIOEventHandler.Remove(m_pSaveCompleteEvent, value);
      GC.KeepAlive(this);
    }

    public SystemVariableChangedEventHandler m_pSystemVariableChangedEvent = null;
    public void add_SystemVariableChanged(SystemVariableChangedEventHandler value)
    {
      // SystemVariableChanged (bit 35) and SystemVariableWillChange (bit 36) are separate bits, so
      // each can be subscribed without the other.
      dbReactorAddRef(1L << 35);
      m_pSystemVariableChangedEvent = (SystemVariableChangedEventHandler)SystemVariableChangedEventHandler.Combine(m_pSystemVariableChangedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_SystemVariableChanged(SystemVariableChangedEventHandler value)
    {
      // Releases bit 35, value 34359738368, on the database side.
      dbReactorRelease(1L << 35);
      m_pSystemVariableChangedEvent = (SystemVariableChangedEventHandler)SystemVariableChangedEventHandler.Remove(m_pSystemVariableChangedEvent, value);
      GC.KeepAlive(this);
    }

    public SystemVariableChangingEventHandler m_pSystemVariableWillChangeEvent = null;
    public void add_SystemVariableWillChange(SystemVariableChangingEventHandler value)
    {
      // Bit 36, value 68719476736, on the database side. The handler type here is
      // SystemVariableChangingEventHandler.
      dbReactorAddRef(1L << 36);
      m_pSystemVariableWillChangeEvent = (SystemVariableChangingEventHandler)SystemVariableChangingEventHandler.Combine(m_pSystemVariableWillChangeEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_SystemVariableWillChange(SystemVariableChangingEventHandler value)
    {
      // Releases bit 36 on the database side, matching add_SystemVariableWillChange.
      dbReactorRelease(1L << 36);
      m_pSystemVariableWillChangeEvent = (SystemVariableChangingEventHandler)SystemVariableChangingEventHandler.Remove(m_pSystemVariableWillChangeEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pWblockAbortedEvent = null;
    public void add_WblockAborted(EventHandler value)
    {
      // Bit 37, value 137438953472. The wblock events from here to bit 40 all go to the event
      // side.
      eventReactorAddRef(1L << 37);
      m_pWblockAbortedEvent = (EventHandler)EventHandler.Combine(m_pWblockAbortedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_WblockAborted(EventHandler value)
    {
      // Releases bit 37, value 137438953472.
      eventReactorRelease(1L << 37);
      m_pWblockAbortedEvent = (EventHandler)EventHandler.Remove(m_pWblockAbortedEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pWblockEndedEvent = null;
    public void add_WblockEnded(EventHandler value)
    {
      // Bit 38, value 274877906944.
      eventReactorAddRef(1L << 38);
      m_pWblockEndedEvent = (EventHandler)EventHandler.Combine(m_pWblockEndedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_WblockEnded(EventHandler value)
    {
      // Releases bit 38, value 274877906944.
      eventReactorRelease(1L << 38);
      m_pWblockEndedEvent = (EventHandler)EventHandler.Remove(m_pWblockEndedEvent, value);
      GC.KeepAlive(this);
    }

    public IdMappingEventHandler m_pWblockMappingAvailableEvent = null;
    public void add_WblockMappingAvailable(IdMappingEventHandler value)
    {
      // Bit 39, value 549755813888.
      eventReactorAddRef(1L << 39);
      m_pWblockMappingAvailableEvent = (IdMappingEventHandler)IdMappingEventHandler.Combine(m_pWblockMappingAvailableEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_WblockMappingAvailable(IdMappingEventHandler value)
    {
      // Releases bit 39, value 549755813888.
      eventReactorRelease(1L << 39);
      m_pWblockMappingAvailableEvent = (IdMappingEventHandler)IdMappingEventHandler.Remove(m_pWblockMappingAvailableEvent, value);
      GC.KeepAlive(this);
    }

    public WblockNoticeEventHandler m_pWblockNoticeEvent = null;
    public void add_WblockNotice(WblockNoticeEventHandler value)
    {
      // Bit 40, value 1099511627776.
      eventReactorAddRef(1L << 40);
      m_pWblockNoticeEvent = (WblockNoticeEventHandler)WblockNoticeEventHandler.Combine(m_pWblockNoticeEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_WblockNotice(WblockNoticeEventHandler value)
    {
      // Releases bit 40, value 1099511627776, matching add_WblockNotice.
      eventReactorRelease(1L << 40);
      m_pWblockNoticeEvent = (WblockNoticeEventHandler)WblockNoticeEventHandler.Remove(m_pWblockNoticeEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pXrefAttachAbortedEvent = null;
    public void add_XrefAttachAborted(EventHandler value)
    {
      // Bit 41, value 2199023255552. The xref events fill bits 41 to 52 and 54.
      eventReactorAddRef(1L << 41);
      m_pXrefAttachAbortedEvent = (EventHandler)EventHandler.Combine(m_pXrefAttachAbortedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_XrefAttachAborted(EventHandler value)
    {
      // Releases bit 41, value 2199023255552.
      eventReactorRelease(1L << 41);
      m_pXrefAttachAbortedEvent = (EventHandler)EventHandler.Remove(m_pXrefAttachAbortedEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pXrefAttachEndedEvent = null;
    public void add_XrefAttachEnded(EventHandler value)
    {
      // Bit 42, value 4398046511104.
      eventReactorAddRef(1L << 42);
      m_pXrefAttachEndedEvent = (EventHandler)EventHandler.Combine(m_pXrefAttachEndedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_XrefAttachEnded(EventHandler value)
    {
      // Releases bit 42, value 4398046511104.
      eventReactorRelease(1L << 42);
      m_pXrefAttachEndedEvent = (EventHandler)EventHandler.Remove(m_pXrefAttachEndedEvent, value);
      GC.KeepAlive(this);
    }

    public XrefBeginOperationEventHandler m_pXrefBeginAttachedEvent = null;
    public void add_XrefBeginAttached(XrefBeginOperationEventHandler value)
    {
      // Bit 43, value 8796093022208. XrefBeginAttached, XrefBeginOtherAttached and
      // XrefBeginRestore share XrefBeginOperationEventHandler but use bits 43, 44 and 45.
      eventReactorAddRef(1L << 43);
      m_pXrefBeginAttachedEvent = (XrefBeginOperationEventHandler)XrefBeginOperationEventHandler.Combine(m_pXrefBeginAttachedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_XrefBeginAttached(XrefBeginOperationEventHandler value)
    {
      // Releases bit 43, value 8796093022208.
      eventReactorRelease(1L << 43);
      m_pXrefBeginAttachedEvent = (XrefBeginOperationEventHandler)XrefBeginOperationEventHandler.Remove(m_pXrefBeginAttachedEvent, value);
      GC.KeepAlive(this);
    }

    public XrefBeginOperationEventHandler m_pXrefBeginOtherAttachedEvent = null;
    public void add_XrefBeginOtherAttached(XrefBeginOperationEventHandler value)
    {
      // Bit 44, value 17592186044416.
      eventReactorAddRef(1L << 44);
      m_pXrefBeginOtherAttachedEvent = (XrefBeginOperationEventHandler)XrefBeginOperationEventHandler.Combine(m_pXrefBeginOtherAttachedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_XrefBeginOtherAttached(XrefBeginOperationEventHandler value)
    {
      // Releases bit 44, value 17592186044416.
      eventReactorRelease(1L << 44);
      m_pXrefBeginOtherAttachedEvent = (XrefBeginOperationEventHandler)XrefBeginOperationEventHandler.Remove(m_pXrefBeginOtherAttachedEvent, value);
      GC.KeepAlive(this);
    }

    public XrefBeginOperationEventHandler m_pXrefBeginRestoreEvent = null;
    public void add_XrefBeginRestore(XrefBeginOperationEventHandler value)
    {
      // Bit 45, value 35184372088832.
      eventReactorAddRef(1L << 45);
      m_pXrefBeginRestoreEvent = (XrefBeginOperationEventHandler)XrefBeginOperationEventHandler.Combine(m_pXrefBeginRestoreEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_XrefBeginRestore(XrefBeginOperationEventHandler value)
    {
      // Releases bit 45, value 35184372088832.
      eventReactorRelease(1L << 45);
      m_pXrefBeginRestoreEvent = (XrefBeginOperationEventHandler)XrefBeginOperationEventHandler.Remove(m_pXrefBeginRestoreEvent, value);
      GC.KeepAlive(this);
    }

    public XrefComandeeredEventHandler m_pXrefComandeeredEvent = null;
    public void add_XrefComandeered(XrefComandeeredEventHandler value)
    {
      // Bit 46, value 70368744177664.
      eventReactorAddRef(1L << 46);
      m_pXrefComandeeredEvent = (XrefComandeeredEventHandler)XrefComandeeredEventHandler.Combine(m_pXrefComandeeredEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_XrefComandeered(XrefComandeeredEventHandler value)
    {
      // Releases bit 46, value 70368744177664, matching add_XrefComandeered.
      eventReactorRelease(1L << 46);
      m_pXrefComandeeredEvent = (XrefComandeeredEventHandler)XrefComandeeredEventHandler.Remove(m_pXrefComandeeredEvent, value);
      GC.KeepAlive(this);
    }

    public XrefPreXrefLockFileEventHandler m_pXrefPreXrefLockFileEvent = null;
    public void add_XrefPreXrefLockFile(XrefPreXrefLockFileEventHandler value)
    {
      // Bit 47, value 140737488355328.
      eventReactorAddRef(1L << 47);
      m_pXrefPreXrefLockFileEvent = (XrefPreXrefLockFileEventHandler)XrefPreXrefLockFileEventHandler.Combine(m_pXrefPreXrefLockFileEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_XrefPreXrefLockFile(XrefPreXrefLockFileEventHandler value)
    {
      // Releases bit 47, value 140737488355328.
      eventReactorRelease(1L << 47);
      m_pXrefPreXrefLockFileEvent = (XrefPreXrefLockFileEventHandler)XrefPreXrefLockFileEventHandler.Remove(m_pXrefPreXrefLockFileEvent, value);
      GC.KeepAlive(this);
    }

    public XrefRedirectedEventHandler m_pXrefRedirectedEvent = null;
    public void add_XrefRedirected(XrefRedirectedEventHandler value)
    {
      // Bit 48, value 281474976710656.
      eventReactorAddRef(1L << 48);
      m_pXrefRedirectedEvent = (XrefRedirectedEventHandler)XrefRedirectedEventHandler.Combine(m_pXrefRedirectedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_XrefRedirected(XrefRedirectedEventHandler value)
    {
      // Releases bit 48, value 281474976710656.
      eventReactorRelease(1L << 48);
      m_pXrefRedirectedEvent = (XrefRedirectedEventHandler)XrefRedirectedEventHandler.Remove(m_pXrefRedirectedEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pXrefRestoreAbortedEvent = null;
    public void add_XrefRestoreAborted(EventHandler value)
    {
      // Bit 49, value 562949953421312.
      eventReactorAddRef(1L << 49);
      m_pXrefRestoreAbortedEvent = (EventHandler)EventHandler.Combine(m_pXrefRestoreAbortedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_XrefRestoreAborted(EventHandler value)
    {
      // Releases bit 49, value 562949953421312.
      eventReactorRelease(1L << 49);
      m_pXrefRestoreAbortedEvent = (EventHandler)EventHandler.Remove(m_pXrefRestoreAbortedEvent, value);
      GC.KeepAlive(this);
    }

    public EventHandler m_pXrefRestoreEndedEvent = null;
    public void add_XrefRestoreEnded(EventHandler value)
    {
      // Bit 50, value 1125899906842624.
      eventReactorAddRef(1L << 50);
      m_pXrefRestoreEndedEvent = (EventHandler)EventHandler.Combine(m_pXrefRestoreEndedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_XrefRestoreEnded(EventHandler value)
    {
      // Releases bit 50, value 1125899906842624.
      eventReactorRelease(1L << 50);
      m_pXrefRestoreEndedEvent = (EventHandler)EventHandler.Remove(m_pXrefRestoreEndedEvent, value);
      GC.KeepAlive(this);
    }

    public XrefSubCommandAbortedEventHandler m_pXrefSubCommandAbortedEvent = null;
    public void add_XrefSubCommandAborted(XrefSubCommandAbortedEventHandler value)
    {
      // Bit 51, value 2251799813685248.
      eventReactorAddRef(1L << 51);
      m_pXrefSubCommandAbortedEvent = (XrefSubCommandAbortedEventHandler)XrefSubCommandAbortedEventHandler.Combine(m_pXrefSubCommandAbortedEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_XrefSubCommandAborted(XrefSubCommandAbortedEventHandler value)
    {
      // Releases bit 51, value 2251799813685248.
      eventReactorRelease(1L << 51);
      m_pXrefSubCommandAbortedEvent = (XrefSubCommandAbortedEventHandler)XrefSubCommandAbortedEventHandler.Remove(m_pXrefSubCommandAbortedEvent, value);
      GC.KeepAlive(this);
    }

    public XrefSubCommandStartEventHandler m_pXrefSubCommandStartEvent = null;
    public void add_XrefSubCommandStart(XrefSubCommandStartEventHandler value)
    {
      // Bit 52, value 4503599627370496, one step below BeginDxfOut's 9007199254740992.
      eventReactorAddRef(1L << 52);
      m_pXrefSubCommandStartEvent = (XrefSubCommandStartEventHandler)XrefSubCommandStartEventHandler.Combine(m_pXrefSubCommandStartEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_XrefSubCommandStart(XrefSubCommandStartEventHandler value)
    {
      // Releases bit 52, value 4503599627370496, matching add_XrefSubCommandStart.
      eventReactorRelease(1L << 52);
      m_pXrefSubCommandStartEvent = (XrefSubCommandStartEventHandler)XrefSubCommandStartEventHandler.Remove(m_pXrefSubCommandStartEvent, value);
      GC.KeepAlive(this);
    }

    public XrefSubCommandEndEventHandler m_pXrefSubCommandEndEvent = null;
    public void add_XrefSubCommandEnd(XrefSubCommandEndEventHandler value)
    {
      // Bit 54, the highest bit used. Bit 53 belongs to BeginDxfOut at the top of this region, so
      // this flag skips over it. The goodbye mask of -1 still covers both.
      eventReactorAddRef(1L << 54);
      // Bit 54 equals 18014398509481984, twice BeginDxfOut's value.
      m_pXrefSubCommandEndEvent = (XrefSubCommandEndEventHandler)XrefSubCommandEndEventHandler.Combine(m_pXrefSubCommandEndEvent, value);
      GC.KeepAlive(this);
    }

    public void remove_XrefSubCommandEnd(XrefSubCommandEndEventHandler value)
    {
      // Releases the same bit 54. Passing 53 here would release BeginDxfOut's flag while this one
      // stayed counted.
      eventReactorRelease(1L << 54);
      m_pXrefSubCommandEndEvent = (XrefSubCommandEndEventHandler)XrefSubCommandEndEventHandler.Remove(m_pXrefSubCommandEndEvent, value);
      GC.KeepAlive(this);
    }
    #endregion
  }
  #endregion
}
