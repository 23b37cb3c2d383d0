/*
 * Turns native error and prompt status codes into exceptions, so a caller can check a status in
 * one line.
 */
using System;
using Acad;


namespace Seltevel.Runtime
{
  public static class Interop
  {
    public static unsafe void
    CheckErrStat(Acad.ErrorStatus status)
    {
      if (status != Acad.ErrorStatus.eOk)
      {
        // The message text comes from the native status text and is placed after the numeric code.
        string stat = new string(NativeMethods.acadErrorStatusText(status));
        throw new Exception(string.Format("CYVIVIK Error: {0} {1}", (int)status, stat));
      }
    }

    public static void
    CheckPromptStat(Acad.PromptStatus status)
    {
      if (status != Acad.PromptStatus.eNormal)
      {
        string stat = string.Empty;

        // Any status not listed here leaves stat empty, so the message carries only the number.
        switch (status)
        {
          case Acad.PromptStatus.eFailed:
            stat = "eFailed";
            break;
          case Acad.PromptStatus.eRejected:
            stat = "eRejected";
            break;
          case Acad.PromptStatus.eCancel:
            stat = "eCancel";
            break;
          case Acad.PromptStatus.eError:
            stat = "eError";
            break;
          case Acad.PromptStatus.eKeyword:
            stat = "eKeyword";
            break;
          case Acad.PromptStatus.eNone:
            stat = "eNone";
            break;

          case Acad.PromptStatus.eDirect:
            stat = "eDirect";
            break;
        }

        throw new Exception(string.Format("CYVIVIK Error: {0} {1}", (int)status, stat));
      }
    }

    public static bool
    CheckPromptStatCancel(Acad.PromptStatus status)
    {
      // Both eNone and eNormal return true and eCancel returns false. Every other status throws
      // through CheckPromptStat; for example, eKeyword raises an error whose message names
      // eKeyword.
      if (status != Acad.PromptStatus.eNone)
      {
        switch (status)
        {
          case Acad.PromptStatus.eCancel:
            return false;
          case Acad.PromptStatus.eNormal:
            break;
          default:
            CheckPromptStat(status);
            break;
        }
      }
      return true;
    }
  };
}
