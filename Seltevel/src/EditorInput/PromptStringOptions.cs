/*
 * String prompt options. Whether spaces are allowed is kept in a local field, and the default
 * value and its use flag are forwarded to the untyped members of the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Seltevel.EditorInput
{
  public sealed partial class PromptStringOptions : PromptEditorOptions
  {
    private bool m_spaces = false;

    public PromptStringOptions(string msg) : base(msg)
    {
    }

    /// <summary>
    /// Passes a null keyword pointer to the base constructor, so options built this way receive no
    /// keywords from native code.
    /// </summary>
    internal unsafe PromptStringOptions(char* pPrompts, int initGetFlags) : base(pPrompts, initGetFlags, (char*)0)
    {
    }

    public bool AllowSpaces
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return Convert.ToBoolean(m_spaces);
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        throwIfReadOnly();
        m_spaces = value;
      }
    }

    public string DefaultValue
    {
      get
      {
        // A cast, not a type test. A default stored as anything other than a string or null makes
        // this getter throw InvalidCastException.
        return (string)DefaultValWorker;

      }
      set
      {
        DefaultValWorker = value;
      }
    }

    public bool UseDefaultValue
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        return UseDefaultVal;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        UseDefaultVal = value;
      }
    }
  }
}
