// Stands in for the native CAD host: the BIM objects of Seltevel. A BIM object's native block holds
// an 8-byte handle of an element that the host keeps (kind, name, description and the fields of its
// kind); copies of a block share the element, SetNull sets the handle to 0.
using System;
using System.Collections.Generic;

internal struct BimObjectImp { private long m_handle; }
internal struct BimSpatialLocationImp { private long m_handle; }
internal struct BimBuildingImp { private long m_handle; }
internal struct BimStoryImp { private long m_handle; }
internal struct BimRoomImp { private long m_handle; }
internal struct BimMaterialImp { private long m_handle; }
internal struct BimPlyImp { private long m_handle; }
internal struct BimCompositionImp { private long m_handle; }
internal struct BimAssetsImp { private long m_handle; }
internal struct BimInformationalAssetsImp { private long m_handle; }
internal struct BimPhysicalAssetsImp { private long m_handle; }
internal struct BimProfileImp { }
internal struct ProfileCyvivik { }
internal struct BimClassificationImp { }
internal struct BimDialogsImp { }
internal struct BimLinearGeometryImp { }
internal struct BimPoliciesImp { }

internal enum EMaterialFunction
{
}

/// <summary>A BIM element of the host: what the handles in the native blocks refer to.</summary>
internal sealed class BimElement
{
    public Seltevel.Bim.BimTypeObject Kind;
    public string Name = "";
    public string Description = "";
    public string RoomName = "";
    public long Material;
    public EMaterialFunction Function;
    public double Thickness;
    /// <summary>The kinds of assets the material has (0 BIM, 1 informational, 2 physical), made on request.</summary>
    public readonly HashSet<int> Assets = new HashSet<int>();
}

/// <summary>A profile: its design (the curve loops), and the profiles saved per database.</summary>
internal sealed class BimProfileState
{
    public List<List<Teigha.Geometry.Curve3d>> Curves = new List<List<Teigha.Geometry.Curve3d>>();
    internal static readonly Dictionary<IntPtr, List<BimProfileState>> Saved = new Dictionary<IntPtr, List<BimProfileState>>();
}

internal static unsafe partial class Module1
{
    private static readonly Dictionary<long, BimElement> s_bimElements = new Dictionary<long, BimElement>();
    private static long s_lastBimHandle;

    /// <summary>The element behind a block, or null for a null handle.</summary>
    internal static BimElement BimElementOf(void* p)
    {
        lock (s_bimElements)
            return p != null && s_bimElements.TryGetValue(*(long*)p, out BimElement e) ? e : null;
    }

    /// <summary>A new 8-byte block holding the handle.</summary>
    private static IntPtr NewBimBlock(long handle)
    {
        IntPtr p = NativeObjects.New("BimObject", 8);
        *(long*)p = handle;
        return p;
    }

    /// <summary>A new element of the kind, in a new block.</summary>
    private static IntPtr NewBimElement(Seltevel.Bim.BimTypeObject kind)
    {
        long handle;
        lock (s_bimElements)
        {
            handle = ++s_lastBimHandle;
            s_bimElements[handle] = new BimElement { Kind = kind };
        }
        return NewBimBlock(handle);
    }

    private static IntPtr CopyBimBlock(void* p) => NewBimBlock(p == null ? 0 : *(long*)p);

    internal static IntPtr BimBuildingCyvivik_Constructor() => NewBimElement(Seltevel.Bim.BimTypeObject.BimBuilding);
    internal static IntPtr BimStoryCyvivik_Constructor() => NewBimElement(Seltevel.Bim.BimTypeObject.BimStory);
    internal static IntPtr BimRoomCyvivik_Constructor() => NewBimElement(Seltevel.Bim.BimTypeObject.BimRoomObject);
    internal static IntPtr BimSpatialLocationCyvivik_Constructor() => NewBimElement(Seltevel.Bim.BimTypeObject.BimSpatialLocation);
    internal static IntPtr BimMaterialCyvivik_Constructor() => NewBimElement(Seltevel.Bim.BimTypeObject.BimMaterial);
    internal static IntPtr BimCompositionCyvivik_Constructor() => NewBimElement(Seltevel.Bim.BimTypeObject.BimComposition);
    internal static IntPtr BimPlyCyvivik_Constructor() => NewBimElement(Seltevel.Bim.BimTypeObject.BimPly);

    internal static IntPtr BimPlyCyvivik_Constructor(BimMaterialImp* material, EMaterialFunction function, double thickness)
    {
        IntPtr p = BimPlyCyvivik_Constructor();
        BimElement ply = BimElementOf((void*)p);
        ply.Material = *(long*)material;
        ply.Function = function;
        ply.Thickness = thickness;
        return p;
    }

    /// <summary>Makes this location the location part of the building or story with the handle: it refers to that element.</summary>
    internal static void BimSpatialLocationCyvivik_Constructor_BimBuilding(BimSpatialLocationImp* p, long building) => *(long*)p = building;
    internal static void BimSpatialLocationCyvivik_Constructor_BimStory(BimSpatialLocationImp* p, long story) => *(long*)p = story;

    internal static IntPtr CyvivikManagedNew_BimBuildingCyvivik(BimBuildingImp* p) => CopyBimBlock(p);
    internal static IntPtr CyvivikManagedNew_BimStoryCyvivik(BimStoryImp* p) => CopyBimBlock(p);
    internal static IntPtr CyvivikManagedNew_BimRoomCyvivik(BimRoomImp* p) => CopyBimBlock(p);
    internal static IntPtr CyvivikManagedNew_BimSpatialLocationCyvivik(BimSpatialLocationImp* p) => CopyBimBlock(p);
    internal static IntPtr CyvivikManagedNew_BimMaterialCyvivik(BimMaterialImp* p) => CopyBimBlock(p);
    internal static IntPtr CyvivikManagedNew_BimCompositionCyvivik(BimCompositionImp* p) => CopyBimBlock(p);
    internal static IntPtr CyvivikManagedNew_BimPlyCyvivik(BimPlyImp* p) => CopyBimBlock(p);

    internal static void BimObjectCyvivik_SetNull(void* p) => *(long*)p = 0;
    internal static void BimCompositionCyvivik_SetNull(BimCompositionImp* p) => *(long*)p = 0;
    internal static void BimMaterialCyvivik_SetNull(BimMaterialImp* p) => *(long*)p = 0;
    internal static void BimPlyCyvivik_SetNull(BimPlyImp* p) => *(long*)p = 0;

    internal static bool BimObjectCyvivik_IsNull(BimObjectImp* p) => BimElementOf(p) == null;

    /// <summary>True when both blocks refer to the same element (two null handles are equal too).</summary>
    internal static bool BimObjectCyvivik_IsEqual(BimObjectImp* a, BimObjectImp* b) => *(long*)a == *(long*)b;

    /// <summary>The object itself when its element is of the kind (or, for a spatial location, a building or story), else null.</summary>
    private static T* BimAs<T>(BimObjectImp* p, params Seltevel.Bim.BimTypeObject[] kinds) where T : unmanaged
    {
        BimElement e = BimElementOf(p);
        return e != null && Array.IndexOf(kinds, e.Kind) >= 0 ? (T*)p : null;
    }

    internal static BimBuildingImp* BimObjectCyvivik_as_BimBuilding(BimObjectImp* p) => BimAs<BimBuildingImp>(p, Seltevel.Bim.BimTypeObject.BimBuilding);
    internal static BimStoryImp* BimObjectCyvivik_as_BimStory(BimObjectImp* p) => BimAs<BimStoryImp>(p, Seltevel.Bim.BimTypeObject.BimStory);
    internal static BimMaterialImp* BimObjectCyvivik_as_BimMaterial(BimObjectImp* p) => BimAs<BimMaterialImp>(p, Seltevel.Bim.BimTypeObject.BimMaterial);
    internal static BimPlyImp* BimObjectCyvivik_as_BimPly(BimObjectImp* p) => BimAs<BimPlyImp>(p, Seltevel.Bim.BimTypeObject.BimPly);
    internal static BimCompositionImp* BimCompositionCyvivik_as_BimComposition(BimObjectImp* p) => BimAs<BimCompositionImp>(p, Seltevel.Bim.BimTypeObject.BimComposition);
    internal static BimSpatialLocationImp* BimObjectCyvivik_as_BimSpatialLocation(BimObjectImp* p) => BimAs<BimSpatialLocationImp>(p,
        Seltevel.Bim.BimTypeObject.BimSpatialLocation, Seltevel.Bim.BimTypeObject.BimBuilding, Seltevel.Bim.BimTypeObject.BimStory);

    /// <summary>The name of the element's kind; empty for a null object.</summary>
    internal static string BimObjectCyvivik_GetTypeName(BimObjectImp* p)
    {
        BimElement e = BimElementOf(p);
        return e == null ? "" : e.Kind.ToString();
    }

    internal static string BimObjectCyvivik_GetName(BimObjectImp* p) => BimElementOf(p)?.Name ?? "";
    internal static string BimObjectCyvivik_GetDescription(BimObjectImp* p) => BimElementOf(p)?.Description ?? "";
    internal static string BimRoomCyvivik_GetRoomName(BimRoomImp* p) => BimElementOf(p)?.RoomName ?? "";

    /// <summary>The setters change the element; on a null object they do nothing.</summary>
    internal static void BimObjectCyvivik_SetName(BimObjectImp* p, string value)
    {
        BimElement e = BimElementOf(p);
        if (e != null)
            e.Name = value ?? "";
    }

    internal static void BimObjectCyvivik_SetDescription(BimObjectImp* p, string value)
    {
        BimElement e = BimElementOf(p);
        if (e != null)
            e.Description = value ?? "";
    }

    internal static void BimRoomCyvivik_SetRoomName(BimRoomImp* p, string value)
    {
        BimElement e = BimElementOf(p);
        if (e != null)
            e.RoomName = value ?? "";
    }

    /// <summary>Frees a BIM block; the element stays for the other blocks that refer to it.</summary>
    internal static void delete(BimObjectImp* p, ulong size) => NativeObjects.Free(p);

    /// <summary>
    /// A new 24-byte assets block on the material's assets of the kind (0 BIM, 1 informational,
    /// 2 physical); the assets are made when missing and createIfMissing is set, else null.
    /// </summary>
    private static IntPtr BimMaterialAssets(BimMaterialImp* material, int kind, bool createIfMissing)
    {
        BimElement e = BimElementOf(material);
        if (e == null)
            return IntPtr.Zero;
        if (!e.Assets.Contains(kind))
        {
            if (!createIfMissing)
                return IntPtr.Zero;
            e.Assets.Add(kind);
        }
        IntPtr p = NativeObjects.New(e, 24);
        *(long*)p = *(long*)material;
        return p;
    }

    internal static IntPtr BimMaterialCyvivik_GetBimAssets(BimMaterialImp* material, bool createIfMissing) => BimMaterialAssets(material, 0, createIfMissing);
    internal static IntPtr BimMaterialCyvivik_GetInformationalAssets(BimMaterialImp* material, bool createIfMissing) => BimMaterialAssets(material, 1, createIfMissing);
    internal static IntPtr BimMaterialCyvivik_GetPhysicalAssets(BimMaterialImp* material, bool createIfMissing) => BimMaterialAssets(material, 2, createIfMissing);

    /// <summary>The assets stay with the material; delete frees the block.</summary>
    internal static void BIMAssets_Destructor(BimMaterialImp* p)
    {
    }

    internal static void delete(BimAssetsImp* p, ulong size) => NativeObjects.Free(p);
    internal static void delete(BimInformationalAssetsImp* p, ulong size) => NativeObjects.Free(p);
    internal static void delete(BimPhysicalAssetsImp* p, ulong size) => NativeObjects.Free(p);

    /// <summary>A new profile whose design is the given curve loops (none: no design).</summary>
    internal static IntPtr BimProfileCyvivik_Constructor(List<List<Teigha.Geometry.Curve3d>> curves)
    {
        var state = new BimProfileState();
        if (curves != null)
            foreach (List<Teigha.Geometry.Curve3d> loop in curves)
                if (loop != null && loop.Count > 0)
                    state.Curves.Add(new List<Teigha.Geometry.Curve3d>(loop));
        return NativeObjects.New(state, 16);
    }

    /// <summary>A profile is valid when it has a design assigned.</summary>
    internal static bool BimProfileCyvivik_IsValid(ProfileCyvivik* p)
    {
        BimProfileState s = NativeObjects.Get<BimProfileState>(p);
        return s != null && s.Curves.Count > 0;
    }

    /// <summary>Copies of the design's curve loops.</summary>
    internal static List<List<Teigha.Geometry.Curve3d>> BimProfileCyvivik_GetProfileCurves(ProfileCyvivik* p, IntPtr database)
    {
        var result = new List<List<Teigha.Geometry.Curve3d>>();
        BimProfileState s = NativeObjects.Get<BimProfileState>(p);
        if (s != null)
            foreach (List<Teigha.Geometry.Curve3d> loop in s.Curves)
                result.Add(new List<Teigha.Geometry.Curve3d>(loop));
        return result;
    }

    /// <summary>Keeps the profile in the database's profiles; a profile without design or no database is refused.</summary>
    internal static BimApi.ResultStatus BimProfileCyvivik_SaveProfile(ProfileCyvivik* p, IntPtr database)
    {
        BimProfileState s = NativeObjects.Get<BimProfileState>(p);
        if (s == null || s.Curves.Count == 0 || database == IntPtr.Zero)
            return BimApi.ResultStatus.kResInvalidInput;
        lock (BimProfileState.Saved)
        {
            if (!BimProfileState.Saved.TryGetValue(database, out List<BimProfileState> list))
                BimProfileState.Saved[database] = list = new List<BimProfileState>();
            if (!list.Contains(s))
                list.Add(s);
        }
        return BimApi.ResultStatus.kResSuccess;
    }

    internal static void delete(BimProfileImp* p, ulong size) => NativeObjects.Free(p);

    /// <summary>BIM is available while the current workspace (WSCURRENT) is BIM or ARCHITECTURE.</summary>
    internal static bool IBimUtilityFunctions_IsBimAvailable()
    {
        string workspace = NativeApplication.GetSystemVariable("WSCURRENT") as string;
        return string.Equals(workspace, "BIM", StringComparison.OrdinalIgnoreCase)
            || string.Equals(workspace, "ARCHITECTURE", StringComparison.OrdinalIgnoreCase);
    }
}
