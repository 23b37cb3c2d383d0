/*
 * Carries the outcome of a selection prompt: a status, plus a fully marshalled selection set when
 * the status is OK. Two internal constructors build the set from either a native object array or a
 * selection name. Both pass the raw status through CommonInit, which normalizes it.
 */
using System;
using System.Runtime.CompilerServices;

namespace Seltevel.EditorInput
{
  public sealed class PromptSelectionResult
  {
    private PromptStatus m_st;
    private SelectionSet m_val;

    internal unsafe PromptSelectionResult(int st, NativeSelectionSet* dbObjArr)
    {
      CommonInit((PromptStatus)st);
      // A selection set is built only for OK. For any other status Value stays null.
      if (st == (int)PromptStatus.OK)
        m_val = new SelectionSetFullyMarshalled(dbObjArr);
    }

    internal unsafe PromptSelectionResult(PromptStatus st, long* selName)
    {
      CommonInit(st);
      if (st == PromptStatus.OK)
        m_val = new SelectionSetFullyMarshalled(selName);
    }

    private void CommonInit(PromptStatus status)
    {
      // Starts from Error so that any status other than Modeless, Cancel, None and OK is reported
      // as Error.
      m_st = PromptStatus.Error;
      switch (status)
      {
        case PromptStatus.Modeless:
          m_st = PromptStatus.Modeless;
          break;
        case PromptStatus.Cancel:
          m_st = PromptStatus.Cancel;
          break;
        case PromptStatus.None:
          m_st = PromptStatus.None;
          break;
        case PromptStatus.OK:
          m_st = PromptStatus.OK;
          break;
      }
    }

    public string ToString(IFormatProvider fm)
    {
      // Formats as "(status,set)". A null set formats as an empty string, giving for example
      // "(Cancel,)".
      return string.Format(fm, "({0},{1})", new object[] { m_st, m_val });
    }

    public override string ToString()
    {
      return ToString(null);
    }

    public PromptStatus Status { get { return m_st; } }
    public SelectionSet Value { get { return m_val; } }
  }
}
