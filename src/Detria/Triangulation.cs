/*
 * Triangulates a point set with NetTopologySuite's Delaunay builder, then forces every polyline
 * edge into that mesh and keeps only the triangles whose centroid lies in an outline and in no
 * hole. Callers first call SetPoints, then add outlines or auto-detected polylines, then run
 * Triangulate and read the result through EnumerateTriangles. Error records how the last run
 * ended. Triangles hold indices into the points list. When the builder returns a coordinate that
 * is not already in the list, it is appended, and because SetPoints keeps the caller's list
 * instead of copying it, those appended points show up there too.
 */
using System.Globalization;
using Orientation = NetTopologySuite.Algorithm.Orientation;
using OrientationIndex = NetTopologySuite.Algorithm.OrientationIndex;
using NetTopologySuite.Geometries;
using NetTopologySuite.Triangulate;
using NetTopologySuite.Triangulate.Polygon;

namespace Detria
{
    public struct Vec2
    {
        public double x, y;

        public Vec2(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// "x,y" with '.' as the decimal point, the form the buffer data reader takes.
        /// </summary>
        public override string ToString() => x.ToString(CultureInfo.InvariantCulture) + "," + y.ToString(CultureInfo.InvariantCulture);
    }

    public class TriangulationError
    {
        public TriangulationErrorType Type;
        public string ErrorMessage = string.Empty;
    }

    /// <summary>
    /// Constrained Delaunay triangulation of points inside outlines, less the holes: the Delaunay
    /// triangulation of the points (NetTopologySuite), into which every polyline edge is put
    /// without adding points, so thin constraint polygons (buffered faults) work too.
    /// </summary>
    public class Triangulation
    {
        /// <summary>
        /// Not readonly because SetPoints replaces it with the caller's list.
        /// </summary>
        private List<Vec2> points = new List<Vec2>();
        private readonly List<List<int>> outlines = new List<List<int>>();
        /// <summary>
        /// These are sorted into holes or extra outlines only when Triangulate runs.
        /// </summary>
        private readonly List<List<int>> autoDetected = new List<List<int>>();
        /// <summary>
        /// x, y and z hold point indices, not coordinates.
        /// </summary>
        private readonly List<Triangle> triangles = new List<Triangle>();

        /// <summary>
        /// Stays at this value until the first call to Triangulate.
        /// </summary>
        public TriangulationError Error { get; private set; } = new TriangulationError { Type = TriangulationErrorType.TriangulationNotStarted, ErrorMessage = "未开始三角剖分" };

        public void SetPoints(List<Vec2> points) => this.points = points;

        public void AddOutline(List<int> indices) => outlines.Add(indices);

        /// <summary>
        /// A polyline inside an outline is taken as a hole, otherwise as another outline.
        /// </summary>
        public void AddPolylineAutoDetectType(List<int> indices) => autoDetected.Add(indices);

        public bool Triangulate(bool delaunay)
        {
            // Cleared first, so a run that fails validation leaves no triangles behind.
            triangles.Clear();
            if (points.Count < 3) return Fail(TriangulationErrorType.LessThanThreePoints, "点数少于3个");
            if (points.Any(p => double.IsNaN(p.x) || double.IsInfinity(p.x) || double.IsNaN(p.y) || double.IsInfinity(p.y)))
                return Fail(TriangulationErrorType.NonFinitePositionFound, "存在无效坐标");
            foreach (var line in outlines.Concat(autoDetected))
            {
                // Repeated indices do not count; for example [0,1,0] has only two distinct points
                // and fails.
                if (line.Distinct().Count() < 3) return Fail(TriangulationErrorType.PolylineTooShort, "多段线少于3个点");
                if (line.Any(i => i < 0 || i >= points.Count)) return Fail(TriangulationErrorType.PolylineIndexOutOfBounds, "多段线点索引越界");
            }
            try
            {
                var factory = new GeometryFactory();
                var outlinePolygons = outlines.Select(l => Polygon(factory, l)).ToList();
                var holes = new List<Polygon>();
                foreach (var line in autoDetected)
                {
                    var polygon = Polygon(factory, line);
                    // outlinePolygons also grows inside this loop, so an auto-detected polyline
                    // lying inside an earlier one that was promoted to an outline becomes a hole.
                    // The test uses the polygon's InteriorPoint, not its first vertex.
                    if (outlinePolygons.Any(o => o.Contains(polygon.InteriorPoint))) holes.Add(polygon); else outlinePolygons.Add(polygon);
                }
                var builder = new DelaunayTriangulationBuilder();
                builder.SetSites(factory.CreateMultiPointFromCoords(points.Select(p => new Coordinate(p.x, p.y)).ToArray()));
                // Maps a coordinate to its first index, so duplicate points collapse to the lowest
                // index and a later duplicate never appears in a triangle.
                var index = new Dictionary<(double, double), int>();
                for (int i = 0; i < points.Count; i++)
                    if (!index.ContainsKey((points[i].x, points[i].y))) index[(points[i].x, points[i].y)] = i;

                var tris = Triangles(builder.GetTriangles(factory), index);
                foreach (var line in outlines.Concat(autoDetected))
                    for (int k = 0; k < line.Count; k++)
                        if (line[k] != line[(k + 1) % line.Count]) PutEdge(factory, tris, index, line[k], line[(k + 1) % line.Count]);
                foreach (var t in tris)
                {
                    // Each triangle is kept or dropped by where its centroid lies.
                    var inner = factory.CreatePoint(new Coordinate((points[t[0]].x + points[t[1]].x + points[t[2]].x) / 3, (points[t[0]].y + points[t[1]].y + points[t[2]].y) / 3));
                    // With no outlines at all, the whole Delaunay hull is kept, minus the holes.
                    bool interior = (outlinePolygons.Count == 0 || outlinePolygons.Any(o => o.Contains(inner))) && !holes.Any(h => h.Contains(inner));
                    if (interior) triangles.Add(new Triangle { x = t[0], y = t[1], z = t[2] });
                }
            }
            catch (Exception ex)
            {
                // Any exception from the geometry code is reported as AssertionFailed carrying its
                // message.
                return Fail(TriangulationErrorType.AssertionFailed, ex.Message);
            }
            // A successful run clears any earlier error.
            Error = new TriangulationError { Type = TriangulationErrorType.NoError };
            return true;
        }

        /// <summary>
        /// The interior triangles, clockwise when cwTriangles is true, else counterclockwise.
        /// </summary>
        public IEnumerable<Triangle> EnumerateTriangles(bool cwTriangles)
        {
            foreach (var t in triangles)
            {
                Vec2 a = points[t.x], b = points[t.y], c = points[t.z];
                // The sign of the cross product gives the winding: for a(0,0), b(1,0), c(0,1) it
                // is 1·1−0·0 = 1, which is counterclockwise.
                bool cw = (b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x) < 0;
                // Swapping the last two indices reverses the winding.
                yield return cw == cwTriangles ? t : new Triangle { x = t.x, y = t.z, z = t.y };
            }
        }

        /// <summary>The triangles as counterclockwise index triples.</summary>
        private List<int[]> Triangles(Geometry result, Dictionary<(double, double), int> index)
        {
            var tris = new List<int[]>();
            for (int i = 0; i < result.NumGeometries; i++)
            {
                var c = result.GetGeometryN(i).Coordinates;
                int a = IndexOf(index, c[0]), b = IndexOf(index, c[1]), d = IndexOf(index, c[2]);
                // Clockwise triples are reordered, so every stored triangle is counterclockwise;
                // PutEdge's rim walk relies on this.
                tris.Add(Orientation.Index(c[0], c[1], c[2]) == OrientationIndex.Clockwise ? new[] { a, d, b } : new[] { a, b, d });
            }
            return tris;
        }

        private Coordinate C(int i) => new Coordinate(points[i].x, points[i].y);

        /// <summary>
        /// Makes a-b an edge of the triangulation: a point lying on it splits it; otherwise the
        /// triangles it crosses are taken out and the polygons on either side of it are
        /// triangulated again from their own corners.
        /// </summary>
        private void PutEdge(GeometryFactory factory, List<int[]> tris, Dictionary<(double, double), int> index, int a, int b)
        {
            // Nothing to do if the edge already exists.
            if (tris.Any(t => t.Contains(a) && t.Contains(b))) return;
            Coordinate ca = C(a), cb = C(b);
            // Finds the points strictly between a and b: collinear with them, equal to neither,
            // and with distances to a and b summing to the segment length within a 1e-12 relative
            // tolerance.
            var on = Enumerable.Range(0, points.Count).Where(i => Orientation.Index(ca, cb, C(i)) == OrientationIndex.Collinear
                && C(i).Distance(ca) > 0 && C(i).Distance(cb) > 0 && C(i).Distance(ca) + C(i).Distance(cb) <= ca.Distance(cb) * (1 + 1e-12)).ToList();
            if (on.Count > 0)
            {
                // The point nearest a is taken first; the recursion on m-b handles any further
                // points along the segment.
                int m = on.OrderBy(i => C(i).Distance(ca)).First();
                PutEdge(factory, tris, index, a, m);
                PutEdge(factory, tris, index, m, b);
                return;
            }
            // A proper crossing needs p and q strictly on opposite sides of a-b, and a and b
            // strictly on opposite sides of p-q. Orientation indices are −1, 0 or 1, so a shared
            // endpoint gives 0 and does not count.
            bool Crosses(int p, int q) => (int)Orientation.Index(ca, cb, C(p)) * (int)Orientation.Index(ca, cb, C(q)) < 0 && (int)Orientation.Index(C(p), C(q), ca) * (int)Orientation.Index(C(p), C(q), cb) < 0;
            var crossed = tris.Where(t => Crosses(t[0], t[1]) || Crosses(t[1], t[2]) || Crosses(t[2], t[0])).ToList();
            tris.RemoveAll(crossed.Contains);
            var edges = crossed.SelectMany(t => new[] { (t[0], t[1]), (t[1], t[2]), (t[2], t[0]) }).ToList();
            // Edges whose reverse is missing form the boundary of the removed cavity. Each rim
            // vertex maps to the next one counterclockwise. If one vertex starts two such edges,
            // ToDictionary throws and the run ends as AssertionFailed.
            var rim = edges.Where(e => !edges.Contains((e.Item2, e.Item1))).ToDictionary(e => e.Item1, e => e.Item2);
            foreach (var (from, to) in new[] { (a, b), (b, a) })
            {
                // Walks the rim from one end of the edge to the other, once on each side. The
                // count guard stops a walk that never reaches the target.
                var ring = new List<int> { from };
                while (ring[ring.Count - 1] != to && ring.Count <= rim.Count) ring.Add(rim[ring[ring.Count - 1]]);
                // Repeats the first point so the ring is closed, as CreatePolygon requires.
                ring.Add(from);
                // Each side polygon is triangulated from its own corners, and the result is mapped
                // back to point indices.
                var side = ConstrainedDelaunayTriangulator.Triangulate(factory.CreatePolygon(ring.Select(C).ToArray()));
                tris.AddRange(Triangles(side, index));
            }
        }

        private Polygon Polygon(GeometryFactory factory, List<int> line)
        {
            var coords = line.Select(i => new Coordinate(points[i].x, points[i].y)).ToList();
            // Closes an open polyline by repeating its first coordinate.
            if (!coords[0].Equals2D(coords[coords.Count - 1])) coords.Add(coords[0]);
            return factory.CreatePolygon(coords.ToArray());
        }

        private int IndexOf(Dictionary<(double, double), int> index, Coordinate c)
        {
            // A coordinate not already known is appended to points and registered in the index, so
            // the triangles can refer to it.
            if (!index.TryGetValue((c.X, c.Y), out int i))
            {
                points.Add(new Vec2(c.X, c.Y));
                i = index[(c.X, c.Y)] = points.Count - 1;
            }
            return i;
        }

        private bool Fail(TriangulationErrorType type, string message)
        {
            // Records why the run stopped, for callers that read Error after a false return.
            Error = new TriangulationError { Type = type, ErrorMessage = message };
            return false;
        }
    }
}
