/*
 * Keyword prompt options. Its two switches are bits in the inherited m_getFlags word, and both
 * setters check the read-only state first. AllowNone is stored inverted: the bit set means an
 * empty reply is refused.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Seltevel.EditorInput
{
  public sealed partial class PromptKeywordOptions : PromptEditorOptions
  {
    public PromptKeywordOptions(string promptAndKwords, string glKwords) : base(promptAndKwords, glKwords)
    {
    }

    public PromptKeywordOptions(string prompt) : base(prompt)
    {
    }

    internal unsafe PromptKeywordOptions(char* pPrompts, int initGetFlags, char* pKwords) : base(pPrompts, initGetFlags, pKwords)
    {
    }

    public bool AllowArbitraryInput
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        // Bit 7 (0x80) of m_getFlags.
        return Convert.ToBoolean((m_getFlags >> 7) & 1);
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        if (value)
        {
          throwIfReadOnly();
          m_getFlags |= (1 << 7);
        }
        else
        {
          throwIfReadOnly();
          m_getFlags &= (~(1 << 7));
        }
      }
    }

    public bool AllowNone
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        // Bit 0 set means no empty input. For example, flags 0x01 give AllowNone false, and flags
        // 0x00 give true.
        return !Convert.ToBoolean(m_getFlags & 1);
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        if (value)
        {
          throwIfReadOnly();
          // Allowing an empty reply clears bit 0. Refusing it sets bit 0.
          m_getFlags &= (~1);
        }
        else
        {
          throwIfReadOnly();
          m_getFlags |= 1;
        }
      }
    }
  }
}
