using System;

namespace Seltevel.Publishing
{
  public sealed partial class Publisher
  {
    /// <summary>
    /// Makes the native publish reactor bound to this Publisher on first use, then asks it for the
    /// notification with the given code.
    /// </summary>
    private unsafe void addPublishEvent(int code)
    {
      if (m_publishReactor == null)
        m_publishReactor = Module1.MgPublishReactor_New(this);
      Module1.MgPublishReactor_AddEvent(m_publishReactor, code);
    }

    private unsafe void removePublishEvent(int code)
    {
      if (m_publishReactor != null)
        Module1.MgPublishReactor_RemoveEvent(m_publishReactor, code);
    }

    private unsafe void addPublishUIEvent(int code)
    {
      if (m_publishUIReactor == null)
        m_publishUIReactor = Module1.MgPublishUIReactor_New(this);
      Module1.MgPublishUIReactor_AddEvent(m_publishUIReactor, code);
    }

    private unsafe void removePublishUIEvent(int code)
    {
      if (m_publishUIReactor != null)
        Module1.MgPublishUIReactor_RemoveEvent(m_publishUIReactor, code);
    }

    /// <summary>
    /// Drops the native reactors; no notification reaches this Publisher afterwards.
    /// </summary>
    private unsafe void cleanUp()
    {
      if (m_publishReactor != null)
      {
        Module1.MgPublishReactor_Delete(m_publishReactor);
        m_publishReactor = null;
      }
      if (m_publishUIReactor != null)
      {
        Module1.MgPublishUIReactor_Delete(m_publishUIReactor);
        m_publishUIReactor = null;
      }
    }
  }
}
