/*
 * Exercises the IFC API inside the shared host session. Catalogue and value checks run either
 * directly or through HostSession.Invoke on the UI thread. Import and export run by typing
 * IFCIMPORT or IFCEXPORT and then waiting with WaitIdle. Recorder classes subclass the import and
 * export reactors and turn each callback into a string, so a test can compare one whole ordered
 * list. Every reactor is attached before its command and detached in finally, because the session
 * outlives the test and an attached reactor would also record later tests' imports and exports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Seltevel.Ifc;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Xunit;

namespace THCAD.Tests.Ifc
{
    /// <summary>
    /// The IFC API as a plug-in uses it in thcad.exe: the schema catalogue, values, models, and the
    /// reactors that thcad's IFCEXPORT and IFCIMPORT call.
    /// </summary>
    [Collection("thcad")]
    public class IfcTests
    {
        /// <summary>A small IFC2x3 building in millimetres: a wall and a slab on a storey, a space.</summary>
        private const string Building = @"ISO-10303-21;
HEADER;
FILE_DESCRIPTION(('ViewDefinition [CoordinationView]'),'2;1');
FILE_NAME('building.ifc','',(''),(''),'','','');
FILE_SCHEMA(('IFC2X3'));
ENDSEC;
DATA;
#1=IFCPROJECT('0YvctVUKr0kugbFTf53O9L',$,'Tower',$,$,$,$,(#20),#2);
#2=IFCUNITASSIGNMENT((#3,#4));
#3=IFCSIUNIT(*,.LENGTHUNIT.,.MILLI.,.METRE.);
#4=IFCCONVERSIONBASEDUNIT(#5,.PLANEANGLEUNIT.,'DEGREE',#6);
#5=IFCDIMENSIONALEXPONENTS(0,0,0,0,0,0,0);
#6=IFCMEASUREWITHUNIT(IFCPLANEANGLEMEASURE(0.0174532925199433),#7);
#7=IFCSIUNIT(*,.PLANEANGLEUNIT.,$,.RADIAN.);
#20=IFCGEOMETRICREPRESENTATIONCONTEXT($,'Model',3,1.E-05,#21,$);
#21=IFCAXIS2PLACEMENT3D(#22,$,$);
#22=IFCCARTESIANPOINT((0.,0.,0.));
#10=IFCSITE('2jLzN1mHj2DwTW7gK0uJ3a',$,'Site',$,$,$,$,$,.ELEMENT.,$,$,$,$,$);
#11=IFCBUILDING('1n9UQh1zT5Qx2Fh_0eH8uB',$,'Block A',$,$,$,$,$,.ELEMENT.,$,$,$);
#12=IFCBUILDINGSTOREY('3cQz7wHfL4Dv3jYbB8aTq1',$,'Level 1',$,$,$,$,$,.ELEMENT.,0.);
#13=IFCWALLSTANDARDCASE('0xScRe4drECQ4DMSqUjd6d',$,'Wall',$,$,#52,$,$);
#14=IFCSLAB('1b3r2G9uXB7hR$9yU0v_2t',$,'Slab',$,$,$,$,$,.FLOOR.);
#15=IFCSPACE('2QW8n7HkH0h8aL9cZ4yF1e',$,'Room',$,$,$,$,$,.ELEMENT.,.INTERNAL.,$);
#30=IFCRELAGGREGATES('0c6w1Yk7r2SxQy1t0Lb8nE',$,$,$,#1,(#10));
#31=IFCRELAGGREGATES('1X0b2Jx9P3yQk8d6Z0hN4a',$,$,$,#10,(#11));
#32=IFCRELAGGREGATES('2p8Zs4Vq95Pf1uG3b7Wk0c',$,$,$,#11,(#12));
#33=IFCRELAGGREGATES('3Hk2o8Lm11Ue6Dq0Yc5Sr9',$,$,$,#12,(#15));
#34=IFCRELCONTAINEDINSPATIALSTRUCTURE('0Tn7b3Qw4AzR9x2Kv6Mf1L',$,$,$,(#13,#14),#12);
#50=IFCCARTESIANPOINT((1000.,2000.,0.));
#51=IFCAXIS2PLACEMENT3D(#50,$,$);
#52=IFCLOCALPLACEMENT($,#51);
ENDSEC;
END-ISO-10303-21;
";

        /// <summary>
        /// Overwrites any earlier file of that name, so each run starts from the same text; the
        /// returned full path is what the tests type after the command name.
        /// </summary>
        private static string WriteFile(string name, string text)
        {
            string path = Path.Combine(TestEnvironment.Root, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Lets an InlineData string name a descriptor by reading the public static field of that
        /// name by reflection; for an unknown name GetField returns null and GetValue then throws
        /// NullReferenceException.
        /// </summary>
        private static IfcEntityDesc Desc(string name)
        {
            return (IfcEntityDesc)typeof(IfcEntityDesc).GetField(name, BindingFlags.Public | BindingFlags.Static).GetValue(null);
        }

        /// <summary>A plug-in's import reactor: it writes down what the import tells it.</summary>
        private sealed class ImportRecorder : IFCImportReactor
        {
            public readonly List<string> Calls = new List<string>();
            /// <summary>
            /// Set in OnIfcProduct so that BeforeCompletion can ask the context whether each of
            /// these products ended with a drawing entity.
            /// </summary>
            public IfcEntity Wall, Slab;

            public override void OnStart(ImportContext context, IfcEntity project, ImportInfo info)
            {
                // The five import options are joined with no separator, so the import test expects
                // them as TrueTrueFalseFalseFalse.
                Calls.Add("start " + project.IsA.Name + " " + info.importBimData() + info.importIfcSpace() + info.importParametricComponents()
                    + info.importIfcProjectStructureAsXrefs() + info.importBrepGeometryAsMeshes());
                // Invariant culture and G6 keep the text the same in every locale and round the
                // factors. Millimetres give 0.001 for length, its square 1E-06 for area and its
                // cube 1E-09 for volume. The degree factor 0.0174532925199433 prints as 0.0174533,
                // and the context precision 1.E-05 prints as 1E-05.
                Calls.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "factors {0:G6} {1:G6} {2:G6} {3:G6} {4:G6}", context.LengthConversionFactor, context.AreaConversionFactor,
                    context.VolumeConversionFactor, context.AngleConversionFactor, context.Precision));
                IfcModel model = context.GetIfcModel();
                // Walks the model in index order, and only local placements and entity #50 add
                // lines; the expected "point" before "placement" shows that #50 comes before #52
                // in that order.
                for (int i = 0; i < model.NumEntities; i++)
                {
                    IfcEntity e = model.GetEntity(i);
                    // Elements 3 and 7 of the flattened matrix are the translation in its first
                    // two rows, which ModelReader reads as m[0,3] and m[1,3]. Like CreatePoint,
                    // they come out scaled by the length factor, so 1000,2000 millimetres become
                    // 1,2.
                    if (e.IsA == IfcEntityDesc.IfcLocalPlacement)
                        Calls.Add("placement " + context.GetLocalPlacement(e).ToArray()[3] + "," + context.GetLocalPlacement(e).ToArray()[7]);
                    else if (e.IfcId == 50)
                        Calls.Add("point " + context.CreatePoint(e).X + "," + context.CreatePoint(e).Y);
                }
            }

            /// <summary>
            /// The expected list shows site, building and storey arriving with isParent true, each
            /// under the product that aggregates it. The wall, slab and space arrive under the
            /// storey.
            /// </summary>
            public override bool OnIfcProduct(ImportContext context, IfcEntity product, bool isParent, IfcEntity parentProduct)
            {
                Calls.Add("#" + product.IfcId + " " + product.IsA.Name + (isParent ? " parent" : "") + " in " + (parentProduct == null ? "-" : parentProduct.IsA.Name));
                // IsKindOf also matches subtypes, so the IfcWallStandardCase #13 is taken here,
                // while the slab test below uses IsA, which matches only the exact type.
                if (product.IsKindOf(IfcEntityDesc.IfcWall))
                {
                    Wall = product;
                    // The entity built here is only recorded and then disposed by the using block.
                    // The import test expects this wall to end with no drawing entity, while the
                    // slab, for which false is returned, does get one.
                    using (Entity made = context.CreateDefaultRepresentation(product, isParent, parentProduct))
                        Calls.Add("made " + made.GetType().Name);
                    return true;
                }
                if (product.IsA == IfcEntityDesc.IfcSlab)
                    Slab = product;
                return false;
            }

            public override void BeforeCompletion(ImportContext context, bool success)
            {
                // GetEntity reports whether the product has a drawing entity; the ObjectIds it
                // puts out are not used.
                Calls.Add("completion " + success + " wall drawn " + context.GetEntity(out ObjectId wall, Wall) + " slab drawn " + context.GetEntity(out ObjectId slab, Slab));
            }
        }

        /// <summary>A plug-in's export reactor: it names the project, names and places each product, and writes down the calls.</summary>
        private sealed class ExportRecorder : IFCExportReactor
        {
            public readonly List<string> Calls = new List<string>();

            public override void OnBeginIfcModelSetup(ExportContext context)
            {
                // Records the schema of the model being built: IFC2X3 when the command names it,
                // and IFC4 in the detach test, where IFCEXPORT is typed with no arguments.
                Calls.Add("begin " + context.GetIfcModel().SchemaId);
            }

            public override void AdjustProjectData(ExportContext context, IfcProjectData projectData)
            {
                // The proposed project name, as the expected lists show, is the drawing's file
                // name without its extension, such as ifc-export.
                Calls.Add("project " + projectData.GetProperty(IfcProjectData.ProjectName));
                projectData.SetProperty(IfcProjectData.ProjectName, "Tower B");
                // Reading the value back gives a Double, and the export test finds 47.5 degrees
                // written as the compound angle (47,30,0,0), that is 47 degrees and 30 minutes.
                projectData.SetProperty(IfcProjectData.SiteLatitude, 47.5);
                Calls.Add("latitude " + projectData.GetProperty(IfcProjectData.SiteLatitude).GetType().Name);
            }

            public override IfcEntity OnEntity(ExportContext context, Entity entity)
            {
                // Looks up the product made for this drawing entity, using a path that holds only
                // its ObjectId and an empty subentity id.
                IfcEntity product = context.GetProduct(new FullSubentityPath(new[] { entity.ObjectId }, default(SubentityId)));
                // Calls.Count is read before the Add, so the first entity, after three earlier
                // entries, gets the name Part 3 and a translation of 3,2,3; the next two get X
                // values 4 and 5. The results of both setters are written into the line, and the
                // test expects True True.
                Calls.Add("entity " + entity.GetType().Name + " " + product.IsA.Name + " "
                    + context.SetIfcRootData(product, "Part " + Calls.Count, null, null, null) + " "
                    + context.SetLocationRelToWCS(product, new Matrix3d(new double[] { 1, 0, 0, Calls.Count, 0, 1, 0, 2, 0, 0, 1, 3, 0, 0, 0, 1 })));
                return product;
            }

            public override void OnEndIfcModelSetup(ExportContext context)
            {
                // This is the last setup callback; it records that GetCartesianPoint3D makes an
                // IfcCartesianPoint entity.
                Calls.Add("end " + context.GetCartesianPoint3D(new Point3d(1, 2, 3)).IsA.Name);
            }
        }

        /// <summary>
        /// Derivation depends on the schema: IfcSpace derives from IfcSpatialElement in IFC4 but
        /// not in IFC2X3. A null base type gives false rather than an exception.
        /// </summary>
        [Fact]
        public void CatalogueAnswersDerivation()
        {
            HostSession.Current.Invoke(() =>
            {
                Assert.True(IfcEntityDesc.IfcWall.IsDerivedFrom(IfcEntityDesc.IfcBuildingElement, IfcSchemaId.IFC2X3));
                Assert.False(IfcEntityDesc.IfcWall.IsDerivedFrom(IfcEntityDesc.IfcSpace, IfcSchemaId.IFC2X3));
                Assert.True(IfcEntityDesc.IfcSpace.IsDerivedFrom(IfcEntityDesc.IfcSpatialElement, IfcSchemaId.IFC4));
                Assert.False(IfcEntityDesc.IfcSpace.IsDerivedFrom(IfcEntityDesc.IfcSpatialElement, IfcSchemaId.IFC2X3));
                Assert.False(IfcEntityDesc.IfcWall.IsDerivedFrom(null, IfcSchemaId.IFC4));
            });
        }

        /// <summary>
        /// Two created guids compare as different, and a null on either side of == is equal only to
        /// another null.
        /// </summary>
        [Fact]
        public void NewGuidsDifferAndNullEqualsOnlyNull()
        {
            HostSession.Current.Invoke(() =>
            {
                using (IfcGuid a = IfcGuid.Create())
                using (IfcGuid b = IfcGuid.Create())
                {
                    Assert.True(a != b);
                    Assert.False(a == null);
                    Assert.False(null == b);
                    Assert.True((IfcGuid)null == null);
                }
            });
        }

        /// <summary>
        /// Checks an empty model made for a schema, then imports Building with ModelReader attached
        /// to see the entities as the import loaded them.
        /// </summary>
        [Fact]
        public void ModelIsMadePerSchemaAndAnImportedOneKeepsItsEntities()
        {
            HostSession host = HostSession.Current;
            host.Invoke(() =>
            {
                using (IfcModel model = IfcModel.CreateModel(IfcSchemaId.IFC2X3))
                {
                    Assert.Equal(0, model.NumEntities);
                    Assert.Equal(IfcSchemaId.IFC2X3, model.SchemaId);
                }
            });
            var entities = new List<string>();
            var reader = new ModelReader(entities);
            try
            {
                Assert.True(reader.AttachReactor());
                // OpenNewDrawing waits for the new drawing before IFCIMPORT is typed, and WaitIdle
                // lets the import finish before the reactor is detached.
                host.OpenNewDrawing("ifc-model.dwg");
                host.Type("IFCIMPORT " + WriteFile("model.ifc", Building));
                host.WaitIdle();
            }
            finally
            {
                reader.DetachReactor();
            }
            // The first entry is the summary line; 24 is the number of #n= instances in Building.
            Assert.Equal("IFC2X3 24", entities[0]);
            Assert.Contains("#13 IfcWallStandardCase wall True element True space False", entities);
            Assert.Contains("#52 IfcLocalPlacement wall False element False space False", entities);
        }

        /// <summary>
        /// In OnStart it records one summary line, one line per entity and the translation of each
        /// local placement; the export test also uses it to read its own output back.
        /// </summary>
        private sealed class ModelReader : IFCImportReactor
        {
            private readonly List<string> m_entities;

            public ModelReader(List<string> entities)
            {
                m_entities = entities;
            }

            public override void OnStart(ImportContext context, IfcEntity project, ImportInfo info)
            {
                IfcModel model = context.GetIfcModel();
                m_entities.Add(model.SchemaId + " " + model.NumEntities);
                for (int i = 0; i < model.NumEntities; i++)
                {
                    IfcEntity e = model.GetEntity(i);
                    m_entities.Add("#" + e.IfcId + " " + e.IsA.Name + " wall " + (e.IsA == IfcEntityDesc.IfcWallStandardCase) + " element "
                        + e.IsKindOf(IfcEntityDesc.IfcBuildingElement) + " space " + e.IsKindOf(IfcEntityDesc.IfcSpace));
                    if (e.IsA == IfcEntityDesc.IfcLocalPlacement)
                    {
                        Matrix3d m = context.GetLocalPlacement(e);
                        m_entities.Add("placement at " + m[0, 3] + "," + m[1, 3] + "," + m[2, 3]);
                    }
                }
            }
        }

        /// <summary>
        /// Imports Building into a fresh drawing so there is content to export, then exports to
        /// IFC2X3 with ExportRecorder attached. The expected list holds three Solid3d entities,
        /// each mapped to IfcBuildingElementProxy.
        /// </summary>
        [Fact]
        public void ExportCallsTheReactorForProjectDataAndEachDrawingEntity()
        {
            HostSession host = HostSession.Current;
            host.OpenNewDrawing("ifc-export.dwg");
            host.Type("IFCIMPORT " + WriteFile("export-source.ifc", Building));
            string output = Path.Combine(TestEnvironment.Root, "export.ifc");
            var reactor = new ExportRecorder();
            try
            {
                Assert.True(reactor.AttachReactor());
                host.Type("IFCEXPORT " + output + " IFC2X3");
                host.WaitIdle();
            }
            finally
            {
                reactor.DetachReactor();
            }
            Assert.Equal(new[]
            {
                "begin IFC2X3",
                "project ifc-export",
                "latitude Double",
                "entity Solid3d IfcBuildingElementProxy True True",
                "entity Solid3d IfcBuildingElementProxy True True",
                "entity Solid3d IfcBuildingElementProxy True True",
                "end IfcCartesianPoint",
            }, reactor.Calls);
            string written = File.ReadAllText(output);
            Assert.Contains("FILE_SCHEMA(('IFC2X3'));", written);
            Assert.Matches(@"=IFCPROJECT\('[^']*',#\d+,'Tower B',", written);
            Assert.Contains(",.ELEMENT.,(47,30,0,0),", written);
            // Captures the placement reference that follows 'Part 3' as group 1 and requires a
            // later line defining that same #id as IFCLOCALPLACEMENT. The (.*\n)* part lets any
            // lines come between, so a match needs \n line ends in the file.
            Assert.Matches(@",\$,'Part 3',\$,\$,(#\d+)\);\n(.*\n)*\1=IFCLOCALPLACEMENT\(", written);

            // The written file imported again: its placements come back.
            var read = new List<string>();
            var reader = new ModelReader(read);
            try
            {
                Assert.True(reader.AttachReactor());
                host.Type("IFCIMPORT " + output);
                host.WaitIdle();
            }
            finally
            {
                reader.DetachReactor();
            }
            // The X values 3, 4 and 5 are the Calls.Count values that OnEntity put into each
            // matrix; Y 2 and Z 3 are unchanged.
            Assert.Equal(new[] { "placement at 3,2,3", "placement at 4,2,3", "placement at 5,2,3" }, read.Where(e => e.StartsWith("placement")));
        }

        /// <summary>
        /// The expected list fixes the whole order: the OnStart lines, then products parent first,
        /// the wall's made entity right after the wall, and BeforeCompletion last with success
        /// True.
        /// </summary>
        [Fact]
        public void ImportCallsTheReactorWithContextInfoAndEachProduct()
        {
            HostSession host = HostSession.Current;
            host.OpenNewDrawing("ifc-import.dwg");
            var reactor = new ImportRecorder();
            try
            {
                Assert.True(reactor.AttachReactor());
                host.Type("IFCIMPORT " + WriteFile("import.ifc", Building));
                host.WaitIdle();
            }
            finally
            {
                reactor.DetachReactor();
            }
            Assert.Equal(new[]
            {
                "start IfcProject TrueTrueFalseFalseFalse",
                "factors 0.001 1E-06 1E-09 0.0174533 1E-05",
                "point 1,2",
                "placement 1,2",
                "#10 IfcSite parent in IfcProject",
                "#11 IfcBuilding parent in IfcSite",
                "#12 IfcBuildingStorey parent in IfcBuilding",
                "#13 IfcWallStandardCase in IfcBuildingStorey",
                "made Solid3d",
                "#14 IfcSlab in IfcBuildingStorey",
                "#15 IfcSpace in IfcBuildingStorey",
                "completion True wall drawn False slab drawn True",
            }, reactor.Calls);
        }

        [Theory]
        [InlineData("IfcBoiler", IfcSchemaId.IFC2X3, false)]
        [InlineData("IfcBoiler", IfcSchemaId.IFC4, true)]
        [InlineData("IfcDimensionCurve", IfcSchemaId.IFC2X3, true)]
        [InlineData("IfcDimensionCurve", IfcSchemaId.IFC4, false)]
        public void EntitiesAreSupportedInTheSchemasThatDefineThem(string entity, IfcSchemaId schema, bool supported)
        {
            // IsFullySupported is static and is called on the test thread without Invoke.
            // IfcBoiler is supported only in IFC4 and IfcDimensionCurve only in IFC2X3.
            Assert.Equal(supported, IFCImportReactor.IsFullySupported(Desc(entity), schema));
        }

        [Fact]
        public void DescriptorsAreEqualOnlyForTheSameEntityType()
        {
            // A field and its reflected copy compare equal, while different types fail even when
            // their names share a prefix, and a null equals only a null.
            Assert.True(IfcEntityDesc.IfcWall == Desc("IfcWall"));
            Assert.False(IfcEntityDesc.IfcTable == IfcEntityDesc.IfcTShapeProfileDef);
            Assert.True(IfcEntityDesc.IfcTable != IfcEntityDesc.IfcTableColumn);
            Assert.False(IfcEntityDesc.IfcWall == null);
            Assert.True((IfcEntityDesc)null == null);
        }

        [Fact]
        public void DetachedReactorGetsNoCallback()
        {
            HostSession host = HostSession.Current;
            host.OpenNewDrawing("ifc-detach.dwg");
            var kept = new ExportRecorder();
            var detached = new ExportRecorder();
            try
            {
                Assert.True(kept.AttachReactor());
                Assert.True(detached.AttachReactor());
                // Attaching a reactor that is already attached, and detaching one that is already
                // detached, both return false.
                Assert.False(detached.AttachReactor());
                Assert.True(detached.DetachReactor());
                Assert.False(detached.DetachReactor());
                // The drawing is empty, so kept records no entity lines, only the project setup
                // around them.
                host.Type("IFCEXPORT");
                host.WaitIdle();
            }
            finally
            {
                kept.DetachReactor();
            }
            Assert.Equal(new[] { "begin IFC4", "project ifc-detach", "latitude Double", "end IfcCartesianPoint" }, kept.Calls);
            Assert.Empty(detached.Calls);
        }
    }
}
