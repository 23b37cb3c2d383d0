// Stands in for the native CAD host: its command line and the entities of its drawings. Prompts are
// written to the transcript and answered by the next typed line (NativeApplication.ReadLine; null or
// "^C" cancels). The entities (lines, circles, points) are native objects of the drawing, added by
// thcad's LINE, CIRCLE and POINT commands; selection tests their geometry in the XY plane.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Teigha.DatabaseServices;
using Teigha.Geometry;

/// <summary>State of a drawing entity: its DXF kind, layer and defining points (circle: centre and radius).</summary>
internal sealed class StandInEntity
{
    public string Kind;
    public string Layer = "0";
    public Point3d[] Points;
    public double Radius;

    /// <summary>The outline as points in order (a circle by 64 points, closed).</summary>
    public Point3d[] Outline()
    {
        if (Kind != "CIRCLE")
            return Points;
        Point3d[] pts = new Point3d[65];
        for (int i = 0; i <= 64; i++)
        {
            double a = 2 * Math.PI * i / 64;
            pts[i] = new Point3d(Points[0].X + Radius * Math.Cos(a), Points[0].Y + Radius * Math.Sin(a), Points[0].Z);
        }
        return pts;
    }

    public double DistanceTo(Point3d p)
    {
        switch (Kind)
        {
            case "LINE":
                return EditorInputHost.SegmentDistance(p, Points[0], Points[1]);
            case "CIRCLE":
                return Math.Abs(EditorInputHost.Distance2d(p, Points[0]) - Radius);
            default:
                return EditorInputHost.Distance2d(p, Points[0]);
        }
    }

    /// <summary>The class names of the entity, its own first, then those it derives from.</summary>
    public string[] ClassNames()
    {
        string entity = Teigha.Runtime.RXObject.GetClass(typeof(Entity)).Name;
        string dbObject = Teigha.Runtime.RXObject.GetClass(typeof(DBObject)).Name;
        if (Kind == "POINT")
            return new[] { "AcDbPoint", entity, dbObject };
        string curve = Teigha.Runtime.RXObject.GetClass(typeof(Curve)).Name;
        return new[] { Kind == "LINE" ? "AcDbLine" : "AcDbCircle", curve, entity, dbObject };
    }
}

/// <summary>One entry of a native selection set.</summary>
internal struct StandInSelected
{
    public ObjectId Id;
    public int Method;
    public Point3d Pick;
    /// <summary>The picked sub-entity (a SubentityType, 0 for none) and its index.</summary>
    public int SubentType;
    public long SubentIndex;
}

/// <summary>State of a native selection set.</summary>
internal sealed class StandInSelection
{
    public readonly List<StandInSelected> Entries = new List<StandInSelected>();
}

internal static class EditorInputHost
{
    internal const int RTNORM = 5100, RTNONE = 5000, RTERROR = -5001, RTCAN = -5002, RTKWORD = -5005;

    /// <summary>Entities within this distance of a picked point are hit.</summary>
    internal const double Aperture = 0.5;

    /// <summary>Every prompt and message written on the command line, in order.</summary>
    internal static readonly List<string> Transcript = new List<string>();

    /// <summary>The last point given at a point prompt (LASTPOINT); relative input starts from it.</summary>
    internal static Point3d LastPoint;

    /// <summary>Set when a prompt took the cancel (end of input or ^C); acedCmdCWasCancelled reads and clears it.</summary>
    internal static bool Cancelled;

    /// <summary>The previous selection and the implied (pickfirst) selection, as lists of ids.</summary>
    internal static List<ObjectId> Previous = new List<ObjectId>(), Implied = new List<ObjectId>();

    internal static void Write(string text)
    {
        lock (Transcript)
            Transcript.Add(text);
        Console.WriteLine(text);
    }

    /// <summary>Shows a prompt and takes the next typed line; null when the user cancelled.</summary>
    internal static string ReadReply(string prompt)
    {
        lock (Transcript)
            Transcript.Add(prompt);
        Console.Write(prompt);
        NativeApplication.SetSystemVariable("LASTPROMPT", prompt);
        Func<string> read = NativeApplication.ReadLine;
        string line = read != null ? read() : null;
        if (line == null)
            Console.WriteLine();
        if (line == null || line.Trim() == "^C")
        {
            Cancelled = true;
            Write("*Cancel*");
            return null;
        }
        return line;
    }

    #region Drawing

    /// <summary>Adds an entity to the current drawing: a native object of its class with an id.</summary>
    internal static ObjectId AddEntity(StandInEntity entity)
    {
        string cls = entity.ClassNames()[0];
        IntPtr obj = Teigha.Stub.NativeObjects.Create(cls, 16, entity);
        ObjectId id = new ObjectId(Teigha.Stub.NativeObjects.AssignId(obj));
        NativeDocument doc = NativeObjects.Get<NativeDocument>(NativeDocument.Current);
        if (doc != null)
            doc.Entities.Add(id);
        return id;
    }

    /// <summary>The entity an id names (the id's stub holds the object in its first word), or null.</summary>
    internal static StandInEntity GetEntity(ObjectId id)
    {
        if (id.IsNull)
            return null;
        IntPtr obj = Marshal.ReadIntPtr(id.OldIdPtr);
        return Teigha.Stub.NativeObjects.GetState(obj) as StandInEntity;
    }

    /// <summary>The entities of the current drawing, in the order they were added.</summary>
    internal static List<ObjectId> CurrentEntities()
    {
        List<ObjectId> ids = new List<ObjectId>();
        NativeDocument doc = NativeObjects.Get<NativeDocument>(NativeDocument.Current);
        if (doc != null)
        {
            foreach (ObjectId id in doc.Entities)
            {
                if (GetEntity(id) != null)
                    ids.Add(id);
            }
        }
        return ids;
    }

    /// <summary>The entity nearest to the point within the aperture, or the null id.</summary>
    internal static ObjectId Pick(Point3d p)
    {
        ObjectId best = ObjectId.Null;
        double bestDist = Aperture;
        foreach (ObjectId id in CurrentEntities())
        {
            double d = GetEntity(id).DistanceTo(p);
            if (d <= bestDist)
            {
                best = id;
                bestDist = d;
            }
        }
        return best;
    }

    #endregion

    #region Parsing

    internal static bool TryParseDouble(string text, out double value)
    {
        return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    /// <summary>"x,y[,z]", or "@dx,dy[,dz]" from the base point (or the last point).</summary>
    internal static bool TryParsePoint(string text, Point3d? basePoint, out Point3d point)
    {
        point = new Point3d();
        bool relative = text.StartsWith("@");
        string[] parts = (relative ? text.Substring(1) : text).Split(',');
        if (parts.Length < 2 || parts.Length > 3)
            return false;
        double[] v = new double[3];
        for (int i = 0; i < parts.Length; i++)
        {
            if (!TryParseDouble(parts[i].Trim(), out v[i]))
                return false;
        }
        if (relative)
        {
            Point3d from = basePoint ?? LastPoint;
            point = new Point3d(from.X + v[0], from.Y + v[1], from.Z + v[2]);
        }
        else
            point = new Point3d(v[0], v[1], v[2]);
        return true;
    }

    /// <summary>
    /// The global name of the keyword the text names, from a native keyword list ("loc1 loc2 _ glob1
    /// glob2"): a local or global name in any case, or the start of exactly one local name.
    /// </summary>
    internal static string MatchKeyword(string kwords, string text)
    {
        if (string.IsNullOrEmpty(kwords) || text.Length == 0)
            return null;
        string[] parts = kwords.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        int sep = Array.IndexOf(parts, "_");
        int count = sep < 0 ? parts.Length : sep;
        Func<int, string> global = i => (sep >= 0 && sep + 1 + i < parts.Length) ? parts[sep + 1 + i] : parts[i];
        for (int i = 0; i < count; i++)
        {
            if (string.Equals(parts[i], text, StringComparison.OrdinalIgnoreCase) || string.Equals(global(i), text, StringComparison.OrdinalIgnoreCase))
                return global(i);
        }
        string found = null;
        for (int i = 0; i < count; i++)
        {
            if (parts[i].StartsWith(text, StringComparison.OrdinalIgnoreCase))
            {
                if (found != null)
                    return null;
                found = global(i);
            }
        }
        return found;
    }

    /// <summary>Refuses zero or a negative number as the init-get flags ask; null when accepted.</summary>
    internal static string CheckNumber(double value, int flags)
    {
        if ((flags & 2) != 0 && value == 0)
            return "Value must be nonzero.";
        if ((flags & 4) != 0 && value < 0)
            return "Value must be positive.";
        return null;
    }

    #endregion

    #region Geometry

    internal static double Distance2d(Point3d a, Point3d b)
    {
        return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
    }

    internal static double SegmentDistance(Point3d p, Point3d a, Point3d b)
    {
        double dx = b.X - a.X, dy = b.Y - a.Y;
        double len2 = dx * dx + dy * dy;
        double t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2));
        return Distance2d(p, new Point3d(a.X + t * dx, a.Y + t * dy, 0));
    }

    /// <summary>Where segments ab and cd cross, if they do.</summary>
    internal static Point3d? Intersect(Point3d a, Point3d b, Point3d c, Point3d d)
    {
        double rx = b.X - a.X, ry = b.Y - a.Y, sx = d.X - c.X, sy = d.Y - c.Y;
        double den = rx * sy - ry * sx;
        if (den == 0)
            return null;
        double t = ((c.X - a.X) * sy - (c.Y - a.Y) * sx) / den;
        double u = ((c.X - a.X) * ry - (c.Y - a.Y) * rx) / den;
        if (t < 0 || t > 1 || u < 0 || u > 1)
            return null;
        return new Point3d(a.X + t * rx, a.Y + t * ry, a.Z);
    }

    internal static bool Inside(Point3d p, Point3d[] polygon)
    {
        bool inside = false;
        for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
        {
            if ((polygon[i].Y > p.Y) != (polygon[j].Y > p.Y)
                && p.X < (polygon[j].X - polygon[i].X) * (p.Y - polygon[i].Y) / (polygon[j].Y - polygon[i].Y) + polygon[i].X)
                inside = !inside;
        }
        return inside;
    }

    internal static Point3d[] Rectangle(Point3d a, Point3d b)
    {
        return new[] { a, new Point3d(b.X, a.Y, a.Z), b, new Point3d(a.X, b.Y, a.Z) };
    }

    /// <summary>Whether the entity lies wholly inside the polygon (window) or inside or across it (crossing).</summary>
    internal static bool InPolygon(StandInEntity e, Point3d[] polygon, bool crossing)
    {
        Point3d[] outline = e.Outline();
        bool all = true, any = false;
        foreach (Point3d p in outline)
        {
            bool inside = Inside(p, polygon);
            all &= inside;
            any |= inside;
        }
        if (!crossing)
            return all;
        if (any)
            return true;
        for (int i = 0; i + 1 < outline.Length; i++)
        {
            for (int j = 0; j < polygon.Length; j++)
            {
                if (Intersect(outline[i], outline[i + 1], polygon[j], polygon[(j + 1) % polygon.Length]) != null)
                    return true;
            }
        }
        return false;
    }

    /// <summary>The first point where the fence crosses the entity, if it does.</summary>
    internal static Point3d? FenceCrossing(StandInEntity e, Point3d[] fence)
    {
        Point3d[] outline = e.Outline();
        for (int j = 0; j + 1 < fence.Length; j++)
        {
            if (outline.Length == 1)
            {
                if (SegmentDistance(outline[0], fence[j], fence[j + 1]) <= Aperture)
                    return outline[0];
                continue;
            }
            for (int i = 0; i + 1 < outline.Length; i++)
            {
                Point3d? x = Intersect(outline[i], outline[i + 1], fence[j], fence[j + 1]);
                if (x != null)
                    return x;
            }
        }
        return null;
    }

    #endregion

    #region Filter

    /// <summary>
    /// Applies a selection filter: type (0) and layer (8) with wildcards and comma lists, grouped by
    /// -4 "&lt;and" "and&gt;", "&lt;or" "or&gt;", "&lt;not" "not&gt;"; other codes match nothing.
    /// </summary>
    internal static bool Matches(StandInEntity e, TypedValue[] filter)
    {
        if (filter == null || filter.Length == 0)
            return true;
        int i = 0;
        return MatchList(e, filter, ref i, null, false);
    }

    private static bool MatchList(StandInEntity e, TypedValue[] f, ref int i, string end, bool isOr)
    {
        bool result = !isOr;
        while (i < f.Length)
        {
            if (end != null && f[i].TypeCode == -4 && string.Equals((string)f[i].Value, end, StringComparison.OrdinalIgnoreCase))
            {
                i++;
                break;
            }
            bool v = MatchItem(e, f, ref i);
            result = isOr ? result || v : result && v;
        }
        return result;
    }

    private static bool MatchItem(StandInEntity e, TypedValue[] f, ref int i)
    {
        TypedValue t = f[i++];
        string text = Convert.ToString(t.Value, CultureInfo.InvariantCulture);
        switch (t.TypeCode)
        {
            case -4:
                switch (text.ToLowerInvariant())
                {
                    case "<and": return MatchList(e, f, ref i, "and>", false);
                    case "<or": return MatchList(e, f, ref i, "or>", true);
                    case "<not": return !MatchList(e, f, ref i, "not>", false);
                    default: throw new ArgumentException("Unknown filter operator " + text);
                }
            case 0:
                return WildMatch(e.Kind, text);
            case 8:
                return WildMatch(e.Layer, text);
            default:
                return false;
        }
    }

    private static bool WildMatch(string value, string patterns)
    {
        foreach (string pattern in patterns.Split(','))
        {
            string regex = "^" + Regex.Escape(pattern.Trim()).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            if (Regex.IsMatch(value, regex, RegexOptions.IgnoreCase))
                return true;
        }
        return false;
    }

    #endregion
}
