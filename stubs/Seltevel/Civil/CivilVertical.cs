// Stands in for the native CAD host: vertical and 3D alignments. A vertical alignment is a linked
// list of elements with ids: its PVIs (station, elevation) with a tangent between each two, and the
// curves added at a PVI, each right after its PVI. Grades come from the PVIs; a parabola of radius R
// is R x |change of grade| long, an arc R x |change of angle|; a tangent is the distance between its
// PVIs less half of the curves at its ends. A 3D alignment measures the PVI polyline in space.
using System;
using System.Collections.Generic;
using TdObjects = Teigha.Stub.NativeObjects;

internal sealed class VElementState
{
    public VAlignmentState Owner;
    public ulong Id;
    public AcDbCivilVAlignmentElement.EElementType Kind;
    public IntPtr Object;
    public double Station, Elevation, Radius;
    public bool Clockwise;
    public VElementState Pvi;
    public AcDbCivilVAlignmentElement.ETangencyConstraint Tangency;
    public AcDbCivilVAlignmentElement.EParameterConstraint Parameter;

    public bool SetRadius(double value)
    {
        if (value < 0)
            return false;
        Radius = value;
        return true;
    }

    public bool IsCurve { get { return Kind == AcDbCivilVAlignmentElement.EElementType.kCircArcElement || Kind == AcDbCivilVAlignmentElement.EElementType.kParabolaElement; } }

    public double GradeIn { get { VElementState t = Owner.TangentEndingAt(Pvi); return t == null ? 0.0 : Owner.Grade(t); } }

    public double GradeOut { get { VElementState t = Owner.TangentStartingAt(Pvi); return t == null ? 0.0 : Owner.Grade(t); } }

    public double Length
    {
        get
        {
            switch (Kind)
            {
                case AcDbCivilVAlignmentElement.EElementType.kParabolaElement:
                    return Radius * Math.Abs(GradeOut - GradeIn);
                case AcDbCivilVAlignmentElement.EElementType.kCircArcElement:
                    return Radius * Math.Abs(Math.Atan(GradeOut) - Math.Atan(GradeIn));
                case AcDbCivilVAlignmentElement.EElementType.kTangentElement:
                    VElementState a = Owner.PviBefore(this), b = Owner.PviAfter(this);
                    return b.Station - a.Station - Owner.CurveLengthAt(a) / 2.0 - Owner.CurveLengthAt(b) / 2.0;
                default:
                    return 0.0;
            }
        }
    }
}

internal sealed class VAlignmentState
{
    public string Name = "", Description = "";
    public uint Style;
    public AcDbCivilDbVAlignment.EVAlignmentType Type;
    public ulong NextId = 1;
    public readonly List<VElementState> Elements = new List<VElementState>();

    public VElementState Add(AcDbCivilVAlignmentElement.EElementType kind, int index)
    {
        var e = new VElementState { Owner = this, Id = NextId++, Kind = kind };
        Elements.Insert(index, e);
        e.Object = TdObjects.Create(ClassName(kind), 16, e);
        return e;
    }

    static string ClassName(AcDbCivilVAlignmentElement.EElementType kind)
    {
        switch (kind)
        {
            case AcDbCivilVAlignmentElement.EElementType.kTangentElement: return "CivilDbVAlignmentTangent";
            case AcDbCivilVAlignmentElement.EElementType.kCircArcElement: return "CivilDbVAlignmentArc";
            case AcDbCivilVAlignmentElement.EElementType.kParabolaElement: return "CivilDbVAlignmentParabola";
            default: return "CivilDbVAlignmentPVI";
        }
    }

    public VElementState Find(ulong id)
    {
        foreach (VElementState e in Elements)
            if (e.Id == id)
                return e;
        return null;
    }

    IEnumerable<VElementState> Pvis()
    {
        foreach (VElementState e in Elements)
            if (e.Kind == AcDbCivilVAlignmentElement.EElementType.kPVIElement)
                yield return e;
    }

    /// <summary>The nearest element of the kind from index on, going by step; null for none.</summary>
    VElementState Nearest(int from, int step, AcDbCivilVAlignmentElement.EElementType kind)
    {
        for (int i = from; i >= 0 && i < Elements.Count; i += step)
            if (Elements[i].Kind == kind)
                return Elements[i];
        return null;
    }

    public VElementState PviBefore(VElementState element) => Nearest(Elements.IndexOf(element) - 1, -1, AcDbCivilVAlignmentElement.EElementType.kPVIElement);

    public VElementState PviAfter(VElementState element) => Nearest(Elements.IndexOf(element) + 1, 1, AcDbCivilVAlignmentElement.EElementType.kPVIElement);

    public VElementState TangentEndingAt(VElementState pvi)
    {
        foreach (VElementState e in Elements)
            if (e.Kind == AcDbCivilVAlignmentElement.EElementType.kTangentElement && PviAfter(e) == pvi)
                return e;
        return null;
    }

    public VElementState TangentStartingAt(VElementState pvi)
    {
        foreach (VElementState e in Elements)
            if (e.Kind == AcDbCivilVAlignmentElement.EElementType.kTangentElement && PviBefore(e) == pvi)
                return e;
        return null;
    }

    public double Grade(VElementState tangent)
    {
        VElementState a = PviBefore(tangent), b = PviAfter(tangent);
        return b.Station != a.Station ? (b.Elevation - a.Elevation) / (b.Station - a.Station) : 0.0;
    }

    public VElementState CurveAt(VElementState pvi)
    {
        foreach (VElementState e in Elements)
            if (e.IsCurve && e.Pvi == pvi)
                return e;
        return null;
    }

    public double CurveLengthAt(VElementState pvi)
    {
        VElementState c = CurveAt(pvi);
        return c == null ? 0.0 : c.Length;
    }

    public double MinimumElevation => Elevation(Math.Min);

    public double MaximumElevation => Elevation(Math.Max);

    /// <summary>The PVI elevation that pick keeps over all the others; 0 without PVIs.</summary>
    double Elevation(Func<double, double, double> pick)
    {
        double? kept = null;
        foreach (VElementState p in Pvis())
            kept = kept == null ? p.Elevation : pick(kept.Value, p.Elevation);
        return kept ?? 0.0;
    }

    public double Length
    {
        get
        {
            List<VElementState> pvis = new List<VElementState>(Pvis());
            return pvis.Count < 2 ? 0.0 : pvis[pvis.Count - 1].Station - pvis[0].Station;
        }
    }

    /// <summary>The length of the PVI polyline in space.</summary>
    public double SpatialLength
    {
        get
        {
            double sum = 0.0;
            VElementState last = null;
            foreach (VElementState p in Pvis())
            {
                if (last != null)
                    sum += Math.Sqrt((p.Station - last.Station) * (p.Station - last.Station) + (p.Elevation - last.Elevation) * (p.Elevation - last.Elevation));
                last = p;
            }
            return sum;
        }
    }

    /// <summary>
    /// Adds a curve at the PVI between two tangents that meet there; radius &lt; 0 picks one that
    /// takes half of the shorter tangent. Gives the curve's id, 0 if the tangents do not meet or
    /// the PVI already has a curve.
    /// </summary>
    public ulong AddCurve(ulong previousId, ulong nextId, AcDbCivilVAlignmentElement.EElementType kind, double radius)
    {
        VElementState before = Find(previousId), after = Find(nextId);
        if (before == null || after == null || before.Kind != AcDbCivilVAlignmentElement.EElementType.kTangentElement || after.Kind != AcDbCivilVAlignmentElement.EElementType.kTangentElement)
            return 0;
        VElementState pvi = PviAfter(before);
        if (pvi == null || PviBefore(after) != pvi || CurveAt(pvi) != null)
            return 0;
        VElementState curve = Add(kind, Elements.IndexOf(pvi) + 1);
        curve.Pvi = pvi;
        curve.Clockwise = Grade(after) < Grade(before);
        if (radius < 0)
        {
            double length = Math.Min(before.Length, after.Length);
            curve.Radius = 1.0;
            double perRadius = curve.Length;
            curve.Radius = perRadius > 0 ? length / perRadius : 0.0;
        }
        else
            curve.Radius = radius;
        return curve.Id;
    }

    public ulong Tangent(int from, int step)
    {
        return Nearest(from, step, AcDbCivilVAlignmentElement.EElementType.kTangentElement)?.Id ?? 0;
    }
}

internal sealed class Alignment3dState
{
    public string Name = "", Description = "";
    public VAlignmentState Vertical;
}

internal unsafe partial struct CivilAlignmentVerticalImp
{
    VAlignmentState S() { fixed (CivilAlignmentVerticalImp* p = &this) return TdObjects.GetState((IntPtr)p) as VAlignmentState; }

    internal uint style() { return S().Style; }

    internal bool setStyle(uint value)
    {
        S().Style = value;
        return true;
    }

    internal double minimumElevation() { return S().MinimumElevation; }
    internal double maximumElevation() { return S().MaximumElevation; }
    internal double length() { return S().Length; }
    internal AcDbCivilDbVAlignment.EVAlignmentType type() { return S().Type; }

    internal bool setType(AcDbCivilDbVAlignment.EVAlignmentType value)
    {
        S().Type = value;
        return true;
    }

    internal ulong elementCount() { return (ulong)S().Elements.Count; }

    internal ulong firstVAElementId()
    {
        VAlignmentState s = S();
        return s.Elements.Count == 0 ? 0 : s.Elements[0].Id;
    }

    internal ulong lastVAElementId()
    {
        VAlignmentState s = S();
        return s.Elements.Count == 0 ? 0 : s.Elements[s.Elements.Count - 1].Id;
    }

    internal ulong firstTangentElementId() { return S().Tangent(0, 1); }

    internal ulong tangentElementAfter(ulong element)
    {
        VAlignmentState s = S();
        VElementState e = s.Find(element);
        return e == null ? 0 : s.Tangent(s.Elements.IndexOf(e) + 1, 1);
    }

    internal ulong tangentElementBefore(ulong element)
    {
        VAlignmentState s = S();
        VElementState e = s.Find(element);
        return e == null ? 0 : s.Tangent(s.Elements.IndexOf(e) - 1, -1);
    }

    /// <summary>The element drawn with a gs marker: the stand-in draws each element with its id as marker.</summary>
    internal ulong elementId(long gsMarker)
    {
        VElementState e = S().Find((ulong)gsMarker);
        return e == null ? 0 : e.Id;
    }

    internal ulong curveAtPVI(CivilAlignmentVerticalPVIImp* pvi)
    {
        VAlignmentState s = S();
        VElementState p = TdObjects.GetState((IntPtr)pvi) as VElementState;
        VElementState c = p == null || p.Owner != s ? null : s.CurveAt(p);
        return c == null ? 0 : c.Id;
    }

    /// <summary>Deletes a curve; PVIs and tangents carry the alignment and are not deleted.</summary>
    internal bool deleteVAElement(ulong id)
    {
        VAlignmentState s = S();
        VElementState e = s.Find(id);
        if (e == null || !e.IsCurve)
            return false;
        s.Elements.Remove(e);
        TdObjects.Release(e.Object);
        return true;
    }

    internal ulong addArcBetween(ulong previousId, ulong nextId, double radius)
    {
        return radius < 0 ? 0 : S().AddCurve(previousId, nextId, AcDbCivilVAlignmentElement.EElementType.kCircArcElement, radius);
    }

    internal ulong addArcAuto(ulong previousId, ulong nextId)
    {
        return S().AddCurve(previousId, nextId, AcDbCivilVAlignmentElement.EElementType.kCircArcElement, -1.0);
    }

    internal ulong addParabolaBetween(ulong previousId, ulong nextId, double radius)
    {
        return radius < 0 ? 0 : S().AddCurve(previousId, nextId, AcDbCivilVAlignmentElement.EElementType.kParabolaElement, radius);
    }

    internal ulong addParabolaAuto(ulong previousId, ulong nextId)
    {
        return S().AddCurve(previousId, nextId, AcDbCivilVAlignmentElement.EElementType.kParabolaElement, -1.0);
    }

    /// <summary>True while every tangent keeps a length of 0 or more beside the curves at its ends.</summary>
    internal bool update(bool alsoDependencies)
    {
        foreach (VElementState e in S().Elements)
            if (e.Kind == AcDbCivilVAlignmentElement.EElementType.kTangentElement && e.Length < 0)
                return false;
        return true;
    }
}

internal unsafe partial struct CivilAlignment3dImp
{
    internal double length()
    {
        fixed (CivilAlignment3dImp* p = &this)
        {
            Alignment3dState s = TdObjects.GetState((IntPtr)p) as Alignment3dState;
            return s.Vertical == null ? 0.0 : s.Vertical.SpatialLength;
        }
    }
}

internal unsafe partial struct CivilAlignmentVerticalElementImp
{
    VElementState S() { fixed (CivilAlignmentVerticalElementImp* p = &this) return TdObjects.GetState((IntPtr)p) as VElementState; }

    internal ulong elementId() { return S().Id; }

    internal ulong nextElementId()
    {
        VElementState s = S();
        int i = s.Owner.Elements.IndexOf(s);
        return i + 1 < s.Owner.Elements.Count ? s.Owner.Elements[i + 1].Id : 0;
    }

    internal ulong prevElementId()
    {
        VElementState s = S();
        int i = s.Owner.Elements.IndexOf(s);
        return i > 0 ? s.Owner.Elements[i - 1].Id : 0;
    }

    /// <summary>Links the element with the given id right after this one (moving it in the list).</summary>
    internal bool setNextElementId(ulong id) { return Link(id, 1); }

    /// <summary>Links the element with the given id right before this one (moving it in the list).</summary>
    internal bool setPrevElementId(ulong id) { return Link(id, 0); }

    bool Link(ulong id, int offset)
    {
        VElementState s = S();
        VElementState other = s.Owner.Find(id);
        if (other == null || other == s)
            return false;
        s.Owner.Elements.Remove(other);
        s.Owner.Elements.Insert(s.Owner.Elements.IndexOf(s) + offset, other);
        return true;
    }

    internal AcDbCivilVAlignmentElement.EElementType elementType() { return S().Kind; }
    internal AcDbCivilVAlignmentElement.ETangencyConstraint tangencyConstraint() { return S().Tangency; }

    internal bool setTangencyConstraint(AcDbCivilVAlignmentElement.ETangencyConstraint value)
    {
        S().Tangency = value;
        return true;
    }

    internal AcDbCivilVAlignmentElement.EParameterConstraint parameterConstraint() { return S().Parameter; }

    internal bool setParameterConstraint(AcDbCivilVAlignmentElement.EParameterConstraint value)
    {
        S().Parameter = value;
        return true;
    }
}

internal unsafe partial struct CivilAlignmentVerticalCurveImp
{
    internal double length() { fixed (CivilAlignmentVerticalCurveImp* p = &this) return (TdObjects.GetState((IntPtr)p) as VElementState).Length; }
}

internal unsafe partial struct CivilAlignmentVerticalArcImp
{
    VElementState S() { fixed (CivilAlignmentVerticalArcImp* p = &this) return TdObjects.GetState((IntPtr)p) as VElementState; }

    internal double radius() { return S().Radius; }
    internal bool setRadius(double value) { return S().SetRadius(value); }

    internal double gradeIn() { return S().GradeIn; }
    internal double gradeOut() { return S().GradeOut; }
    internal bool isClockwiseDirection() { return S().Clockwise; }

    internal bool setDirection(bool clockwise)
    {
        S().Clockwise = clockwise;
        return true;
    }
}

internal unsafe partial struct CivilAlignmentVerticalParabolaImp
{
    VElementState S() { fixed (CivilAlignmentVerticalParabolaImp* p = &this) return TdObjects.GetState((IntPtr)p) as VElementState; }

    internal double radius() { return S().Radius; }
    internal bool setRadius(double value) { return S().SetRadius(value); }

    internal double gradeIn() { return S().GradeIn; }
    internal double gradeOut() { return S().GradeOut; }
}
