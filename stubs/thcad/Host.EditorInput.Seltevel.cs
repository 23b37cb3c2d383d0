// Stands in for the CAD program (thcad.exe): drawing commands that put entities into the current
// drawing, for the prompts and selections of the editor to find.
//   LINE x1,y1[,z1] x2,y2[,z2] [layer]   (LINE alone asks for the two points through the Editor)
//   CIRCLE cx,cy[,cz] radius [layer]
//   POINT x,y[,z] [layer]
using System;
using Seltevel.EditorInput;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Thcad
{
    public static partial class Host
    {
        private static void RegisterEditorInput()
        {
            Commands["LINE"] = arg => AddEntity("LINE", arg.Length > 0 ? arg : AskLine(), 2, false);
            Commands["CIRCLE"] = arg => AddEntity("CIRCLE", arg, 1, true);
            Commands["POINT"] = arg => AddEntity("POINT", arg, 1, false);
        }

        /// <summary>Asks for the two points of a line as a command does; null when a prompt was not answered.</summary>
        private static string AskLine()
        {
            Editor ed = Seltevel.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            PromptPointResult first = ed.GetPoint("Specify first point");
            if (first.Status != PromptStatus.OK)
                return null;
            PromptPointOptions opts = new PromptPointOptions("Specify next point");
            opts.UseBasePoint = true;
            opts.BasePoint = first.Value;
            PromptPointResult next = ed.GetPoint(opts);
            if (next.Status != PromptStatus.OK)
                return null;
            return Format(first.Value) + " " + Format(next.Value);
        }

        private static string Format(Point3d p)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1},{2}", p.X, p.Y, p.Z);
        }

        /// <summary>Reads the points (and a radius) of the argument and adds the entity; prints its id.</summary>
        internal static ObjectId AddEntity(string kind, string argument, int pointCount, bool radius)
        {
            if (argument == null)
                return ObjectId.Null;
            string[] words = argument.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int needed = pointCount + (radius ? 1 : 0);
            StandInEntity entity = new StandInEntity { Kind = kind, Points = new Point3d[pointCount] };
            bool valid = words.Length == needed || words.Length == needed + 1;
            for (int i = 0; valid && i < pointCount; i++)
                valid = EditorInputHost.TryParsePoint(words[i], null, out entity.Points[i]);
            if (valid && radius)
                valid = EditorInputHost.TryParseDouble(words[pointCount], out entity.Radius) && entity.Radius > 0;
            if (!valid)
            {
                Console.WriteLine("Invalid " + kind + ": " + argument);
                return ObjectId.Null;
            }
            if (words.Length > needed)
                entity.Layer = words[needed];
            ObjectId id = EditorInputHost.AddEntity(entity);
            Console.WriteLine(kind + " " + id);
            return id;
        }
    }
}
