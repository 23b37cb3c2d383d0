// Stands in for the native CAD host: the IFC file reader and writer of its import and export jobs
// (the STEP physical file form: a header naming the schema, then one "#id=TYPE(arguments);" a line),
// and the geometry that the import context reads from the entities' arguments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Teigha.Geometry;

/// <summary>
/// Turns IFC text into a model record and writes a model record back out as IFC text. Read takes
/// the schema from the header and adds one entity for each instance line whose type the catalogue
/// knows, keeping the raw argument strings under "Args". A second pass over those entities sets the
/// context's unit factors and precision. Parents, Point and Placement later read spatial parents,
/// points and world matrices from the same kept strings, with each local placement applied after
/// the ones it is relative to. Write reuses the read arguments unchanged; entities without them get
/// arguments built from the attributes set during export.
/// </summary>
internal static unsafe class IfcStep
{
    private static Dictionary<string, string> s_names;

    /// <summary>Reads a model from IFC text; the context gets the unit factors and the precision.</summary>
    internal static IntPtr Read(string text, IfcContextRecord context)
    {
        Match schema = Regex.Match(text, @"FILE_SCHEMA\s*\(\s*\(\s*'([^']*)'", RegexOptions.IgnoreCase);
        string schemaName = schema.Success ? schema.Groups[1].Value.ToUpperInvariant() : "";
        IntPtr modelPtr = (IntPtr)Seltevel.Ifc.pinvoke.new_Model(schemaName == "IFC2X3" ? Ice.EIfcSchemaId.eIfc2x3
            : schemaName.StartsWith("IFC4") ? Ice.EIfcSchemaId.eIfc4 : Ice.EIfcSchemaId.eIfcNull);
        IfcModelRecord model = NativeObjects.Get<IfcModelRecord>(modelPtr);
        // Only instances written whole on one line are matched. The STEP form lets an instance
        // span several lines, and such instances are left out of the model here.
        foreach (Match m in Regex.Matches(text, @"^\s*#(\d+)\s*=\s*(\w+)\s*\((.*)\)\s*;\s*$", RegexOptions.Multiline))
        {
            string name = TypeName(m.Groups[2].Value);
            if (name == null)
                continue;
            IntPtr p = model.Add(name, int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture));
            List<string> args = Split(m.Groups[3].Value);
            model[p].Attributes["Args"] = args;
            if (args.Count > 2 && IfcHost.Is(model[p], "IfcRoot"))
                model[p].Attributes["Name"] = Text(args[2]);
        }
        foreach (IntPtr p in model.Entities)
        {
            List<string> a = Args(model[p]);
            string type = model[p].TypeName;
            if (type == "IfcSIUnit" && a.Count > 2 && a[1] == ".LENGTHUNIT.")
            {
                double f = Prefix(a[2]);
                context.Length = f;
                context.Area = f * f;
                context.Volume = f * f * f;
            }
            else if (type == "IfcConversionBasedUnit" && a.Count > 2 && a[1] == ".PLANEANGLEUNIT." && string.Equals(Text(a[2]), "DEGREE", StringComparison.OrdinalIgnoreCase))
                context.Angle = Math.PI / 180;
            else if (type == "IfcGeometricRepresentationContext" && a.Count > 3 && double.TryParse(a[3], NumberStyles.Float, CultureInfo.InvariantCulture, out double precision))
                context.Precision = precision;
        }
        return modelPtr;
    }

    /// <summary>The catalogue name of an entity type written in any case; null for no entity.</summary>
    private static string TypeName(string type)
    {
        if (s_names == null)
        {
            var names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (System.Reflection.FieldInfo field in typeof(Seltevel.Ifc.IfcEntityDesc).GetFields())
                names[field.Name] = field.Name;
            s_names = names;
        }
        return s_names.TryGetValue(type, out string name) ? name : null;
    }

    private static double Prefix(string prefix)
    {
        switch (prefix)
        {
            case ".KILO.": return 1e3;
            case ".DECI.": return 1e-1;
            case ".CENTI.": return 1e-2;
            case ".MILLI.": return 1e-3;
            case ".MICRO.": return 1e-6;
            // IfcSIPrefix also lists prefixes such as MEGA and NANO. Those, and any other prefix,
            // give a factor of 1 in this stub.
            default: return 1;
        }
    }

    /// <summary>Splits STEP arguments at the commas outside parentheses and strings.</summary>
    internal static List<string> Split(string text)
    {
        var args = new List<string>();
        int depth = 0, start = 0;
        bool quoted = false;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (c == '\'')
                quoted = !quoted;
            else if (!quoted && c == '(')
                depth++;
            else if (!quoted && c == ')')
                depth--;
            else if (!quoted && depth == 0 && c == ',')
            {
                args.Add(text.Substring(start, i - start).Trim());
                start = i + 1;
            }
        }
        if (text.Trim().Length > 0)
            args.Add(text.Substring(start).Trim());
        return args;
    }

    private static List<string> Args(IfcEntityRecord entity)
        => entity != null && entity.Attributes.TryGetValue("Args", out object args) ? (List<string>)args : new List<string>();

    /// <summary>A STEP string without its quotes; null for an unset value.</summary>
    private static string Text(string arg)
        => arg.Length >= 2 && arg[0] == '\'' ? arg.Substring(1, arg.Length - 2).Replace("''", "'") : null;

    /// <summary>The entity an argument refers to (#id); null for none.</summary>
    private static IfcEntityRecord Ref(IfcEntityRecord entity, int index)
    {
        List<string> args = Args(entity);
        return index < args.Count ? Ref(entity.Model, args[index]) : null;
    }

    private static IfcEntityRecord Ref(IfcModelRecord model, string arg)
        => arg.StartsWith("#") && model.ById.TryGetValue(int.Parse(arg.Substring(1), CultureInfo.InvariantCulture), out IntPtr p) ? model[p] : null;

    private static IEnumerable<IfcEntityRecord> Refs(IfcModelRecord model, string list)
    {
        foreach (string arg in Split(list.Trim('(', ')')))
            if (Ref(model, arg) != null)
                yield return Ref(model, arg);
    }

    private static double[] Reals(IfcEntityRecord entity)
    {
        List<string> args = Args(entity);
        if (args.Count == 0)
            return null;
        List<string> items = Split(args[0].Trim('(', ')'));
        return items.ConvertAll(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
    }

    /// <summary>The spatial parent of each product, from IfcRelAggregates and IfcRelContainedInSpatialStructure.</summary>
    internal static Dictionary<IntPtr, IntPtr> Parents(IfcModelRecord model)
    {
        var parents = new Dictionary<IntPtr, IntPtr>();
        foreach (IntPtr p in model.Entities)
        {
            List<string> a = Args(model[p]);
            string type = model[p].TypeName;
            if (a.Count < 6 || type != "IfcRelAggregates" && type != "IfcRelContainedInSpatialStructure")
                continue;
            bool aggregates = type == "IfcRelAggregates";
            IfcEntityRecord parent = Ref(model, aggregates ? a[4] : a[5]);
            if (parent != null)
                foreach (IfcEntityRecord child in Refs(model, aggregates ? a[5] : a[4]))
                    parents[model.ById[child.Id]] = model.ById[parent.Id];
        }
        return parents;
    }

    /// <summary>The point of an IfcCartesianPoint, scaled to drawing units.</summary>
    internal static Point3d Point(IfcEntityRecord point, double factor)
    {
        double[] c = Reals(point) ?? new double[0];
        return new Point3d(c.Length > 0 ? c[0] * factor : 0, c.Length > 1 ? c[1] * factor : 0, c.Length > 2 ? c[2] * factor : 0);
    }

    /// <summary>The placement of an IfcLocalPlacement in the world: its own, after the ones it is relative to.</summary>
    internal static Matrix3d Placement(IfcEntityRecord placement, double factor)
    {
        Matrix3d m = Matrix3d.Identity;
        for (IfcEntityRecord p = placement; p != null && p.TypeName == "IfcLocalPlacement"; p = Ref(p, 0))
            m = Axis(Ref(p, 1), factor) * m;
        return m;
    }

    /// <summary>An axis placement (location, axis, reference direction; 2D: location, direction) as a matrix.</summary>
    private static Matrix3d Axis(IfcEntityRecord axis, double factor)
    {
        if (axis == null)
            return Matrix3d.Identity;
        Point3d o = Point(Ref(axis, 0), factor);
        bool planar = axis.TypeName == "IfcAxis2Placement2D";
        Vector3d z = planar ? Vector3d.ZAxis : Direction(Ref(axis, 1), Vector3d.ZAxis);
        Vector3d x = Direction(Ref(axis, planar ? 1 : 2), Vector3d.XAxis);
        Vector3d y = z.CrossProduct(x);
        return new Matrix3d(new[] { x.X, y.X, z.X, o.X, x.Y, y.Y, z.Y, o.Y, x.Z, y.Z, z.Z, o.Z, 0, 0, 0, 1 });
    }

    private static Vector3d Direction(IfcEntityRecord direction, Vector3d missing)
    {
        double[] r = Reals(direction);
        if (r == null)
            return missing;
        var v = new Vector3d(r[0], r.Length > 1 ? r[1] : 0, r.Length > 2 ? r[2] : 0);
        return v.GetNormal();
    }

    /// <summary>The IFC text of a model: header, then the entities with the arguments the export knows.</summary>
    internal static string Write(IfcModelRecord model, string fileName)
    {
        var text = new StringBuilder("ISO-10303-21;\nHEADER;\nFILE_DESCRIPTION((''),'2;1');\n");
        text.Append("FILE_NAME(").Append(Quote(fileName)).Append(",'',(''),(''),'','thcad','');\n");
        text.Append("FILE_SCHEMA(('").Append(model.Schema == Ice.EIfcSchemaId.eIfc2x3 ? "IFC2X3" : "IFC4").Append("'));\nENDSEC;\nDATA;\n");
        foreach (IntPtr p in model.Entities)
        {
            IfcEntityRecord e = model[p];
            text.Append('#').Append(e.Id).Append('=').Append(e.TypeName.ToUpperInvariant()).Append('(');
            text.Append(string.Join(",", Arguments(e))).Append(");\n");
        }
        return text.Append("ENDSEC;\nEND-ISO-10303-21;\n").ToString();
    }

    private static List<string> Arguments(IfcEntityRecord e)
    {
        if (e.Attributes.TryGetValue("Args", out object read))
            return (List<string>)read;
        var args = new List<string>();
        Dictionary<string, object> a = e.Attributes;
        if (IfcHost.Is(e, "IfcRoot"))
        {
            if (!a.ContainsKey("GlobalId"))
                a["GlobalId"] = IfcBlocks.Base64(Guid.NewGuid());
            args.Add(Quote((string)a["GlobalId"]));
            args.Add(Ref(e, a.ContainsKey("OwnerHistory") ? "OwnerHistory" : null));
            args.Add(Quote(a.TryGetValue("Name", out object name) ? name as string : null));
            args.Add(Quote(a.TryGetValue("Description", out object description) ? description as string : null));
        }
        if (IfcHost.Is(e, "IfcProduct"))
        {
            args.Add("$");
            args.Add(Ref(e, "ObjectPlacement"));
        }
        if (a.TryGetValue("Tail", out object tail))
            args.AddRange((List<string>)tail);
        if (a.TryGetValue("Related", out object related))
        {
            string list = "(" + string.Join(",", ((List<IntPtr>)related).ConvertAll(r => "#" + e.Model[r].Id)) + ")";
            string relating = Ref(e, "Relating");
            args.Add(e.TypeName == "IfcRelAggregates" ? relating : list);
            args.Add(e.TypeName == "IfcRelAggregates" ? list : relating);
        }
        foreach (string key in new[] { "Coordinates", "DirectionRatios" })
            if (a.TryGetValue(key, out object reals))
                args.Add("(" + string.Join(",", Array.ConvertAll((double[])reals, Real)) + ")");
        foreach (string key in new[] { "PlacementRelTo", "RelativePlacement", "Location", "Axis", "RefDirection" })
            if (a.ContainsKey(key))
                args.Add(Ref(e, key));
        return args;
    }

    /// <summary>The entity an attribute refers to as "#id", "$" for none; key null: the model's owner history.</summary>
    private static string Ref(IfcEntityRecord e, string key)
    {
        object p = key == null ? e.Model.OwnerHistory : e.Attributes.TryGetValue(key, out object value) ? value : null;
        return p is IntPtr ptr && e.Model[ptr] != null ? "#" + e.Model[ptr].Id : "$";
    }

    /// <summary>A project data value as a STEP argument: text quoted, a number as a real; empty text or 0 is unset ($).</summary>
    internal static string Value(object value)
        => value is double d ? (d == 0 ? "$" : Real(d)) : string.IsNullOrEmpty(value as string) ? "$" : Quote((string)value);

    /// <summary>An angle in degrees as an IfcCompoundPlaneAngleMeasure (degrees, minutes, seconds, millionths); 0 is unset ($).</summary>
    internal static string Angle(double degrees)
    {
        if (degrees == 0)
            return "$";
        long sign = degrees < 0 ? -1 : 1, micro = (long)Math.Round(Math.Abs(degrees) * 3600e6);
        return string.Format(CultureInfo.InvariantCulture, "({0},{1},{2},{3})", sign * (micro / 3600000000), sign * (micro / 60000000 % 60), sign * (micro / 1000000 % 60), sign * (micro % 1000000));
    }

    private static string Quote(string text) => text == null ? "$" : "'" + text.Replace("'", "''") + "'";

    private static string Real(double value)
    {
        string text = value.ToString("R", CultureInfo.InvariantCulture);
        int exponent = text.IndexOf('E');
        return text.Contains(".") ? text : exponent < 0 ? text + "." : text.Insert(exponent, ".");
    }
}
