// Stands in for the native CAD host: its IFC export and import jobs. Export builds a model of the
// current drawing (project structure and project data, one product per drawing entity) and calls the
// attached export reactors; what they set (placements, project data) goes into the written file.
// Import reads a model from an IFC file, calls the attached import reactors and adds a solid to the
// drawing for each product that no reactor handled. thcad's IFCEXPORT and IFCIMPORT commands run them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Ice.IfcApi;
using Seltevel.Ifc;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Entity = Ice.IfcApi.Entity;

internal static unsafe class IfcHost
{
    internal static readonly List<IntPtr> ImportReactors = new List<IntPtr>(), ExportReactors = new List<IntPtr>();

    internal static bool Attach(List<IntPtr> reactors, void* reactor)
    {
        lock (reactors)
        {
            if (reactor == null || reactors.Contains((IntPtr)reactor))
                return false;
            reactors.Add((IntPtr)reactor);
            return true;
        }
    }

    internal static bool Detach(List<IntPtr> reactors, void* reactor)
    {
        lock (reactors)
            return reactors.Remove((IntPtr)reactor);
    }

    /// <summary>The managed reactors attached now, in attaching order.</summary>
    private static List<T> Reactors<T>(List<IntPtr> reactors) where T : class
    {
        var list = new List<T>();
        lock (reactors)
            foreach (IntPtr p in reactors)
                if (NativeObjects.Get<IfcReactorRecord>(p)?.Managed is T reactor)
                    list.Add(reactor);
        return list;
    }

    internal static bool Is(IfcEntityRecord entity, string baseName)
        => IfcCatalogue.IsDerivedFrom(entity.TypeName, baseName, entity.Model.Schema);

    /// <summary>The object id of a drawing entity from its pointer; null for an object out of the drawing.</summary>
    internal static ObjectId DrawingId(IntPtr entity)
        => new ObjectId(entity == IntPtr.Zero ? IntPtr.Zero : Teigha.Stub.NativeObjects.GetId(entity));

    /// <summary>Records two attributes on an IFC entity; false for no entity or a drawing entity out of the drawing.</summary>
    internal static bool Set(Entity* ifcObject, string name, object value, string name2, object value2)
    {
        IfcEntityRecord entity = IfcBlocks.EntityOf(ifcObject);
        if (entity == null || value is ObjectId id && id.IsNull || value2 is ObjectId id2 && id2.IsNull)
            return false;
        entity.Attributes[name] = value;
        entity.Attributes[name2] = value2;
        return true;
    }

    /// <summary>A new drawing solid (not in the drawing) standing for an IFC entity; zero for none.</summary>
    internal static IntPtr NewSolid(IfcEntityRecord entity)
    {
        return entity == null ? IntPtr.Zero : Teigha.Stub.NativeObjects.Create("AcDb3dSolid");
    }

    internal static IntPtr Geometry(IfcContextRecord context, string type, string attribute, params double[] values)
    {
        IntPtr p = context.ModelRecord.Add(type);
        context.ModelRecord[p].Attributes[attribute] = values;
        return p;
    }

    internal static IntPtr Axis2Placement(IfcContextRecord context, string type, double[] location, double[] axis, double[] refDirection)
    {
        IntPtr p = context.ModelRecord.Add(type);
        Dictionary<string, object> attributes = context.ModelRecord[p].Attributes;
        attributes["Location"] = Geometry(context, "IfcCartesianPoint", "Coordinates", location);
        if (axis != null)
            attributes["Axis"] = Geometry(context, "IfcDirection", "DirectionRatios", axis);
        attributes["RefDirection"] = Geometry(context, "IfcDirection", "DirectionRatios", refDirection);
        return p;
    }

    /// <summary>The IfcAxis2Placement3D of a matrix: its origin, Z axis and X axis.</summary>
    internal static IntPtr Axis2Placement3D(IfcContextRecord context, Matrix3d m)
        => Axis2Placement(context, "IfcAxis2Placement3D", new[] { m[0, 3], m[1, 3], m[2, 3] }, new[] { m[0, 2], m[1, 2], m[2, 2] }, new[] { m[0, 0], m[1, 0], m[2, 0] });

    /// <summary>Places a product: a new local placement relative to another product's (zero: the world).</summary>
    internal static bool Place(IfcContextRecord context, Entity* ifcObject, IntPtr relativeTo, Matrix3d m)
    {
        IfcEntityRecord entity = IfcBlocks.EntityOf(ifcObject);
        if (entity == null || !Is(entity, "IfcProduct"))
            return false;
        IntPtr placement = context.ModelRecord.Add("IfcLocalPlacement");
        context.ModelRecord[placement].Attributes["RelativePlacement"] = Axis2Placement3D(context, m);
        IfcEntityRecord relTo = context.ModelRecord[relativeTo];
        context.ModelRecord[placement].Attributes["PlacementRelTo"] = relTo != null && relTo.Attributes.TryGetValue("ObjectPlacement", out object p) ? p : IntPtr.Zero;
        entity.Attributes["ObjectPlacement"] = placement;
        return true;
    }

    /// <summary>The building of that name (null: the first), or its storey of that name; made when missing.</summary>
    internal static IntPtr Spatial(IfcContextRecord context, string building, string story)
    {
        IfcModelRecord model = context.ModelRecord;
        IntPtr b = Find(model, "IfcBuilding", building, IntPtr.Zero);
        if (b == IntPtr.Zero)
            b = AddNamed(model, "IfcBuilding", building, Find(model, "IfcSite", null, IntPtr.Zero));
        if (story == null)
            return b;
        IntPtr s = Find(model, "IfcBuildingStorey", story, b);
        return s != IntPtr.Zero ? s : AddNamed(model, "IfcBuildingStorey", story, b);
    }

    private static IntPtr Find(IfcModelRecord model, string type, string name, IntPtr parent)
    {
        foreach (IntPtr p in model.Entities)
        {
            IfcEntityRecord e = model[p];
            if (e.TypeName == type && (name == null || Equals(e.Attributes.TryGetValue("Name", out object n) ? n : null, name))
                && (parent == IntPtr.Zero || Equals(e.Attributes.TryGetValue("Decomposes", out object d) ? d : null, parent)))
                return p;
        }
        return IntPtr.Zero;
    }

    /// <summary>Adds a named entity; a parent given gets it as a part (IfcRelAggregates).</summary>
    private static IntPtr AddNamed(IfcModelRecord model, string type, string name, IntPtr parent)
    {
        IntPtr p = model.Add(type);
        model[p].Attributes["Name"] = name;
        if (parent != IntPtr.Zero)
        {
            model[p].Attributes["Decomposes"] = parent;
            IntPtr rel = model.Add("IfcRelAggregates");
            model[rel].Attributes["Relating"] = parent;
            model[rel].Attributes["Related"] = new List<IntPtr> { p };
        }
        return p;
    }

    /// <summary>The project data that export hands to AdjustProjectData: every key with a typed default.</summary>
    internal static IfcProjectData NewProjectData(string projectName)
    {
        var data = new IfcProjectData();
        foreach (string key in new[] { IfcProjectData.ProjectDescription, IfcProjectData.ProjectPhase, IfcProjectData.AuthorGivenName,
            IfcProjectData.AuthorFamilyName, IfcProjectData.AuthorOrganization, IfcProjectData.ApplicationDeveloper, IfcProjectData.SiteName,
            IfcProjectData.SiteDescription, IfcProjectData.SiteLandTitleNumber, IfcProjectData.SiteInternalLocation, IfcProjectData.SitePostalBox,
            IfcProjectData.SiteTown, IfcProjectData.SiteRegion, IfcProjectData.SitePostalCode, IfcProjectData.SiteCountry, IfcProjectData.SiteAdressLines })
            data.m_props[key] = "";
        foreach (string key in new[] { IfcProjectData.ProjectNorthAngle, IfcProjectData.SiteLatitude, IfcProjectData.SiteLongitude, IfcProjectData.SiteElevation,
            IfcProjectData.SiteBuildableArea, IfcProjectData.SiteTotalArea, IfcProjectData.SiteBuildingHeightLimit })
            data.m_props[key] = 0.0;
        data.m_props[IfcProjectData.ProjectName] = projectName;
        data.m_props[IfcProjectData.ApplicationFullName] = data.m_props[IfcProjectData.ApplicationIdentifier] = "thcad";
        data.m_props[IfcProjectData.ApplicationVersion] = typeof(IfcHost).Assembly.GetName().Version.ToString();
        return data;
    }

    /// <summary>
    /// Puts the project data where IFC keeps it: the project's name, description, phase and true north
    /// (in degrees from the Y axis, counter-clockwise; in its representation context); the author and
    /// the application in the owner history of the model's roots; the site's name, description,
    /// latitude and longitude (degrees), elevation, land title number and postal address; its areas
    /// and height limit in Pset_SiteCommon. A value left empty or 0 stays unset ($).
    /// </summary>
    private static void SetProjectData(IfcContextRecord context, IntPtr project, IntPtr site, IfcProjectData data)
    {
        IfcModelRecord model = context.ModelRecord;
        string Value(string key) => IfcStep.Value(data.GetProperty(key));
        string Text(string key) => Value(key) == "$" ? null : (string)data.GetProperty(key);
        string Ref(IntPtr p) => p == IntPtr.Zero ? "$" : "#" + model[p].Id;
        IntPtr New(string type, params string[] args)
        {
            IntPtr p = model.Add(type);
            model[p].Attributes["Args"] = new List<string>(args);
            return p;
        }
        double north = (double)data.GetProperty(IfcProjectData.ProjectNorthAngle) * Math.PI / 180;
        IntPtr trueNorth = north == 0 ? IntPtr.Zero : Geometry(context, "IfcDirection", "DirectionRatios", -Math.Sin(north), Math.Cos(north));
        IntPtr representation = New("IfcGeometricRepresentationContext", "$", "'Model'", "3", IfcStep.Value(context.Precision),
            Ref(Axis2Placement3D(context, Matrix3d.Identity)), Ref(trueNorth));
        IntPtr author = New("IfcPersonAndOrganization", Ref(New("IfcPerson", "$", Value(IfcProjectData.AuthorFamilyName), Value(IfcProjectData.AuthorGivenName), "$", "$", "$", "$", "$")),
            Ref(New("IfcOrganization", "$", Value(IfcProjectData.AuthorOrganization), "$", "$", "$")), "$");
        IntPtr application = New("IfcApplication", Ref(New("IfcOrganization", "$", Value(IfcProjectData.ApplicationDeveloper), "$", "$", "$")),
            Value(IfcProjectData.ApplicationVersion), Value(IfcProjectData.ApplicationFullName), Value(IfcProjectData.ApplicationIdentifier));
        model.OwnerHistory = New("IfcOwnerHistory", Ref(author), Ref(application), "$", ".ADDED.", "$", "$", "$", DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString());
        model[project].Attributes["Name"] = Text(IfcProjectData.ProjectName);
        model[project].Attributes["Description"] = Text(IfcProjectData.ProjectDescription);
        model[project].Attributes["Tail"] = new List<string> { "$", "$", Value(IfcProjectData.ProjectPhase), "(" + Ref(representation) + ")", "$" };

        var lines = new List<string>();
        foreach (string line in ((string)data.GetProperty(IfcProjectData.SiteAdressLines)).Split('\n'))
            if (line.Length > 0)
                lines.Add(IfcStep.Value(line));
        string[] address = { "$", "$", "$", Value(IfcProjectData.SiteInternalLocation), lines.Count == 0 ? "$" : "(" + string.Join(",", lines) + ")",
            Value(IfcProjectData.SitePostalBox), Value(IfcProjectData.SiteTown), Value(IfcProjectData.SiteRegion), Value(IfcProjectData.SitePostalCode), Value(IfcProjectData.SiteCountry) };
        IntPtr postal = Array.Exists(address, a => a != "$") ? New("IfcPostalAddress", address) : IntPtr.Zero;
        model[site].Attributes["Name"] = Text(IfcProjectData.SiteName);
        model[site].Attributes["Description"] = Text(IfcProjectData.SiteDescription);
        model[site].Attributes["Tail"] = new List<string> { "$", "$", ".ELEMENT.", IfcStep.Angle((double)data.GetProperty(IfcProjectData.SiteLatitude)),
            IfcStep.Angle((double)data.GetProperty(IfcProjectData.SiteLongitude)), Value(IfcProjectData.SiteElevation), Value(IfcProjectData.SiteLandTitleNumber), Ref(postal) };

        var properties = new List<string>();
        foreach (string[] p in new[] { new[] { IfcProjectData.SiteBuildableArea, "BuildableArea", "IFCAREAMEASURE" }, new[] { IfcProjectData.SiteTotalArea, "TotalArea", "IFCAREAMEASURE" },
            new[] { IfcProjectData.SiteBuildingHeightLimit, "BuildingHeightLimit", "IFCPOSITIVELENGTHMEASURE" } })
            if (Value(p[0]) != "$")
                properties.Add(Ref(New("IfcPropertySingleValue", "'" + p[1] + "'", "$", p[2] + "(" + Value(p[0]) + ")", "$")));
        if (properties.Count == 0)
            return;
        IntPtr set = AddNamed(model, "IfcPropertySet", "Pset_SiteCommon", IntPtr.Zero);
        model[set].Attributes["Tail"] = new List<string> { "(" + string.Join(",", properties) + ")" };
        IntPtr rel = model.Add("IfcRelDefinesByProperties");
        model[rel].Attributes["Relating"] = set;
        model[rel].Attributes["Related"] = new List<IntPtr> { site };
    }

    /// <summary>
    /// Exports the current drawing: OnBeginIfcModelSetup, AdjustProjectData, OnEntity per drawing
    /// entity that has a managed wrapper class (its product, a proxy, is made first; a reactor may
    /// return another entity as the product), OnEndIfcModelSetup; writes the file when a path is
    /// given. Returns the number of model entities, or -1 without a drawing.
    /// </summary>
    internal static int Export(string path, Ice.EIfcSchemaId schema)
    {
        NativeDocument doc = NativeObjects.Get<NativeDocument>(NativeDocument.Current);
        if (doc == null)
            return -1;
        var context = new IfcContextRecord { Model = (IntPtr)pinvoke.new_Model(schema), Database = doc.Database };
        IfcModelRecord model = context.ModelRecord;
        IntPtr project = AddNamed(model, "IfcProject", Path.GetFileNameWithoutExtension(doc.FileName), IntPtr.Zero);
        IntPtr site = AddNamed(model, "IfcSite", null, project);
        IntPtr storey = AddNamed(model, "IfcBuildingStorey", null, AddNamed(model, "IfcBuilding", null, site));
        IntPtr contextPtr = NativeObjects.New(context);
        ExportContext exportContext = ExportContext.CreateExportContext(contextPtr, false);
        List<IFCExportReactor> reactors = Reactors<IFCExportReactor>(ExportReactors);
        foreach (IFCExportReactor reactor in reactors)
        {
            reactor.CurrentContext = exportContext;
            reactor.OnBeginIfcModelSetup(exportContext);
        }
        IfcProjectData data = NewProjectData(model[project].Attributes["Name"] as string);
        foreach (IFCExportReactor reactor in reactors)
            reactor.AdjustProjectData(exportContext, data);
        SetProjectData(context, project, site, data);
        var contained = new List<IntPtr>();
        foreach (ObjectId id in doc.Entities.ToArray())
        {
            IntPtr obj = Marshal.ReadIntPtr(id.OldIdPtr);
            IntPtr product = model.Add("IfcBuildingElementProxy");
            model[product].Attributes["Name"] = Teigha.Stub.NativeObjects.ClassName(obj);
            context.Products[id] = product;
            using (Teigha.DatabaseServices.Entity entity = Wrap(obj))
                foreach (IFCExportReactor reactor in reactors)
                {
                    IfcEntity result = entity == null ? null : reactor.OnEntity(exportContext, entity);
                    IntPtr chosen = result == null ? IntPtr.Zero : result.GetImpObj()->Impl;
                    if (chosen != IntPtr.Zero && chosen != product && context.Products[id] == product)
                        context.Products[id] = chosen;
                }
            if (context.Products[id] != product)
            {
                model.Entities.Remove(product);
                model.ById.Remove(model[product].Id);
                NativeObjects.Free(product);
            }
            contained.Add(context.Products[id]);
        }
        IntPtr rel = model.Add("IfcRelContainedInSpatialStructure");
        model[rel].Attributes["Relating"] = storey;
        model[rel].Attributes["Related"] = contained;
        foreach (IFCExportReactor reactor in reactors)
        {
            reactor.OnEndIfcModelSetup(exportContext);
            reactor.CurrentContext = null;
        }
        if (path != null)
            File.WriteAllText(path, IfcStep.Write(model, Path.GetFileName(path)));
        int count = model.Entities.Count;
        exportContext.Dispose();
        NativeObjects.Free(contextPtr);
        pinvoke.delete_Model((Model*)context.Model);
        return count;
    }

    /// <summary>The managed entity of a drawing object; null for a class without a managed wrapper.</summary>
    internal static Teigha.DatabaseServices.Entity Wrap(IntPtr obj)
    {
        try
        {
            return Teigha.Runtime.RXObject.Create(obj, false) as Teigha.DatabaseServices.Entity;
        }
        catch (Teigha.Runtime.Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// An owning wrapper of a new entity block bound to the model entity, for a reactor to keep;
    /// null for none. Once the model is gone the entity reads as null.
    /// </summary>
    private static IfcEntity WrapIfc(IntPtr entity)
        => entity == IntPtr.Zero ? null : IfcEntity.CreateIfcEntity((IntPtr)IfcBlocks.NewEntity(entity), true);

    /// <summary>
    /// Imports an IFC file into the current drawing: OnStart, OnIfcProduct per product (spaces only
    /// when the options import them), a solid in the drawing for each element that no reactor
    /// handled, BeforeCompletion. Returns the number of products, or -1 without a drawing.
    /// </summary>
    internal static int Import(string path, IfcImportInfoRecord options)
    {
        NativeDocument doc = NativeObjects.Get<NativeDocument>(NativeDocument.Current);
        if (doc == null)
            return -1;
        var context = new IfcContextRecord { Database = doc.Database };
        context.Model = IfcStep.Read(File.ReadAllText(path), context);
        IfcModelRecord model = context.ModelRecord;
        IntPtr contextPtr = NativeObjects.New(context), infoPtr = NativeObjects.New(options);
        ImportContext importContext = ImportContext.CreateImportContext(contextPtr, false);
        ImportInfo info = ImportInfo.CreateImportInfo(infoPtr, false);
        List<IFCImportReactor> reactors = Reactors<IFCImportReactor>(ImportReactors);
        IntPtr projectPtr = model.Entities.Find(p => model[p].TypeName == "IfcProject");
        foreach (IFCImportReactor reactor in reactors)
        {
            reactor.CurrentContext = importContext;
            reactor.OnStart(importContext, WrapIfc(projectPtr), info);
        }
        Dictionary<IntPtr, IntPtr> parents = IfcStep.Parents(model);
        int products = 0;
        foreach (IntPtr p in model.Entities.ToArray())
        {
            if (!Is(model[p], "IfcProduct") || !options.IfcSpace && Is(model[p], "IfcSpace"))
                continue;
            products++;
            bool isParent = parents.ContainsValue(p), handled = false;
            foreach (IFCImportReactor reactor in reactors)
                handled |= reactor.OnIfcProduct(importContext, WrapIfc(p), isParent, WrapIfc(parents.TryGetValue(p, out IntPtr parentPtr) ? parentPtr : IntPtr.Zero));
            if (!handled && !isParent)
            {
                var id = new ObjectId(Teigha.Stub.NativeObjects.AssignId(NewSolid(model[p])));
                doc.Entities.Add(id);
                context.Drawing[p] = id;
            }
        }
        foreach (IFCImportReactor reactor in reactors)
        {
            reactor.BeforeCompletion(importContext, true);
            reactor.CurrentContext = null;
        }
        importContext.Dispose();
        info.Dispose();
        NativeObjects.Free(contextPtr);
        NativeObjects.Free(infoPtr);
        pinvoke.delete_Model((Model*)context.Model);
        return products;
    }
}
