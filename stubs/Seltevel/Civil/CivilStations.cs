// Stands in for the native CAD host: station equations. A collection maps raw stations to stations
// piecewise-linearly: before the first equation the station is the raw station; from an equation on,
// it is the station forward plus (increasing) or minus (decreasing) the distance past its raw station.
// Lengths along the alignment map to raw stations through the reference starting length and the
// reference raw starting station.
using System;
using System.Collections.Generic;
using TdObjects = Teigha.Stub.NativeObjects;

internal sealed class StationEquationState
{
    public double RawStation, StationForward;
    public AcCivilStationEquation.StationEquationType Type;

    public StationEquationState Copy()
    {
        return (StationEquationState)MemberwiseClone();
    }
}

internal sealed class StationEquationsState
{
    public double RefStartingLength, RefRawStartingStation;
    public readonly List<StationEquationState> Equations = new List<StationEquationState>();

    public StationEquationsState Copy()
    {
        var copy = new StationEquationsState { RefStartingLength = RefStartingLength, RefRawStartingStation = RefRawStartingStation };
        foreach (StationEquationState e in Equations)
            copy.Equations.Add(e.Copy());
        return copy;
    }

    /// <summary>The equations in raw station order.</summary>
    List<StationEquationState> Sorted()
    {
        var sorted = new List<StationEquationState>(Equations);
        sorted.Sort((a, b) => a.RawStation.CompareTo(b.RawStation));
        return sorted;
    }

    /// <summary>The station at a raw station by the piece that starts at equation index (-1: before all).</summary>
    static double Piece(List<StationEquationState> sorted, int index, double rawStation)
    {
        if (index < 0)
            return rawStation;
        StationEquationState e = sorted[index];
        double past = rawStation - e.RawStation;
        return e.Type == AcCivilStationEquation.StationEquationType.kDecreasing ? e.StationForward - past : e.StationForward + past;
    }

    public double StationAt(double rawStation)
    {
        List<StationEquationState> sorted = Sorted();
        int index = -1;
        while (index + 1 < sorted.Count && sorted[index + 1].RawStation <= rawStation)
            index++;
        return Piece(sorted, index, rawStation);
    }

    /// <summary>The station just before an equation, by the piece before it; 0 for an index out of range.</summary>
    public double StationBack(ulong index)
    {
        List<StationEquationState> sorted = Sorted();
        if (index >= (ulong)sorted.Count)
            return 0.0;
        int i = (int)index;
        return Piece(sorted, i - 1, sorted[i].RawStation);
    }

    public double RawStationAtLength(double length)
    {
        return RefRawStartingStation + (length - RefStartingLength);
    }

    public double LengthAtRawStation(double rawStation)
    {
        return RefStartingLength + (rawStation - RefRawStartingStation);
    }
}

internal unsafe partial struct StationEquationImp
{
    /// <summary>A new station equation: increasing, at raw station 0, station forward 0.</summary>
    internal static void* New()
    {
        return TdObjects.Create("AcCivilStationEquation", 16, new StationEquationState()).ToPointer();
    }

    static StationEquationState S(AcCivilStationEquation* p) { return TdObjects.GetState((IntPtr)p) as StationEquationState; }

    /// <summary>True when the pointer is no station equation (null or freed).</summary>
    internal static bool tdr(AcCivilStationEquation* p) { return S(p) == null; }

    internal static AcCivilStationEquation.StationEquationType tdq(AcCivilStationEquation* p) { return S(p).Type; }

    internal static bool tdp(AcCivilStationEquation* p, AcCivilStationEquation.StationEquationType value)
    {
        if (value != AcCivilStationEquation.StationEquationType.kIncreasing && value != AcCivilStationEquation.StationEquationType.kDecreasing)
            return false;
        S(p).Type = value;
        return true;
    }

    internal static double tdo(AcCivilStationEquation* p) { return S(p).RawStation; }

    internal static bool tdn(AcCivilStationEquation* p, double value)
    {
        S(p).RawStation = value;
        return true;
    }

    internal static double tdm(AcCivilStationEquation* p) { return S(p).StationForward; }

    internal static bool tdl(AcCivilStationEquation* p, double value)
    {
        S(p).StationForward = value;
        return true;
    }
}

internal unsafe partial struct StationEquationCollectionImp
{
    /// <summary>A new, empty collection of station equations.</summary>
    internal static void* New()
    {
        return TdObjects.Create("AcCivilStationEquations", 16, new StationEquationsState()).ToPointer();
    }

    static StationEquationsState S(AcCivilStationEquations* p) { return TdObjects.GetState((IntPtr)p) as StationEquationsState; }

    internal static double tdk(AcCivilStationEquations* p) { return S(p).RefStartingLength; }

    internal static bool tdj(AcCivilStationEquations* p, double value)
    {
        S(p).RefStartingLength = value;
        return true;
    }

    internal static double tdi(AcCivilStationEquations* p) { return S(p).RefRawStartingStation; }

    internal static bool tdh(AcCivilStationEquations* p, double value)
    {
        S(p).RefRawStartingStation = value;
        return true;
    }

    internal static double tdg(AcCivilStationEquations* p)
    {
        StationEquationsState s = S(p);
        return s.StationAt(s.RefRawStartingStation);
    }

    internal static ulong tdf(AcCivilStationEquations* p) { return (ulong)S(p).Equations.Count; }

    internal static double tdd(AcCivilStationEquations* p, ulong index) { return S(p).StationBack(index); }

    internal static double tdc(AcCivilStationEquations* p, double rawStation) { return S(p).StationAt(rawStation); }

    internal static double tda(AcCivilStationEquations* p, double length) { return S(p).RawStationAtLength(length); }

    internal static double tcz(AcCivilStationEquations* p, double rawStation) { return S(p).LengthAtRawStation(rawStation); }

    /// <summary>Adds a copy of the equation at the end; false for a pointer that is no equation.</summary>
    internal static bool tcy(AcCivilStationEquations* p, AcCivilStationEquation* equation)
    {
        StationEquationState e = TdObjects.GetState((IntPtr)equation) as StationEquationState;
        if (e == null)
            return false;
        S(p).Equations.Add(e.Copy());
        return true;
    }

    internal static bool tcw(AcCivilStationEquations* p)
    {
        S(p).Equations.Clear();
        return true;
    }

    /// <summary>Puts the equations in raw station order; false if two share a raw station.</summary>
    internal static bool tcv(AcCivilStationEquations* p)
    {
        List<StationEquationState> list = S(p).Equations;
        list.Sort((a, b) => a.RawStation.CompareTo(b.RawStation));
        for (int i = 1; i < list.Count; i++)
            if (list[i].RawStation == list[i - 1].RawStation)
                return false;
        return true;
    }
}
