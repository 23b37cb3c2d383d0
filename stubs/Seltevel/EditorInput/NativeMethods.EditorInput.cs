// Stands in for the native CAD host: the editor input's half of NativeMethods (point filter results,
// the user interaction that hides a modal window while the user picks, the active window, the
// cancelled-command check).
using System;
using System.Windows.Forms;

/// <summary>State of a user interaction: the window it hid.</summary>
internal sealed class UserInteractionState
{
    public Form Hidden;
}

internal static unsafe partial class NativeMethods
{
    internal static char* GetToolTipText(AcEdInputPointFilterResult* result)
    {
        return NativeObjects.String(NativeObjects.Get<PointFilterResultState>(result).ToolTipText);
    }

    internal static bool GetDisplayObjectSnapGlyph(AcEdInputPointFilterResult* result)
    {
        return NativeObjects.Get<PointFilterResultState>(result).DisplayObjectSnapGlyph;
    }

    internal static void SetDisplayObjectSnapGlyph(AcEdInputPointFilterResult* result, bool value)
    {
        NativeObjects.Get<PointFilterResultState>(result).DisplayObjectSnapGlyph = value;
    }

    internal static bool GetRetry(AcEdInputPointFilterResult* result)
    {
        return NativeObjects.Get<PointFilterResultState>(result).Retry;
    }

    internal static void SetRetry(AcEdInputPointFilterResult* result, bool value)
    {
        NativeObjects.Get<PointFilterResultState>(result).Retry = value;
    }

    /// <summary>The active window of the process: the active form, else the host's main window.</summary>
    internal static void* GetActiveWindow()
    {
        Form form = Form.ActiveForm ?? NativeDocument.MainWindow;
        return form != null ? form.Handle.ToPointer() : null;
    }

    internal static void* OperatorNew(ulong size)
    {
        return (void*)NativeObjects.New(new UserInteractionState(), (int)size);
    }

    internal static void OperatorDelete(void* p, ulong size)
    {
        NativeObjects.Free(p);
    }

    /// <summary>Starts the interaction: while prompting, the active window is hidden until it ends.</summary>
    internal static MgUserInteraction* ConstructUserInteraction(MgUserInteraction* mem, AcApDocument* doc, bool prompting)
    {
        UserInteractionState state = NativeObjects.Get<UserInteractionState>(mem);
        state.Hidden = prompting ? Form.ActiveForm : null;
        if (state.Hidden != null)
            state.Hidden.Hide();
        return mem;
    }

    /// <summary>Ends the interaction: the hidden window is shown again.</summary>
    internal static void DestructUserInteraction(MgUserInteraction* ui)
    {
        UserInteractionState state = NativeObjects.Get<UserInteractionState>(ui);
        if (state != null && state.Hidden != null && !state.Hidden.IsDisposed)
            state.Hidden.Show();
    }

    /// <summary>True once when the input of the command was cancelled.</summary>
    internal static bool acedCmdCWasCancelled()
    {
        bool cancelled = EditorInputHost.Cancelled;
        EditorInputHost.Cancelled = false;
        return cancelled;
    }
}
