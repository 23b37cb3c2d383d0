// Stands in for the CAD program (thcad.exe): the user's clicks on its windows, raised by typed
// commands.
//   RIGHTCLICK [class]                          right-click on nothing (or on an object of the class):
//                                               shows the context menu (on an object, the extensions of
//                                               its class and parent classes), the next line picks an item
//   STATUSCLICK name [left|right|middle] [double]  clicks a status bar pane or tray item
//   RIBBON show|hide                            shows or hides the ribbon
using System;
using System.Windows.Forms;

namespace Thcad
{
    public static partial class Host
    {
        private static void RegisterWindowsSeltevel()
        {
            Commands["RIGHTCLICK"] = RightClick;
            Commands["STATUSCLICK"] = StatusClick;
            Commands["RIBBON"] = Ribbon;
        }

        private static void Ribbon(string arg)
        {
            if (arg.Equals("show", StringComparison.OrdinalIgnoreCase) || arg.Equals("hide", StringComparison.OrdinalIgnoreCase))
                NativeRibbon.Show(arg.Equals("show", StringComparison.OrdinalIgnoreCase));
            else
                Console.WriteLine("RIBBON show or hide.");
        }

        private static void RightClick(string className)
        {
            NativeContextMenu.RightClick(className.Length > 0 ? className : null, Console.WriteLine, NextLine);
        }

        private static void StatusClick(string arg)
        {
            string[] words = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return;
            MouseButtons button = MouseButtons.Left;
            if (words.Length > 1 && !Enum.TryParse(words[1], true, out button))
                button = MouseButtons.Left;
            bool doubleClick = Array.Exists(words, w => w.Equals("double", StringComparison.OrdinalIgnoreCase));
            foreach (NativeStatusBar bar in NativeStatusBar.All)
            {
                NativeStatusBarItem item = bar.Find(words[0]);
                if (item != null)
                {
                    item.MouseDown(doubleClick, 0, 0, button);
                    return;
                }
            }
            Console.WriteLine("No status bar item \"" + words[0] + "\".");
        }
    }
}
