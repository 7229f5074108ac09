// Stand-in for the native drawing engine (not available here): curve editing items (trim, extend, curve processes, inner name, node edits) and curve merging.
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Buffer;
using NetTopologySuite.Simplify;
using UCDraw;

namespace EltaVikDrawLib
{
    public partial class EltaVikXY
    {
        #region 曲线编辑
        static readonly string[] nodeModes = { "MoveNode", "AddNode", "DeleteNode", "DeleteMultNode" };
        static readonly GeometryFactory geometry = new GeometryFactory();
        double extendLength = 100;
        int mergeMode;
        bool mergeDeleteOld = true;

        /// <summary>The length 延伸曲线 adds to the picked end of a curve.</summary>
        public void SetCurveExtendLength(double length) => extendLength = length;
        public double GetCurveExtendLength() => extendLength;
        /// <summary>合并曲线: 0 与 (intersection), 1 或 (union), 2 非 (first less second), 3 相交 (both cut into their pieces); deleteOld removes the picked curves.</summary>
        public void SetLinkCurveMergeMode(int mode, bool deleteOld) { mergeMode = mode; mergeDeleteOld = deleteOld; }

        /// <summary>Drags along a curve, and node edits of ITEM_CURVE_EDIT (its text names the mode), that feedback follows.</summary>
        bool IsCurveEditDrag => Is(DrawItemType.ITEM_CURVE_INNAME) || (Is(DrawItemType.ITEM_CURVE_EDIT) && nodeModes.Contains(itemText));

        /// <summary>The curve items on the button's release; false when the item is not one of them.</summary>
        bool CurveEditUp(int x, int y, bool dragged)
        {
            double rx = GetRealX(x), ry = GetRealY(y);
            if (Is(DrawItemType.ITEM_TRIM_CURVE)) TrimAt(PickCurve(x, y), rx, ry);
            else if (Is(DrawItemType.ITEM_EXTEND_CURVE)) ExtendAt(PickCurve(x, y), rx, ry);
            else if (Is(DrawItemType.ITEM_CURVE_PROCESS)) ProcessCurve(PickCurve(x, y));
            else if (Is(DrawItemType.ITEM_CURVE_INNAME)) MoveName(PickCurve(downPt.X, downPt.Y), rx, ry);
            else if (IsCurveEditDrag) EditNode(x, y, dragged);
            else return false;
            return true;
        }

        void DrawCurveEditFeedback(Graphics g, Pen pen)
        {
            if (!IsCurveEditDrag) return;
            if (itemText == "DeleteMultNode") g.DrawRectangle(pen, Rectangle.FromLTRB(Math.Min(downPt.X, curPt.X), Math.Min(downPt.Y, curPt.Y), Math.Max(downPt.X, curPt.X), Math.Max(downPt.Y, curPt.Y)));
            else g.DrawLine(pen, downPt, curPt);
        }

        /// <summary>The shape a drag item makes, "" for the other items.</summary>
        string ShapeOfItem() => Is(DrawItemType.ITEM_RECTANGLE, DrawItemType.ITEM_2POINT_TO_RECT) ? "Rectangle" : Is(DrawItemType.ITEM_ELLIPSE) ? "Ellipse"
            : Is(DrawItemType.ITEM_CIRCLE) ? "Circle" : Is(DrawItemType.ITEM_ARC) ? (IsOpenArc ? "Arc" : itemText) : Is(DrawItemType.ITEM_EQUILATERAL) ? "Polygon" : "";

        /// <summary>The curve whose line passes within a few pixels of a screen point (inside a closed curve does not count).</summary>
        EngElem PickCurve(int sx, int sy)
        {
            var e = HitTest(sx, sy);
            return e != null && e.Kind == EK.Curve && e.Nodes.Count > 1 && Dist(e, GetRealX(sx), GetRealY(sy)) <= Tol * scaleX ? e : null;
        }

        static double Len(double[][] seg) => Math.Sqrt((seg[1][0] - seg[0][0]) * (seg[1][0] - seg[0][0]) + (seg[1][1] - seg[0][1]) * (seg[1][1] - seg[0][1]));
        static bool IsRing(EngElem e) => e.Closed && e.Nodes.Count > 2;
        static int SegCount(EngElem e) => IsRing(e) ? e.Nodes.Count : e.Nodes.Count - 1;
        /// <summary>The point at s along the curve: segment floor(s), fraction s - floor(s).</summary>
        static double[] At(EngElem e, double s)
        {
            int n = e.Nodes.Count, i = (int)Math.Floor(s);
            if (i >= SegCount(e)) return (double[])e.Nodes[IsRing(e) ? 0 : n - 1].Clone();
            double t = s - i;
            var p = e.Nodes[i % n]; var q = e.Nodes[(i + 1) % n];
            return new[] { p[0] + t * (q[0] - p[0]), p[1] + t * (q[1] - p[1]), p[2] + t * (q[2] - p[2]) };
        }
        /// <summary>Where along the curve (segment + fraction) the nearest point to (x, y) lies.</summary>
        static double Param(EngElem e, double x, double y)
        {
            double best = double.MaxValue, s = 0;
            int i = 0;
            foreach (var seg in Segments(e))
            {
                double d = SegDist(seg[0], seg[1], x, y);
                if (d < best) { best = d; s = i + Fraction(seg, x, y); }
                i++;
            }
            return s;
        }
        static double Fraction(double[][] seg, double x, double y)
        {
            double dx = seg[1][0] - seg[0][0], dy = seg[1][1] - seg[0][1], l = dx * dx + dy * dy;
            return l == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - seg[0][0]) * dx + (y - seg[0][1]) * dy) / l));
        }
        /// <summary>The nodes of the curve from s0 to s1 (s1 may pass the end of a closed curve).</summary>
        static List<double[]> Piece(EngElem e, double s0, double s1)
        {
            var nodes = new List<double[]> { At(e, s0) };
            for (int k = (int)Math.Floor(s0) + 1; k < s1; k++) nodes.Add((double[])e.Nodes[k % e.Nodes.Count].Clone());
            nodes.Add(At(e, IsRing(e) ? s1 % SegCount(e) : s1));
            return nodes;
        }

        /// <summary>剪切曲线: removes the piece of the curve at (x, y) between its crossings with the other visible curves.</summary>
        void TrimAt(EngElem e, double x, double y)
        {
            if (e == null) return;
            int segs = SegCount(e);
            var mine = Segments(e).ToList();
            var cuts = new List<double>();
            foreach (var o in doc.Elems.Where(o => o != e && o.Kind == EK.Curve && doc.Visible(o)))
                foreach (var t in Segments(o))
                    for (int i = 0; i < mine.Count; i++)
                    {
                        var p = Cross(mine[i], t);
                        if (p != null) cuts.Add(i + Fraction(mine[i], p[0], p[1]));
                    }
            double s = Param(e, x, y);
            double a = cuts.Where(c => c < s).DefaultIfEmpty(double.NaN).Max(), b = cuts.Where(c => c > s).DefaultIfEmpty(double.NaN).Min();
            if (IsRing(e))
            {
                if (cuts.Distinct().Count() < 2) return;
                if (double.IsNaN(a)) a = cuts.Max() - segs;
                if (double.IsNaN(b)) { b = cuts.Min(); a -= segs; }
                Record();
                e.Nodes = Piece(e, b, a + segs);
                e.Closed = false;
                Changed();
                return;
            }
            bool head = !double.IsNaN(a) && a > 1e-9, tail = !double.IsNaN(b) && b < segs - 1e-9;
            if (!head && !tail) return;
            Record();
            var rest = tail ? Piece(e, b, segs) : null;
            if (head) e.Nodes = Piece(e, 0, a); else e.Nodes = rest;
            if (head && tail)
            {
                var r = e.Clone();
                r.Nodes = rest;
                r.Id = doc.NextId++;
                doc.Elems.Insert(doc.Elems.IndexOf(e) + 1, r);
            }
            Changed();
        }

        /// <summary>延伸曲线: the end of the open curve nearer to (x, y) goes on along its last segment by the extension length.</summary>
        void ExtendAt(EngElem e, double x, double y)
        {
            if (e == null || e.Closed) return;
            int n = e.Nodes.Count;
            bool first = SegDist(e.Nodes[0], e.Nodes[0], x, y) < SegDist(e.Nodes[n - 1], e.Nodes[n - 1], x, y);
            var end = e.Nodes[first ? 0 : n - 1]; var prev = e.Nodes[first ? 1 : n - 2];
            double dx = end[0] - prev[0], dy = end[1] - prev[1], l = Math.Sqrt(dx * dx + dy * dy);
            if (l == 0) return;
            Record();
            end[0] += dx / l * extendLength; end[1] += dy / l * extendLength;
            Changed();
        }

        /// <summary>曲线处理 on the picked curve, the item's text naming which: Smooth, ToCurve, Broaden, Simplify.</summary>
        void ProcessCurve(EngElem e)
        {
            if (e == null) return;
            List<double[]> nodes = e.Nodes;
            bool closed = e.Closed;
            switch (itemText)
            {
                case "Smooth":
                    // three passes of corner cutting (each corner cut at a quarter of its segments; an open curve keeps its ends)
                    for (int pass = 0; pass < 3; pass++)
                    {
                        var cut = new List<double[]>();
                        if (!closed) cut.Add(nodes[0]);
                        int segs = closed && nodes.Count > 2 ? nodes.Count : nodes.Count - 1;
                        for (int i = 0; i < segs; i++)
                        {
                            var p = nodes[i]; var q = nodes[(i + 1) % nodes.Count];
                            cut.Add(new[] { 0.75 * p[0] + 0.25 * q[0], 0.75 * p[1] + 0.25 * q[1], 0.75 * p[2] + 0.25 * q[2] });
                            cut.Add(new[] { 0.25 * p[0] + 0.75 * q[0], 0.25 * p[1] + 0.75 * q[1], 0.25 * p[2] + 0.75 * q[2] });
                        }
                        if (!closed) cut.Add(nodes[nodes.Count - 1]);
                        nodes = cut;
                    }
                    break;
                case "ToCurve":
                    // an arc or shape becomes a plain curve of its nodes
                    if (e.Shape.Length == 0) return;
                    break;
                case "Broaden":
                    {
                        // the outline at a pick tolerance around the line (flat ends, mitred corners)
                        var bp = new BufferParameters { EndCapStyle = EndCapStyle.Flat, JoinStyle = JoinStyle.Mitre };
                        var outline = BufferOp.Buffer(IsRing(e) ? (Geometry)ToPolygon(e.Nodes) : Line(e.Nodes, false), Tol * scaleX, bp);
                        var poly = Polygons(outline).OrderByDescending(p => p.Area).FirstOrDefault();
                        if (poly == null) return;
                        nodes = Ring(poly.ExteriorRing);
                        closed = true;
                        break;
                    }
                case "Simplify":
                    // Douglas–Peucker: nodes within the pick tolerance of the line kept are dropped
                    nodes = Nodes(DouglasPeuckerSimplifier.Simplify(Line(e.Nodes, closed), Tol * scaleX).Coordinates, closed);
                    if (nodes.Count == e.Nodes.Count || nodes.Count < (closed ? 3 : 2)) return;
                    break;
                default: return;
            }
            Record();
            e.Nodes = nodes;
            e.Closed = closed;
            e.Shape = "";
            Changed();
        }

        /// <summary>移动曲线内部名字: the curve's name is drawn where (x, y) lies along it.</summary>
        void MoveName(EngElem e, double x, double y)
        {
            if (e == null || e.Name.Length == 0) return;
            double s = Param(e, x, y), d = 0;
            int k = (int)Math.Floor(s), i = 0;
            foreach (var seg in Segments(e))
            {
                if (i < k) d += Len(seg); else if (i == k) d += (s - k) * Len(seg);
                i++;
            }
            Record();
            e.NameAt = d;
            Changed();
        }

        /// <summary>Draws a curve's name at its place along the curve, turned along the segment there and kept upright.</summary>
        void DrawCurveName(Graphics g, EngElem e, Color color, float dx, float dy)
        {
            if (e.NameAt < 0 || e.Name.Length == 0 || e.Nodes.Count < 2) return;
            double left = e.NameAt;
            var seg = Segments(e).First();
            foreach (var sg in Segments(e))
            {
                seg = sg;
                if (left <= Len(sg)) break;
                left -= Len(sg);
            }
            double len = Len(seg), t = len == 0 ? 0 : Math.Min(1, left / len);
            var p = Scr(seg[0][0] + t * (seg[1][0] - seg[0][0]), seg[0][1] + t * (seg[1][1] - seg[0][1]));
            var q = Scr(seg[1][0], seg[1][1]); var o = Scr(seg[0][0], seg[0][1]);
            float angle = (float)(Math.Atan2(q.Y - o.Y, q.X - o.X) * 180 / Math.PI);
            if (angle > 90) angle -= 180; else if (angle < -90) angle += 180;
            using (var b = new SolidBrush(color))
            {
                var st = g.Save();
                g.TranslateTransform(p.X + dx, p.Y + dy);
                g.RotateTransform(angle);
                var size = g.MeasureString(e.Name, SystemFonts.DefaultFont);
                g.DrawString(e.Name, SystemFonts.DefaultFont, b, -size.Width / 2, -size.Height / 2);
                g.Restore(st);
            }
        }

        /// <summary>编辑曲线节点 on the selected curve (else the one picked): MoveNode drags a node, AddNode puts one on the line at
        /// the click, DeleteNode removes the node at the click, DeleteMultNode the nodes inside the dragged range.</summary>
        void EditNode(int x, int y, bool dragged)
        {
            var e = Selected().FirstOrDefault(c => c.Kind == EK.Curve && c.Nodes.Count > 1) ?? PickCurve(downPt.X, downPt.Y);
            if (e == null || dragged != (itemText == "MoveNode" || itemText == "DeleteMultNode")) return;
            double x0 = GetRealX(downPt.X), y0 = GetRealY(downPt.Y), tol = Tol * scaleX;
            int min = e.Closed ? 3 : 2;
            int near = Enumerable.Range(0, e.Nodes.Count).OrderBy(i => SegDist(e.Nodes[i], e.Nodes[i], x0, y0)).First();
            bool onNode = SegDist(e.Nodes[near], e.Nodes[near], x0, y0) <= tol;
            List<double[]> nodes = null;
            switch (itemText)
            {
                case "MoveNode":
                    if (!onNode) return;
                    nodes = e.Nodes.Select(n => (double[])n.Clone()).ToList();
                    nodes[near][0] = GetRealX(x); nodes[near][1] = GetRealY(y);
                    break;
                case "AddNode":
                    if (Dist(e, x0, y0) > tol) return;
                    double s = Param(e, x0, y0);
                    nodes = e.Nodes.ToList();
                    nodes.Insert((int)Math.Floor(s) + 1, At(e, s));
                    break;
                case "DeleteNode":
                    if (!onNode || e.Nodes.Count <= min) return;
                    nodes = e.Nodes.Where((n, i) => i != near).ToList();
                    break;
                case "DeleteMultNode":
                    var r = DRect.FromLTRB(x0, y0, GetRealX(x), GetRealY(y));
                    nodes = e.Nodes.Where(n => !r.Contains(n[0], n[1])).ToList();
                    if (nodes.Count == e.Nodes.Count || nodes.Count < min) return;
                    break;
            }
            Record();
            e.Nodes = nodes;
            Changed();
        }
        #endregion

        #region 合并曲线
        /// <summary>合并曲线 on the first two selected curves: closed ones as polygons by the merge mode, the results new closed
        /// curves like the first; open ones joined end to end. The originals are kept unless the mode says delete. The number made.</summary>
        public int Select_MergeCurves()
        {
            var sel = Selected().Where(e => e.Kind == EK.Curve && e.Nodes.Count > 1).Take(2).ToList();
            if (sel.Count < 2) return 0;
            if (!sel.All(IsRing))
            {
                var keep = mergeDeleteOld ? new List<EngElem>() : Selected().Where(e => e.Kind == EK.Curve && !e.Closed).Select(e => e.Clone()).ToList();
                int joined = Select_JoinCurves();
                if (joined > 0) foreach (var c in keep) { c.Id = doc.NextId++; doc.Elems.Add(c); }
                return joined;
            }
            Geometry a = ToPolygon(sel[0].Nodes).Buffer(0), b = ToPolygon(sel[1].Nodes).Buffer(0);
            var parts = mergeMode == 0 ? Polygons(a.Intersection(b)) : mergeMode == 1 ? Polygons(a.Union(b)) : mergeMode == 2 ? Polygons(a.Difference(b))
                : Polygons(a.Intersection(b)).Concat(Polygons(a.Difference(b))).Concat(Polygons(b.Difference(a)));
            var rings = parts.SelectMany(p => new[] { p.ExteriorRing }.Concat(p.InteriorRings)).Select(Ring).Where(r => r.Count > 2).ToList();
            if (rings.Count == 0) return 0;
            Record();
            int at = doc.Elems.IndexOf(sel[0]) + 1;
            foreach (var r in rings)
            {
                var c = sel[0].Clone();
                c.Id = doc.NextId++; c.Nodes = r; c.Shape = ""; c.NameAt = -1;
                doc.Elems.Insert(at++, c);
            }
            if (mergeDeleteOld) doc.Elems.RemoveAll(sel.Contains);
            Changed();
            return rings.Count;
        }

        static LineString Line(List<double[]> nodes, bool closed) =>
            geometry.CreateLineString(nodes.Concat(closed ? nodes.Take(1) : nodes.Take(0)).Select(n => (Coordinate)new CoordinateZ(n[0], n[1], n[2])).ToArray());
        static Polygon ToPolygon(List<double[]> nodes) => geometry.CreatePolygon(Line(nodes, true).Coordinates);
        static IEnumerable<Polygon> Polygons(Geometry g) =>
            Enumerable.Range(0, g.NumGeometries).Select(g.GetGeometryN).OfType<Polygon>().Where(p => !p.IsEmpty);
        /// <summary>Nodes of a coordinate list; a closed one drops its repeated last point.</summary>
        static List<double[]> Nodes(Coordinate[] cs, bool closed) =>
            cs.Take(closed && cs.Length > 1 ? cs.Length - 1 : cs.Length).Select(c => new[] { c.X, c.Y, double.IsNaN(c.Z) ? 0 : c.Z }).ToList();
        static List<double[]> Ring(LineString ring) => Nodes(ring.Coordinates, true);
        #endregion
    }
}
