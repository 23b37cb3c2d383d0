// Stands in for the CAD program (thcad.exe): drawing commands that put civil entities into the current
// drawing from typed values, for plug-ins to meet in the drawing (IFCEXPORT, PUBLISH).
//   ALIGNMENT name x,y x,y [x,y ...]                    (a horizontal alignment through its points of intersection)
//   PROFILE alignment station,elevation station,elevation [...]   (its vertical alignment from PVIs)
//   TINSURFACE x,y,z x,y,z x,y,z [...] / i,j,k [i,j,k ...]     (points, then triangles by point index from 0)
using System;
using System.Collections.Generic;
using Teigha.DatabaseServices;

namespace Thcad
{
    public static partial class Host
    {
        private static void RegisterCivil()
        {
            Commands["ALIGNMENT"] = arg =>
            {
                string[] words = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                double[] xy = words.Length > 2 ? Numbers(words, 1, words.Length, 2) : null;
                AddCivil("ALIGNMENT", arg, xy == null ? IntPtr.Zero : CivilHost.NewHorizontalAlignment(words[0], xy));
            };
            Commands["PROFILE"] = arg =>
            {
                string[] words = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                IntPtr alignment = words.Length > 2 ? CivilHost.FindHorizontalAlignment(words[0]) : IntPtr.Zero;
                double[] pvis = alignment != IntPtr.Zero ? Numbers(words, 1, words.Length, 2) : null;
                var stations = new double[pvis == null ? 0 : pvis.Length / 2];
                var elevations = new double[stations.Length];
                for (int i = 0; i < stations.Length; i++)
                {
                    stations[i] = pvis[2 * i];
                    elevations[i] = pvis[2 * i + 1];
                    if (i > 0 && stations[i] <= stations[i - 1])
                        pvis = null;
                }
                AddCivil("PROFILE", arg, pvis == null ? IntPtr.Zero : CivilHost.NewVerticalAlignment(alignment, words[0], stations, elevations));
            };
            Commands["TINSURFACE"] = arg =>
            {
                string[] words = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int slash = Array.IndexOf(words, "/");
                double[] points = slash >= 3 ? Numbers(words, 0, slash, 3) : null;
                double[] triangles = points != null && slash + 1 < words.Length ? Numbers(words, slash + 1, words.Length, 3) : null;
                var indices = new List<int>();
                foreach (double index in triangles ?? new double[0])
                {
                    if (index != Math.Floor(index) || index < 0 || index >= points.Length / 3)
                        triangles = null;
                    indices.Add((int)index);
                }
                AddCivil("TINSURFACE", arg, triangles == null ? IntPtr.Zero : CivilHost.NewTinSurface(points, indices.ToArray()));
            };
        }

        /// <summary>The numbers of words[from..to), each "a,b[,...]" with the given count; null when one is not.</summary>
        private static double[] Numbers(string[] words, int from, int to, int count)
        {
            var numbers = new List<double>();
            for (int i = from; i < to; i++)
            {
                string[] parts = words[i].Split(',');
                if (parts.Length != count)
                    return null;
                foreach (string part in parts)
                {
                    if (!EditorInputHost.TryParseDouble(part, out double value))
                        return null;
                    numbers.Add(value);
                }
            }
            return numbers.ToArray();
        }

        /// <summary>Adds the civil entity made from the argument to the current drawing and prints its id.</summary>
        private static void AddCivil(string kind, string argument, IntPtr entity)
        {
            if (entity == IntPtr.Zero)
            {
                Console.WriteLine("Invalid " + kind + ": " + argument);
                return;
            }
            ObjectId id = CivilHost.AddToDrawing(entity);
            if (id.IsNull)
                Teigha.Stub.NativeObjects.Release(entity);
            Console.WriteLine(id.IsNull ? "No drawing is open." : kind + " " + id);
        }
    }
}
