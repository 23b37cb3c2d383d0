// Stands in for the CAD program (thcad.exe): the quad menu, opened on the implied (pickfirst)
// selection; the quad reactors that plug-ins added register and append its items.
//   QUADMENU
using System;

namespace Thcad
{
    public static partial class Host
    {
        private static void RegisterMisc()
        {
            Commands["QUADMENU"] = arg =>
            {
                QuadMenu menu = QuadHost.Show(EditorInputHost.Implied);
                Console.WriteLine("Quad menu on " + menu.Selection.Count + " selected object(s)"
                    + (menu.Reactors.Count > 0 ? ", from " + string.Join(", ", menu.Reactors) + ":" : ": no quad reactors."));
                foreach (string id in menu.Items)
                    Console.WriteLine("  " + menu.DisplayName(id));
            };
        }
    }
}
