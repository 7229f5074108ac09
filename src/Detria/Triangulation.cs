using System.Globalization;
using NetTopologySuite.Geometries;
using NetTopologySuite.Triangulate;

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
    /// Constrained Delaunay triangulation of points inside outlines, less the holes. The work is
    /// done by NetTopologySuite's conforming builder; points it adds on constraint edges are
    /// appended to the list given to SetPoints, so triangle indices always refer to that list.
    /// </summary>
    public class Triangulation
    {
        private List<Vec2> points = new List<Vec2>();
        private readonly List<List<int>> outlines = new List<List<int>>();
        private readonly List<List<int>> autoDetected = new List<List<int>>();
        private readonly List<Triangle> triangles = new List<Triangle>();

        public TriangulationError Error { get; private set; } = new TriangulationError { Type = TriangulationErrorType.TriangulationNotStarted, ErrorMessage = "未开始三角剖分" };

        public void SetPoints(List<Vec2> points) => this.points = points;

        public void AddOutline(List<int> indices) => outlines.Add(indices);

        /// <summary>
        /// A polyline inside an outline is taken as a hole, otherwise as another outline.
        /// </summary>
        public void AddPolylineAutoDetectType(List<int> indices) => autoDetected.Add(indices);

        public bool Triangulate(bool delaunay)
        {
            triangles.Clear();
            if (points.Count < 3) return Fail(TriangulationErrorType.LessThanThreePoints, "点数少于3个");
            if (points.Any(p => double.IsNaN(p.x) || double.IsInfinity(p.x) || double.IsNaN(p.y) || double.IsInfinity(p.y)))
                return Fail(TriangulationErrorType.NonFinitePositionFound, "存在无效坐标");
            foreach (var line in outlines.Concat(autoDetected))
            {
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
                    if (outlinePolygons.Any(o => o.Contains(polygon.InteriorPoint))) holes.Add(polygon); else outlinePolygons.Add(polygon);
                }
                var builder = new ConformingDelaunayTriangulationBuilder();
                builder.SetSites(factory.CreateMultiPointFromCoords(points.Select(p => new Coordinate(p.x, p.y)).ToArray()));
                builder.Constraints = factory.CreateMultiLineString(outlinePolygons.Concat(holes).Select(p => (LineString)p.ExteriorRing).ToArray());
                var index = new Dictionary<(double, double), int>();
                for (int i = 0; i < points.Count; i++)
                    if (!index.ContainsKey((points[i].x, points[i].y))) index[(points[i].x, points[i].y)] = i;

                var result = builder.GetTriangles(factory);
                for (int i = 0; i < result.NumGeometries; i++)
                {
                    var tri = (Polygon)result.GetGeometryN(i);
                    var inner = tri.InteriorPoint;
                    bool interior = (outlinePolygons.Count == 0 || outlinePolygons.Any(o => o.Contains(inner))) && !holes.Any(h => h.Contains(inner));
                    if (!interior) continue;
                    var c = tri.Coordinates;
                    triangles.Add(new Triangle { x = IndexOf(index, c[0]), y = IndexOf(index, c[1]), z = IndexOf(index, c[2]) });
                }
            }
            catch (Exception ex)
            {
                return Fail(TriangulationErrorType.AssertionFailed, ex.Message);
            }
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
                bool cw = (b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x) < 0;
                yield return cw == cwTriangles ? t : new Triangle { x = t.x, y = t.z, z = t.y };
            }
        }

        private Polygon Polygon(GeometryFactory factory, List<int> line)
        {
            var coords = line.Select(i => new Coordinate(points[i].x, points[i].y)).ToList();
            if (!coords[0].Equals2D(coords[coords.Count - 1])) coords.Add(coords[0]);
            return factory.CreatePolygon(coords.ToArray());
        }

        private int IndexOf(Dictionary<(double, double), int> index, Coordinate c)
        {
            if (!index.TryGetValue((c.X, c.Y), out int i))
            {
                points.Add(new Vec2(c.X, c.Y));
                i = index[(c.X, c.Y)] = points.Count - 1;
            }
            return i;
        }

        private bool Fail(TriangulationErrorType type, string message)
        {
            Error = new TriangulationError { Type = type, ErrorMessage = message };
            return false;
        }
    }
}
