/*
 * Settings for the host file dialog that DoIt in the same class opens. The caption falls back to
 * the prompt message, and the dialog name falls back to the caption with spaces turned into
 * underscores. The filter string is passed as the extension list, and m_flags goes to the native
 * dialog unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Seltevel.EditorInput {
public abstract partial class PromptFileOptions : Object {
  private String m_hCap;
  private String m_hDlgName;
  private String m_hFlt;
  private Int32 m_flags;
  private String m_hInitDirectory;
  private String m_hInitFileName;
  private String m_hMsg;
  private Boolean m_showReadOn;
  
  private protected PromptFileOptions (String msg) {
    m_hMsg = msg;
    m_flags = 0;
  }
  
  private String GetDialogCaption () {
    String caption = m_hCap;
    if (caption != null) {
      return caption;
    }
    return m_hMsg;
  }
  
  private String GetDialogName () {
    if (m_hDlgName != null) {
      return m_hDlgName;
    }
    if (m_hCap == null) {
      return null;
    }
    return m_hCap.Replace(" ", "_");
  }
  
  private String GetExtensions () {
    return m_hFlt;
  }
  
  public Boolean AllowUrls {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      // Bit 7 is inverted: clear means URLs are allowed. Turning URLs off also clears bit 6 before
      // setting bit 7; turning them on clears only bit 7.
      return (~m_flags >> 7 & 1) != 0;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      if (value) {
        m_flags &= -129;
      } else {
        m_flags &= -65;
        m_flags |= 128;
      }
    }
  }
  
  public String DialogCaption {
    get {
      return GetDialogCaption();
    }
    set {
      m_hCap = value;
    }
  }
  
  public String DialogName {
    get {
      return GetDialogName();
    }
    set {
      m_hDlgName = value;
    }
  }
  
  public String Filter {
    get {
      return m_hFlt;
    }
    set {
      m_hFlt = value;
    }
  }
  
  public String InitialDirectory {
    get {
      return m_hInitDirectory;
    }
    set {
      if (value != null) {
        Char separator = global::System.IO.Path.DirectorySeparatorChar;
        // Ends the directory with exactly one separator: trailing separators are trimmed and one
        // is added back, so a path ending in two separators keeps one, and a path ending in none
        // gains one.
        m_hInitDirectory = value.TrimEnd(new Char [] {separator}) + new String(separator, 1);
      } else {
        m_hInitDirectory = value;
      }
    }
  }
  
  public String InitialFileName {
    get {
      return m_hInitFileName;
    }
    set {
      m_hInitFileName = value;
    }
  }
  
  private protected Boolean ShowReadOnlyCore {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      return m_showReadOn;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      m_showReadOn = value;
    }
  }
  
  private protected Int32 Flags {
    get {
      return m_flags;
    }
    set {
      m_flags = value;
    }
  }
}
}
