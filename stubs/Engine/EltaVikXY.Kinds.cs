// Stand-in for the native drawing engine (not available here): the element kinds the program branches on, groups, Voronoi cells and library symbols.
using NetTopologySuite.Triangulate;
using Nts = NetTopologySuite.Geometries;

namespace EltaVikDrawLib
{
    public partial class EltaVikXY
    {
        #region 图元种类
        /// <summary>Heads of the text form that name a kind the program branches on, and the geometry each is held as.</summary>
        internal static readonly Dictionary<string, EK> HeadKinds = new Dictionary<string, EK> { ["Fault"] = EK.Curve, ["Border"] = EK.Curve, ["Well"] = EK.Point };
        /// <summary>The element type each of those kinds is reported as (a boundary is the type the code calls Dmt).</summary>
        static readonly Dictionary<string, DrawElementType> HeadTypes = new Dictionary<string, DrawElementType> { ["Fault"] = DrawElementType.Fault, ["Border"] = DrawElementType.Dmt, ["Well"] = DrawElementType.Well };
        #endregion

        #region 组合
        /// <summary>The element with the others of its group.</summary>
        IEnumerable<EngElem> Members(EngElem e) => e.Group == 0 ? new[] { e } : doc.Elems.Where(x => x.Group == e.Group);
        /// <summary>A click selects (or with Shift/Ctrl deselects) the element with its whole group.</summary>
        void ToggleMembers(EngElem hit)
        {
            bool on = !selection.Contains(hit.Id);
            foreach (var e in Members(hit).ToList()) if (on) selection.Add(e.Id); else selection.Remove(e.Id);
        }
        /// <summary>Groups touched by the selection are selected whole.</summary>
        void SelectWholeGroups()
        {
            foreach (var e in Selected().Where(e => e.Group != 0).ToList()) foreach (var m in Members(e).ToList()) selection.Add(m.Id);
        }
        /// <summary>Joins the selected elements into one new group; the position of its first element, 0 when fewer than two are selected.</summary>
        public long Select_CreateGroup()
        {
            var sel = Selected().ToList();
            if (sel.Count < 2) return 0;
            Record();
            long group = doc.NextId++;
            foreach (var e in sel) e.Group = group;
            Changed();
            return sel[0].Id;
        }
        /// <summary>Splits every group that has a selected element; count is how many groups were split.</summary>
        public bool Select_UngroupAll(ref int count)
        {
            var groups = new HashSet<long>(Selected().Where(e => e.Group != 0).Select(e => e.Group));
            count = groups.Count;
            if (count == 0) return false;
            Record();
            foreach (var e in doc.Elems.Where(e => groups.Contains(e.Group))) e.Group = 0;
            Changed();
            return true;
        }
        /// <summary>Whether a selected element belongs to a group.</summary>
        public bool Select_IsGrouped() => Selected().Any(e => e.Group != 0);
        #endregion

        #region 泰森多边形
        /// <summary>Voronoi cells of the sample points inside the selected closed curve, cut to it, as closed curves named after their
        /// points in the layer "Voronoi"; the number of cells, 0 without a selected closed curve or with fewer than two points in it.</summary>
        public int CreateVoronoi()
        {
            var border = SelectedBorder();
            if (border == null) return 0;
            var sites = doc.Elems.Where(e => TypeOf(e) == DrawElementType.Point && Inside(e, border.Nodes)).GroupBy(e => (e.X, e.Y)).Select(g => g.First()).ToList();
            if (sites.Count < 2) return 0;
            var gf = new Nts.GeometryFactory();
            var ring = border.Nodes.Select(n => new Nts.Coordinate(n[0], n[1])).ToList();
            if (!ring[0].Equals2D(ring[ring.Count - 1])) ring.Add(ring[0].Copy());
            var area = gf.CreatePolygon(ring.ToArray());
            var builder = new VoronoiDiagramBuilder { ClipEnvelope = area.EnvelopeInternal };
            builder.SetSites(sites.Select(e => new Nts.Coordinate(e.X, e.Y)).ToList());
            Record();
            int n = 0;
            foreach (var cell in builder.GetDiagram(gf).Geometries)
            {
                var site = (Nts.Coordinate)cell.UserData;
                var name = sites.First(e => e.X == site.X && e.Y == site.Y).Name;
                var cut = cell.Intersection(area);
                for (int i = 0; i < cut.NumGeometries; i++)
                {
                    if (!(cut.GetGeometryN(i) is Nts.Polygon part) || part.IsEmpty) continue;
                    var nodes = part.ExteriorRing.Coordinates.Select(c => new[] { c.X, c.Y, 0.0 }).ToList();
                    nodes.RemoveAt(nodes.Count - 1);
                    doc.Add(new EngElem { Kind = EK.Curve, Closed = true, Name = name, Nodes = nodes }, "Voronoi");
                    n++;
                }
            }
            if (n == 0) undo.Pop(); else Changed();
            return n;
        }
        #endregion

        #region 符号库
        /// <summary>Draws a library symbol: the file of that name under the library folder (the text form, a point table or an image),
        /// its elements fitted into the box; false when it cannot be read or holds nothing.</summary>
        public static bool MarkLibraryDrawByName(string name, IntPtr hdc, int cx, int cy)
        {
            if (string.IsNullOrEmpty(symbolLibraryPath) || string.IsNullOrEmpty(name)) return false;
            var d = new EngDoc();
            try { if (!d.Load(Path.Combine(symbolLibraryPath, name))) return false; }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException) { return false; }
            return DrawInBox(d, hdc, cx, cy);
        }
        /// <summary>Draws the elements of a document fitted into a box of cx by cy pixels on a transparent ground.</summary>
        static bool DrawInBox(EngDoc d, IntPtr hdc, int cx, int cy)
        {
            if (d.Elems.Count == 0) return false;
            var view = new EltaVikXY { doc = d, backColor = Color.Transparent };
            view.SetScreenRect(cx, cy);
            view.ViewAll();
            using (var g = Graphics.FromHdc(hdc)) view.Render(g, false);
            return true;
        }
        #endregion
    }
}
