// Stands in for the native CAD host: horizontal alignments. An alignment keeps its elements as a
// linked list in station order, each with a ulong id (0 = none). Every element is a native object of
// its wrapper's class. Lengths come from the given parameters (line: its length; arc: radius x angle
// or the given length; spiral: the given length or A^2/R); an element placed between two others takes
// the turn between their directions. Stations accumulate the lengths along the list, through the
// alignment's station equations when it has them.
using System;
using System.Collections.Generic;
using TdObjects = Teigha.Stub.NativeObjects;

/// <summary>Shared helpers of the civil stand-in: the state behind a native pointer, new native objects.</summary>
internal static unsafe class CivilNative
{
    public static T State<T>(void* p) where T : class
    {
        return TdObjects.GetState((IntPtr)p) as T;
    }

    public static IntPtr New(string className, object state)
    {
        return TdObjects.Create(className, 16, state);
    }

    /// <summary>1/r, with 0 for an infinite radius (given as 0).</summary>
    public static double Curvature(double radius)
    {
        return radius > 0 ? 1.0 / radius : 0.0;
    }

    /// <summary>The length of a spiral from its type-specific value: the length itself or A^2/R.</summary>
    public static double SpiralLength(double param, AcDbCivilDbHAlignment.ESpiralParameterType type, double radius)
    {
        if (type == AcDbCivilDbHAlignment.ESpiralParameterType.kLength)
            return param;
        return radius > 0 ? param * param / radius : 0.0;
    }
}

internal enum HElementKind { Line, Arc, Spiral, SCS, STS }

/// <summary>One element of a horizontal alignment.</summary>
internal sealed class HElementState
{
    public HAlignmentState Owner;
    public ulong Id;
    public HElementKind Kind;
    public IntPtr Object;
    public double Length, Radius, RadiusIn, RadiusOut, StartDirection, EndDirection, SpiralRatio;
    public bool Clockwise, LargeArc, Compound;
    public AcDbCivilHAlignmentSpiral.ESpiralCurveType CurveType;
    public AcDbCivilHAlignmentSpiral.ESpiralDefinitionType DefinitionType;

    /// <summary>The signed change of direction along the element (clockwise turns are negative).</summary>
    public double Turn
    {
        get
        {
            double angle;
            switch (Kind)
            {
                case HElementKind.Arc:
                    angle = Length * CivilNative.Curvature(Radius);
                    break;
                case HElementKind.Spiral:
                    angle = Length * (CivilNative.Curvature(RadiusIn) + CivilNative.Curvature(RadiusOut)) / 2.0;
                    break;
                case HElementKind.Line:
                    return 0.0;
                default:
                    return EndDirection - StartDirection;
            }
            return Clockwise ? -angle : angle;
        }
    }

    /// <summary>Keeps the end direction in step with the start direction after a change of shape.</summary>
    public void Reshape()
    {
        if (Kind == HElementKind.Line || Kind == HElementKind.Arc || Kind == HElementKind.Spiral)
            EndDirection = StartDirection + Turn;
    }

    /// <summary>Makes a change of shape and reshapes; true.</summary>
    public bool Set(Action change)
    {
        change();
        Reshape();
        return true;
    }

    public double StartRadius { get { return Kind == HElementKind.Spiral ? RadiusIn : Kind == HElementKind.Line ? 0.0 : Radius; } }

    public double EndRadius { get { return Kind == HElementKind.Spiral ? RadiusOut : Kind == HElementKind.Line ? 0.0 : Radius; } }

    public double StartStation { get { return Owner.StationAtLength(Owner.LengthBefore(this)); } }

    public double EndStation { get { return Owner.StationAtLength(Owner.LengthBefore(this) + Length); } }
}

/// <summary>A PI of a horizontal alignment: the meeting point of the k-th and the next line.</summary>
internal sealed class HPIState
{
    public HAlignmentState Owner;
    public int Index;
}

/// <summary>A horizontal alignment.</summary>
internal sealed class HAlignmentState
{
    public string Name = "", Description = "";
    public uint Style;
    public ulong NextId = 1;
    public readonly List<HElementState> Elements = new List<HElementState>();
    public StationEquationsState Equations;
    public readonly List<IntPtr> Verticals = new List<IntPtr>();
    public readonly List<IntPtr> Alignments3d = new List<IntPtr>();
    public readonly List<IntPtr> Views = new List<IntPtr>();

    public int IndexOf(ulong id)
    {
        for (int i = 0; i < Elements.Count; i++)
            if (Elements[i].Id == id)
                return i;
        return -1;
    }

    public HElementState Find(ulong id)
    {
        int i = IndexOf(id);
        return i < 0 ? null : Elements[i];
    }

    public double Length
    {
        get
        {
            double sum = 0.0;
            foreach (HElementState e in Elements)
                sum += e.Length;
            return sum;
        }
    }

    public double LengthBefore(HElementState element)
    {
        double sum = 0.0;
        foreach (HElementState e in Elements)
        {
            if (e == element)
                break;
            sum += e.Length;
        }
        return sum;
    }

    /// <summary>The station at a length along the alignment: the length, or through the station equations.</summary>
    public double StationAtLength(double length)
    {
        if (Equations == null)
            return length;
        return Equations.StationAt(Equations.RawStationAtLength(length));
    }

    /// <summary>Where a new element goes: after previousId (0 = at the start); -1 if there is no such element.</summary>
    public int SlotAfter(ulong previousId)
    {
        if (previousId == 0)
            return 0;
        int i = IndexOf(previousId);
        return i < 0 ? -1 : i + 1;
    }

    /// <summary>Where a new element goes: before nextId (0 = at the end); -1 if there is no such element.</summary>
    public int SlotBefore(ulong nextId)
    {
        return nextId == 0 ? Elements.Count : IndexOf(nextId);
    }

    /// <summary>Where a new element goes between two neighbours; -1 unless they are next to each other.</summary>
    public int SlotBetween(ulong previousId, ulong nextId)
    {
        int after = SlotAfter(previousId), before = SlotBefore(nextId);
        return after >= 0 && after == before ? after : -1;
    }

    /// <summary>The direction at the start of a slot: the end of the element before it, else the start of the one after.</summary>
    public double DirectionBefore(int slot)
    {
        if (slot > 0)
            return Elements[slot - 1].EndDirection;
        return Elements.Count > 0 ? Elements[0].StartDirection : 0.0;
    }

    /// <summary>The direction at the end of a slot: the start of the element after it, else the end of the one before.</summary>
    public double DirectionAfter(int slot)
    {
        if (slot < Elements.Count)
            return Elements[slot].StartDirection;
        return DirectionBefore(slot);
    }

    /// <summary>The size of the turn from the direction before a slot to the one after it.</summary>
    public double TurnAt(int slot)
    {
        return Math.Abs(DirectionAfter(slot) - DirectionBefore(slot));
    }

    /// <summary>The radius of a fillet of the turn in a slot that takes half of the shorter neighbour as its tangent length.</summary>
    public double FilletRadius(int slot, double turn)
    {
        double tangent = Math.Min(slot > 0 ? Elements[slot - 1].Length : 0.0, slot < Elements.Count ? Elements[slot].Length : 0.0) / 2.0;
        return turn > 0 && turn < Math.PI ? tangent / Math.Tan(turn / 2.0) : 0.0;
    }

    public HElementState New(HElementKind kind)
    {
        return new HElementState { Owner = this, Kind = kind, Id = NextId++ };
    }

    /// <summary>
    /// Puts the element in the list at the slot; floating elements hang on the one before (from) or
    /// after (to), so their directions follow from it and their turn. Gives the element's id.
    /// </summary>
    public ulong Insert(int slot, HElementState element, bool fromNext = false)
    {
        if (slot < 0)
            return 0;
        if (fromNext)
        {
            element.EndDirection = DirectionAfter(slot);
            element.StartDirection = element.EndDirection - element.Turn;
        }
        else
        {
            element.StartDirection = DirectionBefore(slot);
            element.EndDirection = element.StartDirection + element.Turn;
        }
        Elements.Insert(slot, element);
        element.Object = CivilNative.New(ClassName(element.Kind), element);
        return element.Id;
    }

    /// <summary>Puts a free element between two others; it turns from the one's end direction to the other's start.</summary>
    public ulong InsertFree(int slot, HElementState element)
    {
        if (slot < 0)
            return 0;
        Elements.Insert(slot, element);
        element.Object = CivilNative.New(ClassName(element.Kind), element);
        return element.Id;
    }

    public bool Delete(ulong id)
    {
        int i = IndexOf(id);
        if (i < 0)
            return false;
        HElementState e = Elements[i];
        Elements.RemoveAt(i);
        TdObjects.Release(e.Object);
        return true;
    }

    static string ClassName(HElementKind kind)
    {
        switch (kind)
        {
            case HElementKind.Line: return "CivilDbHAlignmentLine";
            case HElementKind.Arc: return "CivilDbHAlignmentArc";
            case HElementKind.Spiral: return "CivilDbHAlignmentSpiral";
            case HElementKind.SCS: return "CivilDbHAlignmentSCS";
            default: return "CivilDbHAlignmentSTS";
        }
    }

    // ---- element makers ----

    public HElementState Line(double length)
    {
        HElementState e = New(HElementKind.Line);
        e.Length = length;
        return e;
    }

    public HElementState Arc(double radius, double length, bool clockwise)
    {
        HElementState e = New(HElementKind.Arc);
        e.Radius = radius;
        e.Length = length;
        e.Clockwise = clockwise;
        e.LargeArc = length * CivilNative.Curvature(radius) > Math.PI;
        return e;
    }

    public HElementState Spiral(double radiusIn, double radiusOut, double length, bool clockwise, AcDbCivilDbHAlignment.ESpiralDefinitionType definition)
    {
        HElementState e = New(HElementKind.Spiral);
        e.RadiusIn = radiusIn;
        e.RadiusOut = radiusOut;
        e.Length = length;
        e.Clockwise = clockwise;
        e.CurveType = radiusIn > 0 && (radiusOut == 0 || radiusOut > radiusIn) ? AcDbCivilHAlignmentSpiral.ESpiralCurveType.kOutCurve : AcDbCivilHAlignmentSpiral.ESpiralCurveType.kInCurve;
        e.DefinitionType = (AcDbCivilHAlignmentSpiral.ESpiralDefinitionType)definition;
        return e;
    }

    /// <summary>The arc length of a From/To arc: the given length, radius x angle, or 0 when only the radius is given.</summary>
    public static double ArcLength(double radius, double paramValue, AcDbCivilDbHAlignment.EArcParameterType type)
    {
        switch (type)
        {
            case AcDbCivilDbHAlignment.EArcParameterType.kLength: return paramValue;
            case AcDbCivilDbHAlignment.EArcParameterType.kDeltaAngle: return radius * paramValue;
            default: return 0.0;
        }
    }

    /// <summary>The end radius of the element before a slot (0 for a line or none).</summary>
    public double RadiusBefore(int slot)
    {
        return slot > 0 && slot <= Elements.Count ? Elements[slot - 1].EndRadius : 0.0;
    }

    public double RadiusAfter(int slot)
    {
        return slot >= 0 && slot < Elements.Count ? Elements[slot].StartRadius : 0.0;
    }
}

internal unsafe partial struct CivilAlignmentCurveImp
{
    internal static void* rsl(OdRxObject* p, bool check)
    {
        object s = TdObjects.GetState((IntPtr)p);
        return s is HAlignmentState || s is VAlignmentState || s is Alignment3dState ? p : null;
    }

    internal static char* ssk(AcDbCivilDbCurve* p)
    {
        return NativeObjects.String(CurveName(p, true));
    }

    internal static char* ssi(AcDbCivilDbCurve* p)
    {
        return NativeObjects.String(CurveName(p, false));
    }

    static string CurveName(AcDbCivilDbCurve* p, bool name)
    {
        object s = TdObjects.GetState((IntPtr)p);
        if (s is HAlignmentState h)
            return name ? h.Name : h.Description;
        if (s is VAlignmentState v)
            return name ? v.Name : v.Description;
        if (s is Alignment3dState a)
            return name ? a.Name : a.Description;
        return "";
    }
}

internal unsafe partial struct CivilAlignmentHorizontalImp
{
    internal static void* rsl(OdRxObject* p, bool check)
    {
        return TdObjects.GetState((IntPtr)p) is HAlignmentState ? p : null;
    }

    static HAlignmentState S(AcDbCivilDbHAlignment* p)
    {
        return CivilNative.State<HAlignmentState>(p);
    }

    internal static uint svr(AcDbCivilDbHAlignment* p) { return S(p).Style; }

    internal static bool svq(AcDbCivilDbHAlignment* p, uint style)
    {
        S(p).Style = style;
        return true;
    }

    internal static bool sve(AcDbCivilDbHAlignment* p, AcCivilStationEquations* equations)
    {
        StationEquationsState e = CivilNative.State<StationEquationsState>(equations);
        if (e == null)
            return false;
        S(p).Equations = e.Copy();
        return true;
    }

    internal static double svd(AcDbCivilDbHAlignment* p) { return S(p).Length; }

    internal static ulong suz(AcDbCivilDbHAlignment* p)
    {
        HAlignmentState s = S(p);
        return s.Elements.Count == 0 ? 0 : s.Elements[0].Id;
    }

    internal static ulong suy(AcDbCivilDbHAlignment* p)
    {
        HAlignmentState s = S(p);
        return s.Elements.Count == 0 ? 0 : s.Elements[s.Elements.Count - 1].Id;
    }

    /// <summary>The curve at a PI: the first element that is not a line between the PI's two lines.</summary>
    internal static ulong suv(AcDbCivilDbHAlignment* p, AcDbCivilHAlignmentPI* pi)
    {
        HAlignmentState s = S(p);
        HPIState state = CivilNative.State<HPIState>(pi);
        if (state == null || state.Owner != s)
            return 0;
        int line = -1;
        for (int i = 0; i < s.Elements.Count; i++)
        {
            if (s.Elements[i].Kind == HElementKind.Line)
            {
                line++;
                if (line == state.Index + 1)
                    return 0;
            }
            else if (line == state.Index)
                return s.Elements[i].Id;
        }
        return 0;
    }

    static ulong Line(HAlignmentState s, int from, int step)
    {
        for (int i = from; i >= 0 && i < s.Elements.Count; i += step)
            if (s.Elements[i].Kind == HElementKind.Line)
                return s.Elements[i].Id;
        return 0;
    }

    internal static ulong sut(AcDbCivilDbHAlignment* p) { return Line(S(p), 0, 1); }

    internal static ulong sus(AcDbCivilDbHAlignment* p, ulong element)
    {
        HAlignmentState s = S(p);
        int i = s.IndexOf(element);
        return i < 0 ? 0 : Line(s, i + 1, 1);
    }

    internal static ulong sur(AcDbCivilDbHAlignment* p, ulong element)
    {
        HAlignmentState s = S(p);
        int i = s.IndexOf(element);
        return i < 0 ? 0 : Line(s, i - 1, -1);
    }

    /// <summary>The element drawn with a gs marker: the stand-in draws each element with its id as marker.</summary>
    internal static ulong sup(AcDbCivilDbHAlignment* p, long gsMarker)
    {
        HElementState e = S(p).Find((ulong)gsMarker);
        return e == null ? 0 : e.Id;
    }

    internal static uint suo(AcDbCivilDbHAlignment* p) { return (uint)S(p).Verticals.Count; }

    internal static uint sum(AcDbCivilDbHAlignment* p) { return (uint)S(p).Alignments3d.Count; }

    internal static uint suk(AcDbCivilDbHAlignment* p) { return (uint)S(p).Views.Count; }

    internal static ulong sui(AcDbCivilDbHAlignment* p) { return (ulong)S(p).Elements.Count; }

    internal static bool suh(AcDbCivilDbHAlignment* p, ulong id) { return S(p).Delete(id); }

    internal static ulong sug(AcDbCivilDbHAlignment* p, ulong previousId, double length)
    {
        HAlignmentState s = S(p);
        return s.Insert(s.SlotAfter(previousId), s.Line(length));
    }

    internal static ulong suf(AcDbCivilDbHAlignment* p, ulong nextId, double length)
    {
        HAlignmentState s = S(p);
        return s.Insert(s.SlotBefore(nextId), s.Line(length), true);
    }

    internal static ulong sue(AcDbCivilDbHAlignment* p, ulong previousId, double length) { return sug(p, previousId, length); }

    /// <summary>A line between two elements: it keeps their common direction, so it has no length unless they are parallel apart.</summary>
    internal static ulong sud(AcDbCivilDbHAlignment* p, ulong previousId, ulong nextId)
    {
        HAlignmentState s = S(p);
        int slot = s.SlotBetween(previousId, nextId);
        if (slot < 0)
            return 0;
        HElementState e = s.Line(0.0);
        e.StartDirection = e.EndDirection = s.DirectionBefore(slot);
        return s.InsertFree(slot, e);
    }

    /// <summary>
    /// The arc between two elements; its angle is the turn from the one's end direction to the
    /// other's start. Auto: a fillet that takes half of the shorter neighbour as its tangent length.
    /// </summary>
    internal static ulong sub(AcDbCivilDbHAlignment* p, ulong previousId, ulong nextId)
    {
        HAlignmentState s = S(p);
        int slot = s.SlotBetween(previousId, nextId);
        if (slot < 0)
            return 0;
        double delta = s.TurnAt(slot);
        double radius = s.FilletRadius(slot, delta);
        return FreeArc(s, slot, radius, radius * delta, delta > Math.PI, AcDbCivilDbHAlignment.EArcType.kSimple);
    }

    /// <summary>A free arc from the one direction to the other; the long way round turns the other way.</summary>
    static ulong FreeArc(HAlignmentState s, int slot, double radius, double length, bool largeArc, AcDbCivilDbHAlignment.EArcType type)
    {
        double start = s.DirectionBefore(slot), end = s.DirectionAfter(slot);
        HElementState e = s.Arc(radius, length, (end < start) != largeArc);
        e.LargeArc = largeArc;
        e.Compound = type == AcDbCivilDbHAlignment.EArcType.kCompound;
        e.StartDirection = start;
        e.EndDirection = end;
        return s.InsertFree(slot, e);
    }

    internal static ulong stz(AcDbCivilDbHAlignment* p, ulong nextId, double radius, double paramValue, AcDbCivilDbHAlignment.EArcParameterType paramType, bool clockwise)
    {
        HAlignmentState s = S(p);
        return s.Insert(s.SlotBefore(nextId), s.Arc(radius, HAlignmentState.ArcLength(radius, paramValue, paramType), clockwise), true);
    }

    internal static ulong sty(AcDbCivilDbHAlignment* p, ulong previousId, double radius, double paramValue, AcDbCivilDbHAlignment.EArcParameterType paramType, bool clockwise)
    {
        HAlignmentState s = S(p);
        return s.Insert(s.SlotAfter(previousId), s.Arc(radius, HAlignmentState.ArcLength(radius, paramValue, paramType), clockwise));
    }

    /// <summary>
    /// The arc between two elements. Its angle is the turn between their directions, or the rest of
    /// the full turn when greaterThan180; the value gives the radius, the length, or the angle (with the fillet radius of sub).
    /// </summary>
    internal static ulong stx(AcDbCivilDbHAlignment* p, ulong previousId, ulong nextId, double paramValue, AcDbCivilDbHAlignment.EArcParameterType paramType, bool greaterThan180, AcDbCivilDbHAlignment.EArcType type)
    {
        HAlignmentState s = S(p);
        int slot = s.SlotBetween(previousId, nextId);
        if (slot < 0)
            return 0;
        double delta = s.TurnAt(slot);
        if (greaterThan180)
            delta = 2.0 * Math.PI - delta;
        double radius, length;
        switch (paramType)
        {
            case AcDbCivilDbHAlignment.EArcParameterType.kLength:
                length = paramValue;
                radius = delta > 0 ? length / delta : 0.0;
                break;
            case AcDbCivilDbHAlignment.EArcParameterType.kDeltaAngle:
                delta = paramValue;
                radius = s.FilletRadius(slot, delta);
                length = radius * delta;
                break;
            default:
                radius = paramValue;
                length = radius * delta;
                break;
        }
        return FreeArc(s, slot, radius, length, greaterThan180, type);
    }

    /// <summary>Spiral-curve-spiral, auto: the fillet arc of sub as the curve, with no spirals.</summary>
    internal static ulong stw(AcDbCivilDbHAlignment* p, ulong previousId, ulong nextId)
    {
        HAlignmentState s = S(p);
        int slot = s.SlotBetween(previousId, nextId);
        if (slot < 0)
            return 0;
        double delta = s.TurnAt(slot);
        double radius = s.FilletRadius(slot, delta);
        return Group(s, slot, HElementKind.SCS, radius, radius * delta, 1.0);
    }

    /// <summary>Spiral-curve-spiral between two elements: two spirals of the given values, the arc takes the rest of the turn.</summary>
    internal static ulong stv(AcDbCivilDbHAlignment* p, ulong previousId, ulong nextId, double param1, double param2, AcDbCivilDbHAlignment.ESpiralParameterType paramType, double radius, AcDbCivilDbHAlignment.ESpiralDefinitionType definitionType)
    {
        HAlignmentState s = S(p);
        int slot = s.SlotBetween(previousId, nextId);
        if (slot < 0)
            return 0;
        double delta = s.TurnAt(slot);
        double l1 = CivilNative.SpiralLength(param1, paramType, radius), l2 = CivilNative.SpiralLength(param2, paramType, radius);
        double arc = Math.Max(0.0, delta - (l1 + l2) * CivilNative.Curvature(radius) / 2.0) * radius;
        return Group(s, slot, HElementKind.SCS, radius, l1 + arc + l2, l2 > 0 ? l1 / l2 : 0.0);
    }

    /// <summary>Spiral-tangent-spiral between two elements: the two spirals of the given lengths.</summary>
    internal static ulong stu(AcDbCivilDbHAlignment* p, ulong previousId, ulong nextId, double param1, double param2, AcDbCivilDbHAlignment.ESpiralParameterType paramType, AcDbCivilDbHAlignment.ESpiralDefinitionType definitionType)
    {
        HAlignmentState s = S(p);
        int slot = s.SlotBetween(previousId, nextId);
        if (slot < 0)
            return 0;
        double l1 = CivilNative.SpiralLength(param1, paramType, s.RadiusBefore(slot)), l2 = CivilNative.SpiralLength(param2, paramType, s.RadiusAfter(slot));
        return Group(s, slot, HElementKind.STS, 0.0, l1 + l2, l2 > 0 ? l1 / l2 : 0.0);
    }

    static ulong Group(HAlignmentState s, int slot, HElementKind kind, double radius, double length, double ratio)
    {
        HElementState e = s.New(kind);
        e.Radius = radius;
        e.Length = length;
        e.SpiralRatio = ratio;
        e.StartDirection = s.DirectionBefore(slot);
        e.EndDirection = s.DirectionAfter(slot);
        e.Clockwise = e.EndDirection < e.StartDirection;
        return s.InsertFree(slot, e);
    }

    /// <summary>
    /// Spiral-spiral between two elements: two spirals meeting at the radius that makes the turn,
    /// the second ratio times as long as the first; both lengths follow from the turn.
    /// </summary>
    internal static ulong stt(AcDbCivilDbHAlignment* p, ulong previousId, ulong nextId, double paramRatio, AcDbCivilDbHAlignment.ESpiralParameterType paramType, AcDbCivilDbHAlignment.ESpiralDefinitionType definitionType)
    {
        HAlignmentState s = S(p);
        int slot = s.SlotBetween(previousId, nextId);
        if (slot < 0)
            return 0;
        double start = s.DirectionBefore(slot), end = s.DirectionAfter(slot), delta = Math.Abs(end - start);
        double radius = s.FilletRadius(slot, delta);
        // Each spiral turns L/(2R): L1 + L2 = 2 R delta, L2 = ratio L1.
        double l1 = 2.0 * radius * delta / (1.0 + paramRatio), l2 = l1 * paramRatio;
        HElementState first = s.Spiral(0.0, radius, l1, end < start, definitionType);
        HElementState second = s.Spiral(radius, 0.0, l2, end < start, definitionType);
        first.StartDirection = start;
        first.EndDirection = start + first.Turn;
        second.StartDirection = first.EndDirection;
        second.EndDirection = end;
        ulong id = s.InsertFree(slot, first);
        s.InsertFree(slot + 1, second);
        return id;
    }

    internal static ulong stq(AcDbCivilDbHAlignment* p, ulong previousId, double radius, double length, bool clockwise, AcDbCivilDbHAlignment.ESpiralDefinitionType definitionType)
    {
        HAlignmentState s = S(p);
        int slot = s.SlotAfter(previousId);
        return s.Insert(slot, s.Spiral(s.RadiusBefore(slot), radius, length, clockwise, definitionType));
    }

    internal static ulong stp(AcDbCivilDbHAlignment* p, ulong nextId, double radius, double length, bool clockwise, AcDbCivilDbHAlignment.ESpiralDefinitionType definitionType)
    {
        HAlignmentState s = S(p);
        int slot = s.SlotBefore(nextId);
        return s.Insert(slot, s.Spiral(radius, s.RadiusAfter(slot), length, clockwise, definitionType), true);
    }

    /// <summary>A spiral between two elements, from the one's end radius to the other's start radius; its length makes the turn between them.</summary>
    internal static ulong sto(AcDbCivilDbHAlignment* p, ulong previousId, ulong nextId, AcDbCivilDbHAlignment.ESpiralDefinitionType definitionType)
    {
        HAlignmentState s = S(p);
        int slot = s.SlotBetween(previousId, nextId);
        if (slot < 0)
            return 0;
        double start = s.DirectionBefore(slot), end = s.DirectionAfter(slot);
        double k = (CivilNative.Curvature(s.RadiusBefore(slot)) + CivilNative.Curvature(s.RadiusAfter(slot))) / 2.0;
        HElementState e = s.Spiral(s.RadiusBefore(slot), s.RadiusAfter(slot), k > 0 ? Math.Abs(end - start) / k : 0.0, end < start, definitionType);
        e.StartDirection = start;
        e.EndDirection = end;
        return s.InsertFree(slot, e);
    }

    /// <summary>Spiral-tangent after an element: a spiral out of its radius, then a line; gives the spiral's id.</summary>
    internal static ulong stn(AcDbCivilDbHAlignment* p, ulong previousId, double param, AcDbCivilDbHAlignment.ESpiralParameterType paramType, double tangentLength, AcDbCivilDbHAlignment.ESpiralDefinitionType definitionType)
    {
        HAlignmentState s = S(p);
        int slot = s.SlotAfter(previousId);
        if (slot < 0)
            return 0;
        double radius = s.RadiusBefore(slot);
        bool clockwise = slot > 0 && s.Elements[slot - 1].Clockwise;
        return Pair(s, slot, s.Spiral(radius, 0.0, CivilNative.SpiralLength(param, paramType, radius), clockwise, definitionType), s.Line(tangentLength), false);
    }

    /// <summary>Tangent-spiral before an element: a line, then a spiral into its radius; gives the spiral's id.</summary>
    internal static ulong stm(AcDbCivilDbHAlignment* p, ulong nextId, double param, AcDbCivilDbHAlignment.ESpiralParameterType paramType, double tangentLength, AcDbCivilDbHAlignment.ESpiralDefinitionType definitionType)
    {
        HAlignmentState s = S(p);
        int slot = s.SlotBefore(nextId);
        if (slot < 0)
            return 0;
        double radius = s.RadiusAfter(slot);
        bool clockwise = slot < s.Elements.Count && s.Elements[slot].Clockwise;
        return Pair(s, slot, s.Spiral(0.0, radius, CivilNative.SpiralLength(param, paramType, radius), clockwise, definitionType), s.Line(tangentLength), true);
    }

    /// <summary>Spiral-curve after an element: a spiral into the radius, then the arc; gives the spiral's id.</summary>
    internal static ulong stl(AcDbCivilDbHAlignment* p, ulong previousId, double param, AcDbCivilDbHAlignment.ESpiralParameterType paramType, double radius, double arcLength, bool clockwise, AcDbCivilDbHAlignment.ESpiralDefinitionType definitionType)
    {
        HAlignmentState s = S(p);
        int slot = s.SlotAfter(previousId);
        return slot < 0 ? 0 : Pair(s, slot, s.Spiral(0.0, radius, CivilNative.SpiralLength(param, paramType, radius), clockwise, definitionType), s.Arc(radius, arcLength, clockwise), false);
    }

    /// <summary>Curve-spiral before an element: the arc, then a spiral out of the radius; gives the spiral's id.</summary>
    internal static ulong stk(AcDbCivilDbHAlignment* p, ulong nextId, double param, AcDbCivilDbHAlignment.ESpiralParameterType paramType, double radius, double arcLength, bool clockwise, AcDbCivilDbHAlignment.ESpiralDefinitionType definitionType)
    {
        HAlignmentState s = S(p);
        int slot = s.SlotBefore(nextId);
        return slot < 0 ? 0 : Pair(s, slot, s.Spiral(radius, 0.0, CivilNative.SpiralLength(param, paramType, radius), clockwise, definitionType), s.Arc(radius, arcLength, clockwise), true);
    }

    /// <summary>Puts a spiral in the slot and the other element after it (before: ahead of it, both from the next); gives the spiral's id.</summary>
    static ulong Pair(HAlignmentState s, int slot, HElementState spiral, HElementState other, bool before)
    {
        ulong id = s.Insert(slot, spiral, before);
        s.Insert(before ? slot : slot + 1, other, before);
        return id;
    }

    /// <summary>Brings the element directions in step along the list; the vertical alignments take their lengths from their own PVIs.</summary>
    internal static bool sth(AcDbCivilDbHAlignment* p, bool alsoDependencies)
    {
        HAlignmentState s = S(p);
        foreach (HElementState e in s.Elements)
            e.Reshape();
        return true;
    }
}

internal unsafe partial struct CivilAlignmentHorizontalCurveImp
{
    internal static void* rsl(OdRxObject* p, bool check)
    {
        return TdObjects.GetState((IntPtr)p) is HElementState ? p : null;
    }

    internal static double swn(AcDbCivilHAlignmentCurve* p) { return CivilNative.State<HElementState>(p).StartStation; }

    internal static double swm(AcDbCivilHAlignmentCurve* p) { return CivilNative.State<HElementState>(p).EndStation; }

    internal static double swl(AcDbCivilHAlignmentCurve* p) { return CivilNative.State<HElementState>(p).Length; }
}

internal unsafe partial struct CivilAlignmentHorizontalPIImp
{
    internal static void* rsl(OdRxObject* p, bool check)
    {
        return TdObjects.GetState((IntPtr)p) is HPIState ? p : null;
    }
}

internal unsafe partial struct CivilAlignmentHorizontalLineImp
{
    HElementState S() { fixed (CivilAlignmentHorizontalLineImp* p = &this) return CivilNative.State<HElementState>(p); }

    internal double distAlongCurve() { return S().Length; }

    internal bool setDistAlongCurve(double value)
    {
        S().Length = value;
        return true;
    }
}

internal unsafe partial struct CivilAlignmentHorizontalArcImp
{
    HElementState S() { fixed (CivilAlignmentHorizontalArcImp* p = &this) return CivilNative.State<HElementState>(p); }

    internal double radius() { return S().Radius; }

    internal bool setRadius(double value) { HElementState s = S(); return value > 0 && s.Set(() => s.Radius = value); }

    internal bool isClockwiseDirection() { return S().Clockwise; }

    internal bool setDirection(bool clockwise) { HElementState s = S(); return s.Set(() => s.Clockwise = clockwise); }

    internal bool isLargeArc() { return S().LargeArc; }

    internal bool setLargeArc(bool value)
    {
        S().LargeArc = value;
        return true;
    }

    internal bool isCompound() { return S().Compound; }

    internal bool setIsCompound(bool value)
    {
        S().Compound = value;
        return true;
    }

    internal double distAlongCurve() { return S().Length; }

    internal bool setDistAlongCurve(double value)
    {
        HElementState s = S();
        s.LargeArc = value * CivilNative.Curvature(s.Radius) > Math.PI;
        return s.Set(() => s.Length = value);
    }
}

internal unsafe partial struct CivilAlignmentHorizontalSpiralImp
{
    HElementState S() { fixed (CivilAlignmentHorizontalSpiralImp* p = &this) return CivilNative.State<HElementState>(p); }

    internal double radiusIn() { return S().RadiusIn; }
    internal bool setRadiusIn(double value) { HElementState s = S(); return value >= 0 && s.Set(() => s.RadiusIn = value); }
    internal double radiusOut() { return S().RadiusOut; }
    internal bool setRadiusOut(double value) { HElementState s = S(); return value >= 0 && s.Set(() => s.RadiusOut = value); }
    internal bool isCompound() { return S().Compound; }
    internal bool setIsCompound(bool value) { HElementState s = S(); return s.Set(() => s.Compound = value); }
    internal AcDbCivilHAlignmentSpiral.ESpiralCurveType spiralCurveType() { return S().CurveType; }
    internal bool setSpiralCurveType(AcDbCivilHAlignmentSpiral.ESpiralCurveType value) { HElementState s = S(); return s.Set(() => s.CurveType = value); }
    internal bool isClockwise() { return S().Clockwise; }
    internal bool setIsClockwise(bool value) { HElementState s = S(); return s.Set(() => s.Clockwise = value); }
    internal AcDbCivilHAlignmentSpiral.ESpiralDefinitionType spiralDefinitionType() { return S().DefinitionType; }
    internal bool setSpiralDefinitionType(AcDbCivilHAlignmentSpiral.ESpiralDefinitionType value) { HElementState s = S(); return s.Set(() => s.DefinitionType = value); }

    /// <summary>A = sqrt(L / |1/R1 - 1/R2|); 0 while both radii are infinite.</summary>
    internal double parameterA()
    {
        HElementState s = S();
        double k = Math.Abs(CivilNative.Curvature(s.RadiusIn) - CivilNative.Curvature(s.RadiusOut));
        return k > 0 ? Math.Sqrt(s.Length / k) : 0.0;
    }

    internal bool setParameterA(double value)
    {
        HElementState s = S();
        double k = Math.Abs(CivilNative.Curvature(s.RadiusIn) - CivilNative.Curvature(s.RadiusOut));
        return k > 0 && value >= 0 && s.Set(() => s.Length = value * value * k);
    }

    internal double length() { return S().Length; }
    internal bool setSpiralLength(double value) { HElementState s = S(); return value >= 0 && s.Set(() => s.Length = value); }
    internal double startDirection() { return S().StartDirection; }
    internal bool setStartDirection(double value) { HElementState s = S(); return s.Set(() => s.StartDirection = value); }
    internal double endDirection() { return S().EndDirection; }

    internal bool setEndDirection(double value)
    {
        HElementState s = S();
        s.EndDirection = value;
        s.StartDirection = value - s.Turn;
        return true;
    }
}

internal unsafe partial struct CivilAlignmentHorizontalSCSImp { }

internal unsafe partial struct CivilAlignmentHorizontalSTSImp
{
    HElementState S() { fixed (CivilAlignmentHorizontalSTSImp* p = &this) return CivilNative.State<HElementState>(p); }

    internal double spiralRatio() { return S().SpiralRatio; }

    internal bool setSpiralRatio(double value)
    {
        if (value < 0)
            return false;
        S().SpiralRatio = value;
        return true;
    }
}
