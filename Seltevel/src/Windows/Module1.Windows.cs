using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Media;

/// <summary>
/// The managed helpers of the palette sets: the ForeColor translator and the invalidation of a
/// hosted WPF element (as Panel.TranslateForeColor and Panel.InvalidateElement).
/// </summary>
internal static partial class Module1
{
    internal static void qez(object host, string propertyName, object value)
    {
        ElementHost elementHost = host as ElementHost;
        if (elementHost == null || !(value is System.Drawing.Color))
            return;
        System.Windows.Controls.Control child = elementHost.Child as System.Windows.Controls.Control;
        if (child != null)
        {
            System.Drawing.Color color = (System.Drawing.Color)value;
            child.Foreground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
        }
    }

    internal static void qfa(Visual ctrl)
    {
        UIElement e = ctrl as UIElement;
        if (e != null)
        {
            e.InvalidateMeasure();
            e.InvalidateVisual();
        }
    }
}
