// Stands in for the native CAD host: the IFC import and export reactors and their contexts. The host
// keeps the attached reactors in order; its import and export jobs (IfcHost) call them.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Ice.IfcApi;
using Seltevel.Ifc;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Entity = Ice.IfcApi.Entity;

/// <summary>A native reactor: the managed reactor bound to it.</summary>
internal sealed class IfcReactorRecord { public object Managed; }

/// <summary>The state of an import or export context.</summary>
internal sealed class IfcContextRecord
{
    public IntPtr Model;
    public IntPtr Database;
    /// <summary>
    /// The factors stay at 1 and the precision at 1e-6 in this stub, because Import never sets them
    /// from the file. In a real host, they would follow the units of the IFC model.
    /// </summary>
    public double Angle = 1, Area = 1, Length = 1, Volume = 1, Precision = 1e-6;
    /// <summary>Import: the drawing entity made for an IFC entity. Export: the product exported for a drawing entity.</summary>
    public readonly Dictionary<IntPtr, ObjectId> Drawing = new Dictionary<IntPtr, ObjectId>();
    public readonly Dictionary<ObjectId, IntPtr> Products = new Dictionary<ObjectId, IntPtr>();
    public IfcModelRecord ModelRecord => NativeObjects.Get<IfcModelRecord>(Model);
}

/// <summary>The import options: the five flags of ImportInfo.</summary>
internal sealed class IfcImportInfoRecord
{
    public bool BimData = true, IfcSpace = true, ParametricComponents, ProjectStructureAsXrefs, BrepGeometryAsMeshes;
}

namespace Seltevel.Ifc
{
    public abstract unsafe partial class IFCImportReactor
    {
        internal static BimIfcImportReactorImp* uguwrapper_BimIfcImportReactorImp_constructor() => (BimIfcImportReactorImp*)NativeObjects.New(new IfcReactorRecord());
        internal static void uguwrapper_BimIfcImportReactorImp_SetManagedReactor(BimIfcImportReactorImp* p, IFCImportReactor reactor) => NativeObjects.Get<IfcReactorRecord>(p).Managed = reactor;
        internal static void uguwrapper_BimIfcImportReactorImp_destructor(BimIfcImportReactorImp* p) { IfcHost.Detach(IfcHost.ImportReactors, p); NativeObjects.Free(p); }
        internal static bool uguwrapper_BimIfcImportReactor_AttachReactor(BimIfcImportReactor* p) => IfcHost.Attach(IfcHost.ImportReactors, p);
        internal static bool uguwrapper_BimIfcImportReactor_DetachReactor(BimIfcImportReactor* p) => IfcHost.Detach(IfcHost.ImportReactors, p);

        /// <summary>Supported: the entity is defined in the schema.</summary>
        internal static bool uguwrapper_BimIfcImportReactor_IsFullySupported(EntityDesc* desc, Ice.EIfcSchemaId schema)
            => IfcCatalogue.TryGetParent(IfcCatalogue.NameOf(desc), schema, out string parent);
    }

    public abstract unsafe partial class IFCExportReactor
    {
        internal static BimIfcExportReactorImp* uguwrapper_BimIfcExportReactorImp_constructor() => (BimIfcExportReactorImp*)NativeObjects.New(new IfcReactorRecord());
        internal static void uguwrapper_BimIfcExportReactorImp_SetManagedReactor(BimIfcExportReactorImp* p, IFCExportReactor reactor) => NativeObjects.Get<IfcReactorRecord>(p).Managed = reactor;
        internal static void uguwrapper_BimIfcExportReactorImp_destructor(BimIfcExportReactorImp* p) { IfcHost.Detach(IfcHost.ExportReactors, p); NativeObjects.Free(p); }
        internal static bool uguwrapper_BimIfcExportReactor_AttachReactor(BimIfcExportReactor* p) => IfcHost.Attach(IfcHost.ExportReactors, p);
        internal static bool uguwrapper_BimIfcExportReactor_DetachReactor(BimIfcExportReactor* p) => IfcHost.Detach(IfcHost.ExportReactors, p);
    }

    public unsafe partial class ImportInfo
    {
        private static IfcImportInfoRecord Info(BimIfcImportInfo* p) => NativeObjects.Get<IfcImportInfoRecord>(p);
        internal static void uguwrapper_BimIfcImportInfo_ByValue_destructor(BimIfcImportInfo* p) { }
        internal static void delete(BimImportInfoImp* p) => NativeObjects.Free(p);
        internal static bool uguwrapper_BimIfcImportInfo_importBimData(BimIfcImportInfo* p) => Info(p).BimData;
        internal static bool uguwrapper_BimIfcImportInfo_importIfcSpace(BimIfcImportInfo* p) => Info(p).IfcSpace;
        internal static bool uguwrapper_BimIfcImportInfo_importParametricComponents(BimIfcImportInfo* p) => Info(p).ParametricComponents;
        internal static bool uguwrapper_BimIfcImportInfo_importIfcProjectStructureAsXrefs(BimIfcImportInfo* p) => Info(p).ProjectStructureAsXrefs;
        internal static bool uguwrapper_BimIfcImportInfo_importBrepGeometryAsMeshes(BimIfcImportInfo* p) => Info(p).BrepGeometryAsMeshes;
    }

    public unsafe partial class ImportContext
    {
        private static IfcContextRecord Context(BimIfcImportReactorInstance.Context* p) => NativeObjects.Get<IfcContextRecord>(p);
        internal static void delete(BimImportContextImp* p) => NativeObjects.Free(p);
        internal static double uguwrapper_BimIfcImportReactorInstance_Context_AngleConversionFactor(BimIfcImportReactorInstance.Context* p) => Context(p).Angle;
        internal static double uguwrapper_BimIfcImportReactorInstance_Context_AreaConversionFactor(BimIfcImportReactorInstance.Context* p) => Context(p).Area;
        internal static double uguwrapper_BimIfcImportReactorInstance_Context_LengthConversionFactor(BimIfcImportReactorInstance.Context* p) => Context(p).Length;
        internal static double uguwrapper_BimIfcImportReactorInstance_Context_VolumeConversionFactor(BimIfcImportReactorInstance.Context* p) => Context(p).Volume;
        internal static double uguwrapper_BimIfcImportReactorInstance_Context_Precision(BimIfcImportReactorInstance.Context* p) => Context(p).Precision;
        internal static AcRxObject* uguwrapper_BimIfcImportReactorInstance_Context_pDwg(BimIfcImportReactorInstance.Context* p) => (AcRxObject*)Context(p).Database;
        internal static Model* uguwrapper_BimIfcImportReactorInstance_Context_GetIfcModel(BimIfcImportReactorInstance.Context* p) => (Model*)Context(p).Model;

        /// <summary>A new solid for the product, not in the drawing: the caller owns it.</summary>
        internal static AcDbEntity* uguwrapper_BimIfcImportReactorInstance_Context_CreateDefaultRepresentation(BimIfcImportReactorInstance.Context* p, Entity* product, bool isParent, Entity* parent)
            => isParent ? null : (AcDbEntity*)IfcHost.NewSolid(IfcBlocks.EntityOf(product));

        /// <summary>
        /// The item gives a new 3D solid with no geometry from it, unlike a real host, which builds
        /// the shape the IFC item describes. The solid is not in the drawing, and a null item gives
        /// null.
        /// </summary>
        internal static AcDbEntity* uguwrapper_BimIfcImportReactorInstance_Context_CreateRepresentationFromItem(BimIfcImportReactorInstance.Context* p, Entity* item)
            => (AcDbEntity*)IfcHost.NewSolid(IfcBlocks.EntityOf(item));

        internal static bool uguwrapper_BimIfcImportReactorInstance_Context_GetEntity(BimIfcImportReactorInstance.Context* p, Entity* entity, out ObjectId id)
            => Context(p).Drawing.TryGetValue(entity == null ? IntPtr.Zero : entity->Impl, out id);

        internal static AcDbEntity* uguwrapper_BimIfcImportReactorInstance_Context_GetEntity(BimIfcImportReactorInstance.Context* p, Entity* entity)
            => uguwrapper_BimIfcImportReactorInstance_Context_GetEntity(p, entity, out ObjectId id) ? (AcDbEntity*)Marshal.ReadIntPtr(id.OldIdPtr) : null;

        internal static Matrix3d uguwrapper_BimIfcImportReactorInstance_Context_GetLocalPlacement(BimIfcImportReactorInstance.Context* p, Entity* placement)
            => IfcStep.Placement(IfcBlocks.EntityOf(placement), Context(p).Length);

        internal static void uguwrapper_BimIfcImportReactorInstance_Context_CreateSweptArea(BimIfcImportReactorInstance.Context* p, Entity* area, DBObjectCollection result)
        {
            // The swept area is not swept in this stub. One new 3D solid with no geometry is added
            // to the result, and nothing is added for a null area, whereas a real host builds the
            // solid from the area's profile and direction.
            IntPtr solid = IfcHost.NewSolid(IfcBlocks.EntityOf(area));
            if (solid != IntPtr.Zero)
                ((System.Collections.IList)result).Add(Teigha.Runtime.RXObject.Create(solid, true));
        }

        internal static Point3d uguwrapper_BimIfcImportReactorInstance_Context_CreatePoint(BimIfcImportReactorInstance.Context* p, Entity* point)
            => IfcStep.Point(IfcBlocks.EntityOf(point), Context(p).Length);
    }

    public unsafe partial class ExportContext
    {
        private static IfcContextRecord Context(BimIfcExportReactorInstance.Context* p) => NativeObjects.Get<IfcContextRecord>(p);
        internal static void delete(BimExportContextImp* p) => NativeObjects.Free(p);
        internal static AcRxObject* uguwrapper_BimIfcExportReactorInstance_Context_pDwg(BimIfcExportReactorInstance.Context* p) => (AcRxObject*)Context(p).Database;
        internal static Model* uguwrapper_BimIfcExportReactorInstance_Context_GetIfcModel(BimIfcExportReactorInstance.Context* p) => (Model*)Context(p).Model;

        /// <summary>
        /// The drawing entity comes as its own pointer in an Entity* parameter (the wrapper casts it):
        /// its object id is recorded as the representation of the IFC entity.
        /// </summary>
        internal static bool uguwrapper_BimIfcExportReactorInstance_Context_SetRepresentationAsBrep(BimIfcExportReactorInstance.Context* p, Entity* ifcObject, Entity* drawingEntity)
            => IfcHost.Set(ifcObject, "Representation", "Brep", "RepresentedBy", IfcHost.DrawingId((IntPtr)drawingEntity));

        internal static bool uguwrapper_BimIfcExportReactorInstance_Context_SetMaterialToAssignedComposition(BimIfcExportReactorInstance.Context* p, Entity* ifcObject, Entity* drawingEntity, double thickness)
            => IfcHost.Set(ifcObject, "MaterialOf", IfcHost.DrawingId((IntPtr)drawingEntity), "Thickness", thickness);

        /// <summary>The product of the path's innermost object, the entity that the subentity lies on.</summary>
        internal static Entity* uguwrapper_BimIfcExportReactorInstance_Context_GetProduct(BimIfcExportReactorInstance.Context* p, FullSubentityPath path)
        {
            ObjectId[] ids = path.GetObjectIds();
            return ids == null || ids.Length == 0 ? null : uguwrapper_BimIfcExportReactorInstance_Context_GetProduct(p, ids[ids.Length - 1]);
        }

        internal static Entity* uguwrapper_BimIfcExportReactorInstance_Context_GetProduct(BimIfcExportReactorInstance.Context* p, ObjectId id)
            => Context(p).Products.TryGetValue(id, out IntPtr product) ? IfcBlocks.NewEntity(product) : null;

        /// <summary>Sets the IfcRoot attributes; false for an entity that is no IfcRoot.</summary>
        internal static bool uguwrapper_BimIfcExportReactorInstance_Context_SetIfcRootData(BimIfcExportReactorInstance.Context* p, Entity* ifcObject, char* name, char* description, char* guid, Entity* history)
        {
            IfcEntityRecord entity = IfcBlocks.EntityOf(ifcObject);
            if (entity == null || !IfcHost.Is(entity, "IfcRoot"))
                return false;
            entity.Attributes["Name"] = name == null ? null : new string(name);
            entity.Attributes["Description"] = description == null ? null : new string(description);
            if (guid != null)
                entity.Attributes["GlobalId"] = new string(guid);
            entity.Attributes["OwnerHistory"] = history == null ? IntPtr.Zero : history->Impl;
            return true;
        }

        internal static bool uguwrapper_BimIfcExportReactorInstance_Context_SetLocationRelToWCS(BimIfcExportReactorInstance.Context* p, Entity* ifcObject, Matrix3d m)
            => IfcHost.Place(Context(p), ifcObject, IntPtr.Zero, m);

        internal static bool uguwrapper_BimIfcExportReactorInstance_Context_SetLocationRelToAssignedSpatialLocation(BimIfcExportReactorInstance.Context* p, Entity* ifcObject, AcDbEntity* drawingEntity, Matrix3d m)
            => Context(p).Products.ContainsKey(IfcHost.DrawingId((IntPtr)drawingEntity)) && IfcHost.Place(Context(p), ifcObject, IfcHost.Spatial(Context(p), null, null), m);

        internal static bool uguwrapper_BimIfcExportReactorInstance_Context_SetLocationRelToStory(BimIfcExportReactorInstance.Context* p, Entity* ifcObject, char* building, char* story, Matrix3d m)
            => IfcHost.Place(Context(p), ifcObject, IfcHost.Spatial(Context(p), building == null ? null : new string(building), story == null ? null : new string(story)), m);

        internal static bool uguwrapper_BimIfcExportReactorInstance_Context_SetRepresentationAsExtrudedAreaSolid(BimIfcExportReactorInstance.Context* p, Entity* ifcObject, AcDbEntity* solid, Vector3d direction, bool clipped)
        {
            IntPtr item = Context(p).ModelRecord.Add(clipped ? "IfcBooleanClippingResult" : "IfcExtrudedAreaSolid");
            NativeObjects.Get<IfcEntityRecord>(item).Attributes["ExtrudedDirection"] = direction;
            return IfcHost.Set(ifcObject, "Representation", item, "RepresentedBy", IfcHost.DrawingId((IntPtr)solid));
        }

        internal static bool uguwrapper_BimIfcExportReactorInstance_Context_SetMaterialToComposition(BimIfcExportReactorInstance.Context* p, Entity* ifcObject, char* composition, double thickness)
            => IfcHost.Set(ifcObject, "Material", composition == null ? null : new string(composition), "Thickness", thickness);

        internal static Entity* uguwrapper_BimIfcExportReactorInstance_Context_GetAxis2Placement2D(BimIfcExportReactorInstance.Context* p, Matrix2d m)
            => IfcBlocks.NewEntity(IfcHost.Axis2Placement(Context(p), "IfcAxis2Placement2D", new[] { m[0, 2], m[1, 2] }, null, new[] { m[0, 0], m[1, 0] }));

        internal static Entity* uguwrapper_BimIfcExportReactorInstance_Context_GetAxis2Placement3D(BimIfcExportReactorInstance.Context* p, Matrix3d m)
            => IfcBlocks.NewEntity(IfcHost.Axis2Placement3D(Context(p), m));

        internal static Entity* uguwrapper_BimIfcExportReactorInstance_Context_GetCartesianPoint2D(BimIfcExportReactorInstance.Context* p, Point2d pt)
            => IfcBlocks.NewEntity(IfcHost.Geometry(Context(p), "IfcCartesianPoint", "Coordinates", pt.X, pt.Y));

        internal static Entity* uguwrapper_BimIfcExportReactorInstance_Context_GetCartesianPoint3D(BimIfcExportReactorInstance.Context* p, Point3d pt)
            => IfcBlocks.NewEntity(IfcHost.Geometry(Context(p), "IfcCartesianPoint", "Coordinates", pt.X, pt.Y, pt.Z));

        internal static Entity* uguwrapper_BimIfcExportReactorInstance_Context_GetDirection2D(BimIfcExportReactorInstance.Context* p, Vector2d v)
            => IfcBlocks.NewEntity(IfcHost.Geometry(Context(p), "IfcDirection", "DirectionRatios", v.X, v.Y));

        internal static Entity* uguwrapper_BimIfcExportReactorInstance_Context_GetDirection3D(BimIfcExportReactorInstance.Context* p, Vector3d v)
            => IfcBlocks.NewEntity(IfcHost.Geometry(Context(p), "IfcDirection", "DirectionRatios", v.X, v.Y, v.Z));
    }
}
