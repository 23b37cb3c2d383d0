/*
 * Runs BIM API calls on the host through HostSession.Invoke. Each test either gathers values
 * inside the callback and asserts on them after it returns, or asserts directly inside it. The
 * tests cover wrapper identity: copy constructors, Cast, equality, SetNull and asset creation. The
 * profile test needs an open drawing, so it opens one before Invoke and types CLOSE afterwards.
 * The workspace test switches WSCURRENT by a typed command and waits for idle before each query.
 * The xUnit "thcad" collection makes these tests run one at a time against the shared host
 * session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BimApi;
using Seltevel.ApplicationServices;
using Seltevel.Bim;
using Teigha.Geometry;
using Xunit;

namespace THCAD.Tests.Bim
{
    /// <summary>
    /// The BIM API as a plug-in calls it in thcad.exe: objects, material assets, profiles and the
    /// BIM utility functions.
    /// </summary>
    [Collection("thcad")]
    public class BimTests
    {
        /// <summary>
        /// Read again on every use, so each call goes to whichever session is current at that
        /// moment.
        /// </summary>
        private static HostSession Host => HostSession.Current;

        /// <summary>A curve of the plug-in's own, for a profile's design.</summary>
        private sealed class PluginCurve : Curve3d
        {
            /// <summary>
            /// The base receives a zero native handle. These curves serve only as list members, so
            /// the test can check that GetProfileCurves hands back the same loop.
            /// </summary>
            public PluginCurve() : base(IntPtr.Zero, false)
            {
            }
        }

        [Fact]
        public void ObjectsAreCreatedCopiedAndNamed()
        {
            // The loop below names every object after its GetTypeDesc. The expected list shows
            // this equals GetTypeName, for example "n-BimBuilding".
            var seen = Host.Invoke(() =>
            {
                // The same material object is listed on its own and also used to build the ply, so
                // the ply and the material share one instance.
                var material = new BIMMaterial { Name = "Brick", Description = "Clay brick" };
                var objects = new BIMObject[]
                {
                    new BIMBuilding(), new BIMStory(), new BIMRoom(), new BIMSpatialLocation(), material,
                    new BIMPly(material, default(MaterialFunction), 0.24), new BIMComposition(),
                };
                var result = new List<string>();
                foreach (BIMObject o in objects)
                {
                    o.Name = "n-" + o.GetTypeDesc;
                    o.Description = "d-" + o.GetTypeDesc;
                }
                var room = (BIMRoom)objects[2];
                // This is set after the naming loop and replaces the room's Name: the room copy
                // reads "Kitchen" but keeps "d-BimRoomObject" as its description.
                room.RoomName = "Kitchen";
                // Each copy comes from its type's copy constructor; the expected strings show that
                // name and description come through unchanged.
                var copies = new BIMObject[]
                {
                    new BIMBuilding((BIMBuilding)objects[0]), new BIMStory((BIMStory)objects[1]), new BIMRoom(room),
                    new BIMSpatialLocation((BIMSpatialLocation)objects[3]), new BIMMaterial(material),
                    new BIMPly((BIMPly)objects[5]), new BIMComposition((BIMComposition)objects[6]),
                };
                foreach (BIMObject c in copies)
                    result.Add(c.GetTypeName + "|" + c.Name + "|" + c.Description);
                return result;
            });
            Assert.Equal(new[]
            {
                "BimBuilding|n-BimBuilding|d-BimBuilding",
                "BimStory|n-BimStory|d-BimStory",
                "BimRoomObject|Kitchen|d-BimRoomObject",
                "BimSpatialLocation|n-BimSpatialLocation|d-BimSpatialLocation",
                "BimMaterial|n-BimMaterial|d-BimMaterial",
                "BimPly|n-BimPly|d-BimPly",
                "BimComposition|n-BimComposition|d-BimComposition",
            }, seen);
        }

        [Fact]
        public void CastGivesNullWhenTheKindDiffers()
        {
            Host.Invoke(() =>
            {
                var building = new BIMBuilding { Name = "Tower" };
                var material = new BIMMaterial();
                // A building cast to a spatial location keeps its name "Tower" and casts back to a
                // building. Casts across unrelated kinds return null, and so does a null input.
                BIMSpatialLocation location = BIMSpatialLocation.Cast(building);
                Assert.NotNull(location);
                Assert.Equal("Tower", location.Name);
                Assert.NotNull(BIMBuilding.Cast(location));
                Assert.Null(BIMStory.Cast(building));
                Assert.Null(BIMSpatialLocation.Cast(material));
                Assert.NotNull(BIMComposition.Cast(new BIMComposition()));
                Assert.Null(BIMComposition.Cast(material));
                Assert.Null(BIMBuilding.Cast(null));
            });
        }

        [Fact]
        public void CopiesAreEqualAndSeparateObjectsAreNot()
        {
            Host.Invoke(() =>
            {
                var room = new BIMRoom();
                var copy = new BIMRoom(room);
                var other = new BIMRoom();
                // A copy compares equal to its source under ==, Equals and GetHashCode. A
                // separately constructed room does not, and no room equals null.
                Assert.True(room == copy);
                Assert.False(room != copy);
                Assert.True(room.Equals(copy));
                Assert.Equal(room.GetHashCode(), copy.GetHashCode());
                Assert.True(room != other);
                Assert.False(room == null);
                // Renaming through the copy changes the source's Name. The copy constructor
                // therefore gives a second handle on the same object, not a clone.
                copy.RoomName = "Hall";
                Assert.Equal("Hall", room.Name);
                var location = new BIMSpatialLocation(new BIMStory());
                Assert.True(location == new BIMSpatialLocation(location));
            });
        }

        [Fact]
        public void SetNullMakesOnlyThatObjectNull()
        {
            Host.Invoke(() =>
            {
                var story = new BIMStory { Name = "Level 2" };
                var copy = new BIMStory(story);
                Assert.False(story.IsNull());
                // SetNull clears only this handle. The copy keeps "Level 2", the nulled handle
                // reads Name as "", and the two no longer compare equal.
                story.SetNull();
                Assert.True(story.IsNull());
                Assert.Equal("", story.Name);
                Assert.False(copy.IsNull());
                Assert.Equal("Level 2", copy.Name);
                Assert.True(story != copy);
                var ply = new BIMPly();
                ply.SetNull();
                Assert.True(ply.IsNull());
            });
        }

        [Fact]
        public void MaterialAssetsAreMadeOnRequest()
        {
            var seen = Host.Invoke(() =>
            {
                var material = new BIMMaterial();
                var result = new List<bool>();
                // With false, nothing is created and the wrapper's pointer is zero. With true, the
                // assets are made. A copy's later false call then finds them, so assets belong to
                // the shared object.
                using (BIMInformationalAssets missing = material.GetInformationAssets(false))
                    result.Add(missing.UnmanagedObject != IntPtr.Zero);
                using (BIMInformationalAssets made = material.GetInformationAssets(true))
                    result.Add(made.UnmanagedObject != IntPtr.Zero);
                using (BIMInformationalAssets again = new BIMMaterial(material).GetInformationAssets(false))
                    result.Add(again.UnmanagedObject != IntPtr.Zero);
                using (BIMPhysicalAssets physical = material.GetPhysicalAssets(false))
                    result.Add(physical.UnmanagedObject != IntPtr.Zero);
                using (BIMAssets bim = material.GetBimAssets(true))
                {
                    result.Add(bim.UnmanagedObject != IntPtr.Zero);
                    // The handle is nulled before the using block disposes it.
                    bim.SetNull();
                }
                return result;
            });
            // In order: informational absent, then created, then seen through the copy; physical
            // never created; BIM assets created.
            Assert.Equal(new[] { false, true, true, false, true }, seen);
        }

        [Fact]
        public void ProfileWithDesignIsValidAndSaved()
        {
            // SaveProfile needs the active document's database, so a drawing is opened before the
            // callback runs.
            Host.OpenNewDrawing("profile.dwg");
            Host.Invoke(() =>
            {
                var database = Application.DocumentManager.MdiActiveDocument.Database;
                var loop = new List<Curve3d> { new PluginCurve(), new PluginCurve() };
                // One loop of two curves makes a valid profile. A null curve list makes an invalid
                // one, which has no curves and whose save reports InvalidInput.
                using (var profile = new BIMProfile(new List<List<Curve3d>> { loop }))
                using (var empty = new BIMProfile(null))
                {
                    Assert.True(BIMProfile.IsValid(profile));
                    List<List<Curve3d>> curves = profile.GetProfileCurves();
                    Assert.Single(curves);
                    Assert.Equal(loop, curves[0]);
                    Assert.Equal(BimResStatus.Success, profile.SaveProfile(database));

                    Assert.False(BIMProfile.IsValid(empty));
                    Assert.Empty(empty.GetProfileCurves(database));
                    Assert.Equal(BimResStatus.InvalidInput, empty.SaveProfile(database));
                    Assert.False(BIMProfile.IsValid(null));
                }
            });
            // The drawing is closed by a typed command after Invoke returns. WaitIdle lets the
            // close finish before the next test uses the host.
            Host.Type("CLOSE");
            Host.WaitIdle();
        }

        [Fact]
        public void BimIsAvailableInTheBimAndArchitectureWorkspaces()
        {
            var seen = new List<bool>();
            foreach (string workspace in new[] { "BIM", "Architecture", "Drafting" })
            {
                // The command is typed and allowed to settle before IsBimAvailable is asked, so
                // each answer reflects that workspace. Drafting is expected to give false.
                Host.Type("SETVAR WSCURRENT " + workspace);
                Host.WaitIdle();
                seen.Add(Host.Invoke(() => BimUtilityFunctions.IsBimAvailable()));
            }
            Assert.Equal(new[] { true, true, false }, seen);
        }

        [Fact]
        public void CheckBimStatusThrowsTheStatusNameUnlessSuccess()
        {
            // Called outside Invoke. Success returns quietly; any other status throws
            // System.Exception named without the kRes prefix, so kResInvalidInput gives
            // "InvalidInput".
            BimUtilityFunctions.CheckBimStatus(ResultStatus.kResSuccess);
            var error = Assert.Throws<Exception>(() => BimUtilityFunctions.CheckBimStatus(ResultStatus.kResInvalidInput));
            Assert.Equal("InvalidInput", error.Message);
        }
    }
}
