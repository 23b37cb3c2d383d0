// Stands in for the native CAD host: the civil objects of a drawing as the host makes them (an
// alignment drawn by the user through its points of intersection, its profile from PVIs, a TIN
// surface from its points and triangles), the entities they become in the current drawing (thcad's
// ALIGNMENT, PROFILE and TINSURFACE), and the native pointers it hands to plug-ins for them.
using System;
using System.Runtime.InteropServices;
using Teigha.DatabaseServices;
using TdObjects = Teigha.Stub.NativeObjects;

internal static class CivilHost
{
    /// <summary>A new, empty horizontal alignment.</summary>
    internal static IntPtr NewHorizontalAlignment(string name)
    {
        return TdObjects.Create("BsysCvDbAlignment", 16, new HAlignmentState { Name = name ?? "" });
    }

    /// <summary>
    /// A horizontal alignment through its points of intersection (x, y each): a line from each
    /// point to the next, heading from the one to the other.
    /// </summary>
    internal static IntPtr NewHorizontalAlignment(string name, double[] xy)
    {
        IntPtr p = NewHorizontalAlignment(name);
        var s = (HAlignmentState)TdObjects.GetState(p);
        for (int i = 2; i + 1 < xy.Length; i += 2)
        {
            double dx = xy[i] - xy[i - 2], dy = xy[i + 1] - xy[i - 1];
            HElementState line = s.Line(Math.Sqrt(dx * dx + dy * dy));
            s.Insert(s.Elements.Count, line);
            line.StartDirection = line.EndDirection = Math.Atan2(dy, dx);
        }
        return p;
    }

    /// <summary>Puts a civil entity into the current drawing; its id, or the null id without a drawing.</summary>
    internal static ObjectId AddToDrawing(IntPtr entity)
    {
        NativeDocument doc = NativeObjects.Get<NativeDocument>(NativeDocument.Current);
        if (doc == null)
            return ObjectId.Null;
        var id = new ObjectId(TdObjects.AssignId(entity));
        doc.Entities.Add(id);
        return id;
    }

    /// <summary>The horizontal alignment of that name in the current drawing, or zero.</summary>
    internal static IntPtr FindHorizontalAlignment(string name)
    {
        NativeDocument doc = NativeObjects.Get<NativeDocument>(NativeDocument.Current);
        foreach (ObjectId id in doc == null ? new ObjectId[0] : doc.Entities.ToArray())
        {
            IntPtr entity = Marshal.ReadIntPtr(id.OldIdPtr);
            if (TdObjects.GetState(entity) is HAlignmentState s && s.Name == name)
                return entity;
        }
        return IntPtr.Zero;
    }

    /// <summary>The native element with this id in a horizontal alignment, or zero.</summary>
    internal static IntPtr HorizontalElement(IntPtr alignment, ulong id)
    {
        HElementState e = (TdObjects.GetState(alignment) as HAlignmentState)?.Find(id);
        return e == null ? IntPtr.Zero : e.Object;
    }

    /// <summary>A PI of a horizontal alignment: where its k-th line (from 0) meets the next line.</summary>
    internal static IntPtr HorizontalPI(IntPtr alignment, int index)
    {
        return TdObjects.Create("CivilDbHAlignmentPI", 16, new HPIState { Owner = (HAlignmentState)TdObjects.GetState(alignment), Index = index });
    }

    /// <summary>
    /// A vertical alignment of a horizontal one, from its PVIs (stations and elevations): a PVI
    /// element for each, a tangent between each two.
    /// </summary>
    internal static IntPtr NewVerticalAlignment(IntPtr horizontal, string name, double[] stations, double[] elevations)
    {
        var v = new VAlignmentState { Name = name ?? "" };
        for (int i = 0; i < stations.Length; i++)
        {
            if (i > 0)
                v.Add(AcDbCivilVAlignmentElement.EElementType.kTangentElement, v.Elements.Count);
            VElementState pvi = v.Add(AcDbCivilVAlignmentElement.EElementType.kPVIElement, v.Elements.Count);
            pvi.Station = stations[i];
            pvi.Elevation = elevations[i];
        }
        IntPtr p = TdObjects.Create("WelsaviaCvDbVAlignment", 16, v);
        (TdObjects.GetState(horizontal) as HAlignmentState)?.Verticals.Add(p);
        return p;
    }

    /// <summary>The native element with this id in a vertical alignment, or zero.</summary>
    internal static IntPtr VerticalElement(IntPtr alignment, ulong id)
    {
        VElementState e = (TdObjects.GetState(alignment) as VAlignmentState)?.Find(id);
        return e == null ? IntPtr.Zero : e.Object;
    }

    /// <summary>The 3D alignment of a horizontal alignment and one of its vertical alignments.</summary>
    internal static IntPtr New3dAlignment(IntPtr horizontal, IntPtr vertical, string name)
    {
        IntPtr p = TdObjects.Create("WelsaviaCvDb3dAlignment", 16, new Alignment3dState { Name = name ?? "", Vertical = TdObjects.GetState(vertical) as VAlignmentState });
        (TdObjects.GetState(horizontal) as HAlignmentState)?.Alignments3d.Add(p);
        return p;
    }

    /// <summary>A TIN surface from its points (x, y, z each) and the vertex index triples of its triangles.</summary>
    internal static IntPtr NewTinSurface(double[] xyz, int[] triangles, int[] hidden = null, bool associative = false)
    {
        var s = new TinState { Associative = associative };
        for (int i = 0; i + 2 < xyz.Length; i += 3)
            s.Points.Add(new[] { xyz[i], xyz[i + 1], xyz[i + 2] });
        for (int i = 0; i + 2 < triangles.Length; i += 3)
            s.Triangles.Add(new[] { triangles[i], triangles[i + 1], triangles[i + 2] });
        if (hidden != null)
            s.Hidden.UnionWith(hidden);
        return TdObjects.Create("BsysCvDbTinSurface", 16, s);
    }

    /// <summary>The edge record of a surface between two vertices (it belongs to the surface).</summary>
    internal static unsafe IntPtr TinEdge(IntPtr surface, int vertex1, int vertex2)
    {
        TinState s = (TinState)TdObjects.GetState(surface);
        IntPtr p = NativeObjects.New(null, 24);
        ((long*)p)[0] = s.Key;
        ((long*)p)[1] = vertex1;
        ((long*)p)[2] = vertex2;
        return p;
    }

    /// <summary>A constraint of a TIN surface, of the class TinSurfaceBoundary, TinSurfaceBreakline or TinSurfaceWall.</summary>
    internal static IntPtr NewTinConstraint(string className, ulong id, int subType, double midOrdinate)
    {
        var c = new TinConstraintState { Id = id, DbResident = true, MidOrdinate = midOrdinate };
        switch (className)
        {
            case "TinSurfaceBoundary": c.Type = 0; c.BoundaryType = subType; break;
            case "TinSurfaceBreakline": c.Type = 1; c.BreaklineType = subType; break;
            default: c.Type = 2; c.WallType = subType; break;
        }
        return TdObjects.Create(className, 16, c);
    }
}
