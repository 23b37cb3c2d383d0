// Stands in for the native CAD host: its panels. A panel is a native block whose state is a NativePanel:
// name, title, dock side, stack id and order, the Windows Forms content and its visibility. A shown panel
// is a tool form owned by the main window, docked on its template's side, where the shown panels of one
// stack share the side in stack order; showing and hiding raise the panel's state event.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Seltevel.Windows;
using Panel = Seltevel.Windows.Panel;

internal sealed class NativePanel
{
    public Panel Owner;
    public string Name;
    public string Title;
    public DockSides Dock;
    public string StackId;
    public ushort StackZ;
    public Control Content;
    public Form Form;
    public bool Visible;

    /// <summary>The shown panels that are docked to a side.</summary>
    private static readonly List<NativePanel> s_docked = new List<NativePanel>();

    internal static unsafe NativePanel Get(AcMgPanel* panel) => NativeObjects.Get<NativePanel>(panel);

    /// <summary>
    /// Lays out the shown panels of this panel's stack along its side of the main window in stack
    /// order, each with an equal part of the side; a panel without a side floats where it is.
    /// </summary>
    private void DockStack()
    {
        List<NativePanel> stack = s_docked.Where(p => p.Dock == Dock && p.StackId == StackId).OrderBy(p => p.StackZ).ToList();
        for (int i = 0; i < stack.Count; i++)
            NativeWindow.DockOn(stack[i].Form, Dock, i, stack.Count);
    }

    internal void Show(bool show)
    {
        if (show == Visible)
            return;
        Visible = show;
        if (show && Form == null)
        {
            Form = new Form
            {
                FormBorderStyle = FormBorderStyle.SizableToolWindow,
                ShowInTaskbar = false,
                Text = Title ?? Name,
                Owner = NativeWindow.MainWindow,
                StartPosition = Dock == DockSides.None ? FormStartPosition.WindowsDefaultLocation : FormStartPosition.Manual,
            };
            if (Content != null)
                Form.Controls.Add(Content);
            // The close button hides the panel.
            Form.FormClosing += (s, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Show(false);
                }
            };
        }
        if (Form != null)
        {
            s_docked.Remove(this);
            if (show && Dock != DockSides.None)
                s_docked.Add(this);
            Form.Visible = show;
            DockStack();
        }
        Owner?.OnPanelStateEvent(new PanelStateEventArgs(show ? StateEventIndex.Show : StateEventIndex.Hide));
    }
}

internal static unsafe partial class Module1
{
    internal static AcMgPanel* AcMgPanel_create(Panel owner, string name, DockSides dock, string stackId, ushort stackZ, Control content)
    {
        if (content != null)
            content.Dock = DockStyle.Fill;
        return (AcMgPanel*)NativeObjects.New(new NativePanel
        {
            Owner = owner,
            Name = name,
            Title = name,
            Dock = dock,
            StackId = stackId,
            StackZ = stackZ,
            Content = content,
        });
    }

    internal static string AcMgPanel_getTitle(AcMgPanel* panel)
    {
        return NativePanel.Get(panel)?.Title;
    }

    internal static void AcMgPanel_setTitle(AcMgPanel* panel, string title)
    {
        NativePanel p = NativePanel.Get(panel);
        if (p == null)
            return;
        p.Title = title;
        if (p.Form != null)
            p.Form.Text = title;
    }

    internal static bool AcMgPanel_isVisible(AcMgPanel* panel)
    {
        NativePanel p = NativePanel.Get(panel);
        return p != null && p.Visible;
    }

    internal static void AcMgPanel_setVisible(AcMgPanel* panel, bool visible)
    {
        NativePanel.Get(panel)?.Show(visible);
    }
}
