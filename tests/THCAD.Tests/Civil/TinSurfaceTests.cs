/*
 * Reads TIN surfaces on the host. The first test builds a surface natively from the shared point
 * and triangle tables and checks the visible and full triangle lists. It also creates wall,
 * boundary and breakline constraints through CivilHost. The second draws the same surface by a
 * typed line and checks edges built from vertex pairs. Wrappers depend on their surface: disposing
 * it invalidates triangles taken from it, and disposing a vertex invalidates that vertex.
 */
using System;
using System.Linq;
using Seltevel.Civil;
using Teigha.Runtime;
using Xunit;

namespace THCAD.Tests.Civil
{
    // Inside the namespace, so that the constraint classes win over the native structs of their names.
    using global::Seltevel.Civil;

    /// <summary>
    /// A TIN surface of the drawing as a plug-in reads it: its triangles, the vertices and triangles
    /// at an edge, and the surface's constraints.
    /// </summary>
    [Collection("thcad")]
    public class TinSurfaceTests
    {
        // A 10 x 10 square in two triangles, with a hidden third triangle on its right side.
        private static readonly double[] Points = { 0, 0, 0, 10, 0, 1, 10, 10, 2, 0, 10, 3, 20, 0, 0 };
        /// <summary>
        /// Three vertex-index triples, so 0,1,2 and 0,2,3 make the square and 1,4,2 is the third
        /// triangle.
        /// </summary>
        private static readonly int[] Triangles = { 0, 1, 2, 0, 2, 3, 1, 4, 2 };

        /// <summary>
        /// Wraps the native edge between two vertex indices; an edge that no triangle has still
        /// yields a wrapper, but an invalid one.
        /// </summary>
        private static unsafe TinSurfaceEdge Edge(TinSurface surface, int vertex1, int vertex2)
            => new TinSurfaceEdge(surface, (TinSurfaceEdgeImp*)CivilHost.TinEdge(surface.UnmanagedObject, vertex1, vertex2));

        [Fact]
        public unsafe void SurfaceGivesItsTrianglesAndConstraints()
        {
            HostSession.Current.Invoke(() =>
            {
                // With triangle index 2 passed in, Triangles lists two triangles while
                // GetTriangles(true) lists all three, and both lists agree on the shared entries.
                var surface = (TinSurface)RXObject.Create(CivilHost.NewTinSurface(Points, Triangles, new[] { 2 }, true), true);
                Assert.True(surface.IsAssociative);
                TinSurfaceTriangle[] shown = surface.Triangles.ToArray();
                TinSurfaceTriangle[] all = surface.GetTriangles(true).ToArray();
                Assert.Equal(2, shown.Length);
                Assert.Equal(3, all.Length);
                Assert.Equal(shown[1], all[1]);
                Assert.True(shown[0].CompareTo(shown[1]) < 0);
                Assert.True(all[2].IsValid);

                // Constraint id 7 and mid-ordinate 0.5 come back from the wrapper; disposal
                // happens at the end of the using.
                using (var wall = new TinSurfaceWall((TinSurfaceWallImp*)CivilHost.NewTinConstraint("TinSurfaceWall", 7, 1, 0.5)))
                {
                    Assert.Equal(TinConstraintType.Wall, wall.ConstraintType);
                    Assert.Equal(TinWallType.Projected, wall.WallType);
                    Assert.Equal(7ul, wall.ConstraintId);
                    Assert.True(wall.IsDbResident);
                    Assert.Equal(0.5, wall.MidOrdinateDistance);
                    wall.Height = 2.5;
                    wall.WallSide = TinWallSide.Right;
                    Assert.Equal(2.5, wall.Height);
                    Assert.Equal(TinWallSide.Right, wall.WallSide);
                }
                using (var boundary = new TinSurfaceBoundary((TinSurfaceBoundaryImp*)CivilHost.NewTinConstraint("TinSurfaceBoundary", 8, 1, 0.0)))
                    Assert.Equal(TinBoundaryType.Hide, boundary.BoundaryType);
                using (var breakline = new TinSurfaceBreakline((TinSurfaceBreaklineImp*)CivilHost.NewTinConstraint("TinSurfaceBreakline", 9, 0, 0.0)))
                {
                    breakline.IntersectionElevation = TinIntersectionElevation.Average;
                    Assert.Equal(TinIntersectionElevation.Average, breakline.IntersectionElevation);
                    Assert.Equal(TinBreaklineType.Standard, breakline.BreaklineType);
                }

                // Disposing the surface leaves the triangle wrappers taken from it invalid.
                surface.Dispose();
                Assert.False(shown[0].IsValid);
            });
        }

        [Fact]
        public void EdgesKnowTheirVerticesAndTheTrianglesOnEitherSide()
        {
            var surface = (TinSurface)HorizontalAlignmentTests.Drawn("tin.dwg", "TINSURFACE 0,0,0 10,0,1 10,10,2 0,10,3 20,0,0 / 0,1,2 0,2,3 1,4,2")[0];
            HostSession.Current.Invoke(() =>
            {
                // Edge 0-2 is shared by triangles 0,1,2 and 0,2,3. Edge 0-1 lies only in the
                // first. No triangle holds both 1 and 3.
                TinSurfaceEdge diagonal = Edge(surface, 0, 2), border = Edge(surface, 0, 1), missing = Edge(surface, 1, 3);

                TinSurfaceTriangle[] all = surface.GetTriangles(true).ToArray();
                Assert.Equal(all[0], diagonal.Triangle1);
                Assert.Equal(all[1], diagonal.Triangle2);
                Assert.Equal(all[0], border.Triangle1);
                // A border edge has no second triangle, so Triangle2 is null.
                Assert.Null(border.Triangle2);

                Assert.Equal(diagonal.Vertex1, border.Vertex1);
                Assert.NotEqual(diagonal.Vertex2, border.Vertex2);
                // Vertex 0 is in two triangles; edge equality and hash ignore vertex order, so 2-0
                // matches 0-2.
                Assert.Equal(2, diagonal.Vertex1.Triangles.Count());
                Assert.Equal(diagonal, Edge(surface, 2, 0));
                Assert.Equal(diagonal.GetHashCode(), Edge(surface, 2, 0).GetHashCode());

                Assert.False(missing.IsValid);
                // Reading a vertex of an invalid edge throws instead of returning null.
                Assert.Throws<InvalidOperationException>(() => missing.Vertex1);

                TinSurfaceVertex vertex = border.Vertex2;
                Assert.True(vertex.IsValid);
                vertex.Dispose();
                Assert.False(vertex.IsValid);
                surface.Dispose();
            });
        }
    }
}
