using System;

namespace Teigha.DatabaseServices
{
  internal sealed partial class CMgdDatabaseEventImpl
  {
    /// <summary>
    /// Counts one subscription for each bit of the mask on the event reactor, made on first use.
    /// </summary>
    unsafe void eventReactorAddRef(long mask)
    {
      if (m_pUnmgd == null)
        m_pUnmgd = CUnMgdDatabaseEventImpl.create(m_db);
      CUnMgdDatabaseEventImpl.addRef(m_pUnmgd, mask);
    }

    /// <summary>
    /// Drops one subscription for each bit of the mask (all of them for -1); the reactor goes when
    /// no subscription is left.
    /// </summary>
    unsafe void eventReactorRelease(long mask)
    {
      if (m_pUnmgd == null)
        return;
      if (CUnMgdDatabaseEventImpl.release(m_pUnmgd, mask) == 0)
      {
        CUnMgdDatabaseEventImpl.destroy(m_pUnmgd);
        m_pUnmgd = null;
      }
    }

    unsafe void dbReactorAddRef(long mask)
    {
      if (m_dbReactor == null)
        m_dbReactor = CDatabaseReactorImpl.create(m_db);
      CDatabaseReactorImpl.addRef(m_dbReactor, mask);
    }

    unsafe void dbReactorRelease(long mask)
    {
      if (m_dbReactor == null)
        return;
      if (CDatabaseReactorImpl.release(m_dbReactor, mask) == 0)
      {
        CDatabaseReactorImpl.destroy(m_dbReactor);
        m_dbReactor = null;
      }
    }
  }
}
