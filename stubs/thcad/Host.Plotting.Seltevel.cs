// Stands in for the CAD program (thcad.exe): plotting and publishing the current drawing, which tell
// the plot reactors and the Publisher's reactors that plug-ins registered.
//   PLOT layout[,layout...] device [file|-] [cancel-page]   (cancel-page: the page the user cancels at)
//   PUBLISH file [BACKGROUND]                               (a sheet per open drawing, its current layout)
using System;
using Seltevel.PlottingServices;

namespace Thcad
{
    public static partial class Host
    {
        private static void RegisterPlotting()
        {
            Commands["PLOT"] = arg =>
            {
                string[] words = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                string[] layouts = words.Length < 2 ? new string[0] : words[0].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (layouts.Length == 0)
                {
                    Console.WriteLine("Usage: PLOT layout[,layout...] device [file|-] [cancel-page]");
                    return;
                }
                string file = words.Length > 2 && words[2] != "-" ? words[2].Trim('"') : null;
                int cancelPage = words.Length > 3 && int.TryParse(words[3], out int n) ? n : 0;
                int pages = PlotHost.Plot(layouts, words[1], file, 1, cancelPage);
                Console.WriteLine(pages < layouts.Length ? "Plot cancelled after " + pages + " pages." : pages + " pages plotted.");
            };
            Commands["PUBLISH"] = arg =>
            {
                string[] words = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length < 1)
                {
                    Console.WriteLine("Usage: PUBLISH file [BACKGROUND]");
                    return;
                }
                bool background = words.Length > 1 && words[1].Equals("BACKGROUND", StringComparison.OrdinalIgnoreCase);
                using (DsdData data = PublishHost.OpenDrawings(words[0].Trim('"')))
                    Console.WriteLine(PublishHost.Publish(data, background) ? "Published to " + data.DestinationName + "." : "Publishing to " + data.DestinationName + " failed.");
            };
        }
    }
}
