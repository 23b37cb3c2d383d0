#region Namespaces

using System;
using System.Windows;
using System.Runtime.CompilerServices;
using Seltevel.ApplicationServices; // contains pinvokes

using Microsoft.Win32;
#endregion

namespace Seltevel.Runtime
{
/// <summary>
/// Common convenience routines used for calling CYVIVIK C++ wrapper functions.
/// These functions are meant to reduce repetitive work that is done by the public-facing classes.
/// </summary>
internal static unsafe class CyvivikInterop {

/// <summary>
/// Throws an exception if the status is not successful.
/// </summary>
/// <exception cref="Exception">CYVIVIK Error: (erroCode) (errorText)</exception>
public static void CheckErrStat(Acad.ErrorStatus status) {
    // Any status other than eOk throws, and the message carries both the numeric code and the
    // native text.
    if (status != Acad.ErrorStatus.eOk) {
        // Example:  CYVIVIK Error: 7 NoModel

        string errText = new string(Seltevel.ApplicationServices.Module1.acadErrorStatusText(status));
       
        throw new System.Exception(string.Format("CYVIVIK Error: {0} {1}", (int)status, errText));
    }
}

public static void CheckPromptStat(Acad.PromptStatus status) {
    // simple utility fun
    if (status != Acad.PromptStatus.eNormal) {
        // A status not listed in the switch keeps this empty text, so the message then shows only
        // the number.
        string statusText = string.Empty;
        switch (status) {
            case Acad.PromptStatus.eDirect:
                statusText = "eDirect";
                break;
            case Acad.PromptStatus.eError:
                statusText = "eError";
                break;
            case Acad.PromptStatus.eFailed:
                statusText = "eFailed";
                break;
            case Acad.PromptStatus.eKeyword:
                statusText = "eKeyword";
                break;
            case Acad.PromptStatus.eNone:
                statusText = "eNone";
                break;
            case Acad.PromptStatus.eCancel:
                statusText = "eCancel";
                break;
            case Acad.PromptStatus.eRejected:
                statusText = "eRejected";
                break;
        }
        throw new System.Exception(string.Format("CYVIVIK Error: {0} {1}", (int)status, statusText));
    }
}

/// <summary>
/// Returns false if the prompt was cancelled, true if there's no exception.
/// </summary>
public static bool CheckPromptStatCancel(Acad.PromptStatus status) {
    // Cancel is reported as false instead of an exception, so callers can stop quietly.
    if (status == Acad.PromptStatus.eCancel) {
        return false;
    }
    // eNone and eNormal count as success; every other status goes on to CheckPromptStat and
    // throws.
    switch (status) {
        case Acad.PromptStatus.eNone:
        case Acad.PromptStatus.eNormal:
            break;
        default:
            CyvivikInterop.CheckPromptStat(status);
            break;
    }
    return true;
}

/// <summary>
/// Constructs a linked list of result buffers from input objects.
/// It is caller's responsibility to release the return value.
/// </summary>
/// <param name="input">Array of objects that can be converted to result buffer</param>
/// <returns>Resbuf* to the first entry in the newly constructed linked list of result buffers, or null on failure</returns>
public static resbuf* ObjectsToResbuf(params object[] input) {

    // With empty input the loop never runs, so null is returned just as it is on failure.
    resbuf* head = null;
    resbuf* lastButOne = null;

    try {

        foreach (object obj in input) {

            resbuf* rb = Seltevel.ApplicationServices.Module1.acutNewRb(5019);

            // The first node becomes the head; each later node is linked after the previous one so
            // input order is kept. It is linked before it is filled, so a failed conversion frees it
            // with the chain.
            if (lastButOne != null)
                lastButOne->lnext = rb;
            else
                head = rb;

            lastButOne = rb;
            Utilities.ObjectToResbuf(obj, rb);
        }

    }
    catch (System.Exception) {
        // Releases the whole chain built so far, starting from the head, so a half-built list is
        // never returned.
        Seltevel.ApplicationServices.Module1.acutRelRb(head);
        return null;
    }

    return head;
}
        
} // end CyvivikInterop
}
