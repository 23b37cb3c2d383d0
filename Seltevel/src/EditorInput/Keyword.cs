/*
 * Holds one prompt keyword's names and display flags, tied to the collection that created it.
 * Every setter except IsReadOnly throws InvalidOperationException once the keyword is read-only,
 * and Enabled also checks with the owning collection before it can be switched off.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Seltevel.EditorInput
{
  public sealed class Keyword
  {
    private KeywordCollection m_Collection;
    private string m_dispName;
    private bool m_en;
    private string m_glName;
    private bool m_isReadO;
    private string m_lcName;
    private bool m_vis;

    /// <summary>
    /// Only code in this assembly can create a keyword, and it starts writable. The collection
    /// reference is kept so that Enabled can later ask it which keyword is the default.
    /// </summary>
    internal Keyword(KeywordCollection kCollection)
    {
      m_isReadO = false;
      m_Collection = kCollection;
    }

    private void throwExceptionReadOnly()
    {
      if (m_isReadO)
        throw new InvalidOperationException();
    }

    public string DisplayName
    {
      get
      {
        return m_dispName;
      }
      set
      {
        if (m_isReadO)
          throw new InvalidOperationException();
        m_dispName = value;
      }
    }

    public bool Enabled
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return m_en;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        if (m_isReadO)
          throw new InvalidOperationException();
        // The collection's default keyword can't be disabled. Enabling it, or disabling any other
        // keyword, is allowed. The read-only check runs first, so a read-only default keyword
        // fails on that check.
        if (!value && (m_Collection.GetDefaultKeyword() == this))
          throw new InvalidOperationException();
        m_en = value;
      }
    }

    public string GlobalName
    {
      get
      {
        return m_glName;
      }
      set
      {
        if (m_isReadO)
          throw new InvalidOperationException();
        m_glName = value;
      }
    }

    public bool IsReadOnly
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return m_isReadO;
      }
      // This setter has no guard, so setting it back to false makes the other setters usable
      // again.
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        m_isReadO = value;
      }
    }

    public string LocalName
    {
      get
      {
        return m_lcName;
      }
      // Only this assembly can rename the local name. Outside code can read it but not set it.
      internal set
      {
        if (m_isReadO)
          throw new InvalidOperationException();
        m_lcName = value;
      }
    }

    public bool Visible
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return m_vis;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        if (m_isReadO)
          throw new InvalidOperationException();
        m_vis = value;
      }
    }
  }
}
