// Stand-in for the native drawing engine (not available here): scale bar, grids, fill, clipping, calibration, coordinate expressions and per-element tools.
using System.Data;
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Polygonize;
using UCDraw;

namespace EltaVikDrawLib
{
    public partial class EltaVikXY
    {
        #region 鼠标项
        // the two tools of one item hand on which they are: 内切/外切 "rect" or "pick", 个性 "set" or "clear"
        bool IsToolDrag => Is(DrawItemType.ITEM_PROPORTION, DrawItemType.ITEM_GRID, DrawItemType.ITEM_NET) || (Is(DrawItemType.ITEM_CUT_IN, DrawItemType.ITEM_CUT_OUT) && itemText == "rect");
        bool IsToolPick => Is(DrawItemType.ITEM_PATH_FILL, DrawItemType.ITEM_POINT_PROCESS, DrawItemType.ITEM_CURVE_NAME_AUTO)
            || (Is(DrawItemType.ITEM_CUT_IN, DrawItemType.ITEM_CUT_OUT) && itemText == "pick")
            || (Is(DrawItemType.ITEM_POINT_EDIT, DrawItemType.ITEM_CURVE_EDIT) && (itemText == "set" || itemText == "clear"));

        /// <summary>A click of the pick items on the element under it; true when the item is one of them.</summary>
        bool ToolDown(int sx, int sy, double rx, double ry)
        {
            if (!IsToolPick) return false;
            var e = HitTest(sx, sy);
            if (e == null) return true;
            if (Is(DrawItemType.ITEM_PATH_FILL))
            {
                // the picked curves wait, shown selected, for 结束 (ItemEnd)
                if (e.Kind != EK.Curve) return true;
                if (pending.Count == 0) selection.Clear();
                pending.Add(new[] { rx, ry, e.Id });
                selection.Add(e.Id);
                selectionChanged = true;
            }
            else if (Is(DrawItemType.ITEM_CUT_IN, DrawItemType.ITEM_CUT_OUT))
            {
                if (e.Kind == EK.Curve && e.Closed && e.Nodes.Count > 2) Clip(Shape(e), Is(DrawItemType.ITEM_CUT_IN), e);
            }
            else if (Is(DrawItemType.ITEM_POINT_EDIT, DrawItemType.ITEM_CURVE_EDIT))
            {
                if (e.Kind != (Is(DrawItemType.ITEM_POINT_EDIT) ? EK.Point : EK.Curve)) return true;
                // clear: the element's own look goes, so its layer's applies; set: the layer's look becomes its own
                var layer = doc.FindLayer(e.Layer);
                bool set = itemText == "set";
                EditElem(e.Id, x =>
                {
                    x.Style = "";
                    if (x.Kind == EK.Point) x.PointStyle = set ? layer?.PointStyle ?? "" : "";
                    else x.CurveStyles = set ? new List<string>(layer?.CurveStyles ?? new List<string>()) : new List<string>();
                });
            }
            else if (Is(DrawItemType.ITEM_POINT_PROCESS))
            {
                if (e.Kind == EK.Point || e.Kind == EK.Curve) EditElem(e.Id, x => { x.Z = -x.Z; foreach (var n in x.Nodes) n[2] = -n[2]; });
            }
            else if (e.Kind == EK.Curve)
                EditElem(e.Id, x => x.Name = x.Z.ToString(Inv));
            return true;
        }

        /// <summary>The end of a drag of the drag items over the real rectangle; true when the item is one of them.</summary>
        bool ToolUp(double x1, double y1, double x2, double y2)
        {
            if (!IsToolDrag) return false;
            var r = DRect.FromLTRB(x1, y1, x2, y2);
            // a round length not above the drag, in 5 parts; labels kept narrower than a part
            if (Is(DrawItemType.ITEM_PROPORTION))
                CreateProportionFull("比例尺", r.Left, r.Top, Nice(r.Width), r.Height / 2, 1, 5, Math.Min(r.Height / 3, Nice(r.Width) / 15));
            else if (Is(DrawItemType.ITEM_GRID, DrawItemType.ITEM_NET))
                AddGrid(r, Is(DrawItemType.ITEM_GRID) ? "直角坐标网" : "经纬网");
            else
                Clip(geometry.ToGeometry(new Envelope(r.Left, r.Right, r.Top, r.Bottom)), Is(DrawItemType.ITEM_CUT_IN), null);
            return true;
        }

        /// <summary>结束 of 填充区域(交点): the picked curves make the region; true when a curve was made.</summary>
        bool ToolEnd() => Is(DrawItemType.ITEM_PATH_FILL) && FillRegion(pending.Select(p => (long)p[2]).Distinct().Select(doc.Get).Where(e => e != null).ToList());
        #endregion

        #region 比例尺与坐标网
        /// <summary>The largest 1, 2 or 5 times a power of ten not above v (0 for none).</summary>
        static double Nice(double v)
        {
            if (!(v > 0) || double.IsInfinity(v)) return 0;
            double p = Math.Pow(10, Math.Floor(Math.Log10(v))), m = v / p;
            return (m >= 5 ? 5 : m >= 2 ? 2 : 1) * p;
        }

        static EngElem Box(string name, double x1, double y1, double x2, double y2) =>
            new EngElem { Kind = EK.Curve, Name = name, Closed = true, Nodes = { new[] { x1, y1, 0.0 }, new[] { x2, y1, 0.0 }, new[] { x2, y2, 0.0 }, new[] { x1, y2, 0.0 } } };
        /// <summary>A text of the given height centred on x, its foot at y.</summary>
        static EngElem Label(string text, double x, double y, double height) =>
            new EngElem { Kind = EK.Text, Name = text, X = x - height * 0.3 * text.Length, Y = y, Height = height };

        /// <summary>Adds the elements to the current layer as one edit and selects them.</summary>
        void AddAll(List<EngElem> made)
        {
            if (made.Count == 0) return;
            Record();
            selection.Clear();
            foreach (var e in made) selection.Add(doc.Add(e, doc.Current).Id);
            Changed();
            selectionChanged = true;
        }

        /// <summary>Scale bar: parts boxes along w by h from (x, y) up, each division labelled with its distance times scale, in texts of height fontSize above.</summary>
        public void CreateProportionFull(string name, double x, double y, double w, double h, double scale, int parts, double fontSize)
        {
            if (!(w > 0) || !(h > 0) || parts < 1) return;
            var made = new List<EngElem>();
            for (int i = 0; i < parts; i++) made.Add(Box(name ?? "", x + w * i / parts, y, x + w * (i + 1) / parts, y + h));
            if (fontSize > 0)
                for (int i = 0; i <= parts; i++) made.Add(Label(N(w * i / parts * scale), x + w * i / parts, y + h + fontSize * 0.2, fontSize));
            AddAll(made);
        }

        /// <summary>直角坐标网 / 经纬网 (in the map's own coordinates): a frame, lines at a round interval and their coordinates outside the frame.</summary>
        void AddGrid(DRect r, string name)
        {
            double step = Nice(Math.Max(r.Width, r.Height) / 5), th = step / 5;
            if (step <= 0) return;
            var made = new List<EngElem> { Box(name, r.Left, r.Top, r.Right, r.Bottom) };
            for (double i = Math.Ceiling(r.Left / step); i * step <= r.Right; i++)
            {
                made.Add(new EngElem { Kind = EK.Curve, Name = name, Nodes = { new[] { i * step, r.Top, 0.0 }, new[] { i * step, r.Bottom, 0.0 } } });
                made.Add(Label(N(i * step), i * step, r.Top - th * 1.2, th));
            }
            for (double i = Math.Ceiling(r.Top / step); i * step <= r.Bottom; i++)
            {
                made.Add(new EngElem { Kind = EK.Curve, Name = name, Nodes = { new[] { r.Left, i * step, 0.0 }, new[] { r.Right, i * step, 0.0 } } });
                var text = N(i * step);
                made.Add(Label(text, r.Left - th * (0.3 * text.Length + 0.3), i * step - th / 2, th));
            }
            AddAll(made);
        }
        #endregion

        #region 填充与裁剪
        /// <summary>A closed curve as an area (mended when it crosses itself), else the line of its nodes.</summary>
        static Geometry Shape(EngElem e)
        {
            if (e.Closed && e.Nodes.Count > 2)
            {
                Geometry area = ToPolygon(e.Nodes);
                if (!area.IsValid) area = area.Buffer(0);
                if (!area.IsEmpty) return area;
            }
            return Line(e.Nodes, e.Closed && e.Nodes.Count > 2);
        }
        /// <summary>Node lists of the lines, or the rings of the areas, in a result.</summary>
        static List<(List<double[]> nodes, bool closed)> Pieces(Geometry g, bool areas)
        {
            var list = new List<(List<double[]>, bool)>();
            for (int i = 0; i < g.NumGeometries; i++)
            {
                var part = g.GetGeometryN(i);
                if (areas && part is Polygon p && !p.IsEmpty)
                    foreach (var ring in new[] { p.Shell }.Concat(p.Holes)) list.Add((Nodes(ring.Coordinates, true), true));
                else if (!areas && part is LineString l && l.NumPoints > 1)
                    list.Add((Nodes(l.Coordinates, false), false));
            }
            return list;
        }

        /// <summary>Closed curves around the region the curves bound between their crossings; false when they bound none.</summary>
        bool FillRegion(List<EngElem> curves)
        {
            var lines = curves.Where(e => e.Kind == EK.Curve && e.Nodes.Count > 1).Select(e => (Geometry)Line(e.Nodes, e.Closed && e.Nodes.Count > 2)).ToList();
            if (lines.Count == 0) return false;
            Geometry region;
            try
            {
                var faces = new Polygonizer();
                faces.Add(geometry.BuildGeometry(lines).Union());
                var polygons = faces.GetPolygons();
                if (polygons.Count == 0) return false;
                region = geometry.BuildGeometry(polygons).Union();
            }
            catch (TopologyException) { return false; }
            var made = new List<EngElem>();
            for (int i = 0; i < region.NumGeometries; i++)
                if (region.GetGeometryN(i) is Polygon p) made.Add(new EngElem { Kind = EK.Curve, Closed = true, Nodes = Nodes(p.Shell.Coordinates, true) });
            AddAll(made);
            return made.Count > 0;
        }

        /// <summary>内切 keeps what lies inside the area, 外切 what lies outside; curves crossing its edge are cut there (closed ones as areas), other elements go by their place. The border picked stays.</summary>
        void Clip(Geometry area, bool keepInside, EngElem border)
        {
            Record();
            bool changed = false;
            foreach (var e in doc.Elems.ToList())
            {
                if (e == border || !doc.Editable(e)) continue;
                List<(List<double[]> nodes, bool closed)> pieces = null;
                if (e.Kind == EK.Curve && e.Nodes.Count > 1)
                {
                    var g = Shape(e);
                    try
                    {
                        if (keepInside ? !area.Covers(g) : area.Intersects(g))
                            pieces = Pieces(keepInside ? g.Intersection(area) : g.Difference(area), g is Polygon || g is MultiPolygon);
                    }
                    catch (TopologyException) { continue; }
                }
                else
                {
                    var b = e.Bounds();
                    double x = e.Kind == EK.Curve ? e.Nodes.FirstOrDefault()?[0] ?? e.X : b.Left + b.Width / 2, y = e.Kind == EK.Curve ? e.Nodes.FirstOrDefault()?[1] ?? e.Y : b.Top + b.Height / 2;
                    if (area.Covers(geometry.CreatePoint(new Coordinate(x, y))) != keepInside) pieces = new List<(List<double[]>, bool)>();
                }
                if (pieces == null) continue;
                int at = doc.Elems.IndexOf(e);
                doc.Elems.RemoveAt(at);
                foreach (var (nodes, closed) in pieces)
                {
                    var c = e.Clone();
                    c.Nodes = nodes; c.Closed = closed;
                    if (c.Id == e.Id && doc.Get(e.Id) != null) c.Id = doc.NextId++;
                    doc.Elems.Insert(at++, c);
                }
                changed = true;
            }
            if (changed) Changed(); else undo.Pop();
        }
        #endregion

        #region 坐标变换
        /// <summary>Every place of the elements through f; text heights and angles follow the turn and scale of f at their place.</summary>
        static void MapCoords(IEnumerable<EngElem> elems, Func<double, double, double[]> f)
        {
            foreach (var e in elems)
            {
                if (e.Kind == EK.Text)
                {
                    double[] p = f(e.X, e.Y), px = f(e.X + 1, e.Y), py = f(e.X, e.Y + 1);
                    double det = (px[0] - p[0]) * (py[1] - p[1]) - (px[1] - p[1]) * (py[0] - p[0]);
                    e.Height *= Math.Sqrt(Math.Abs(det));
                    e.Angle += Math.Atan2(px[1] - p[1], px[0] - p[0]) * 180 / Math.PI;
                }
                var q = f(e.X, e.Y); e.X = q[0]; e.Y = q[1];
                if (e.Kind == EK.Image) { q = f(e.X2, e.Y2); e.X2 = q[0]; e.Y2 = q[1]; }
                foreach (var n in e.Nodes) { q = f(n[0], n[1]); n[0] = q[0]; n[1] = q[1]; }
            }
        }

        /// <summary>两点/四点校正: the points measured on the map (x,y pairs) go to their true places; 2 points fit shift, scale and
        /// turn, more an affine transform by least squares, which moves the whole document. False when the points fit none.</summary>
        public bool Calibrate(double[] measured, double[] truth)
        {
            int n = (measured?.Length ?? 0) / 2;
            if (n < 2 || truth == null || truth.Length != measured.Length) return false;
            double[] m = n == 2 ? Similarity(measured, truth) : Affine(measured, truth);
            if (m == null || m.Any(v => double.IsNaN(v) || double.IsInfinity(v))) return false;
            Record();
            MapCoords(doc.Elems, (x, y) => new[] { m[0] * x + m[1] * y + m[2], m[3] * x + m[4] * y + m[5] });
            Changed();
            return true;
        }
        /// <summary>x' = a x + b y + c, y' = d x + e y + f taking (x1,y1) to (u1,v1) and (x2,y2) to (u2,v2) with one scale and turn.</summary>
        static double[] Similarity(double[] p, double[] q)
        {
            double dx = p[2] - p[0], dy = p[3] - p[1], du = q[2] - q[0], dv = q[3] - q[1], l = dx * dx + dy * dy;
            if (l == 0) return null;
            double a = (du * dx + dv * dy) / l, b = (dv * dx - du * dy) / l;
            return new[] { a, -b, q[0] - a * p[0] + b * p[1], b, a, q[1] - b * p[0] - a * p[1] };
        }
        /// <summary>The affine transform nearest to taking every point to its true place (least squares, about the mean point); null when the points lie on one line.</summary>
        static double[] Affine(double[] p, double[] q)
        {
            int n = p.Length / 2;
            double mx = 0, my = 0, mu = 0, mv = 0;
            for (int i = 0; i < n; i++) { mx += p[2 * i] / n; my += p[2 * i + 1] / n; mu += q[2 * i] / n; mv += q[2 * i + 1] / n; }
            double sxx = 0, sxy = 0, syy = 0, sxu = 0, syu = 0, sxv = 0, syv = 0;
            for (int i = 0; i < n; i++)
            {
                double x = p[2 * i] - mx, y = p[2 * i + 1] - my, u = q[2 * i] - mu, v = q[2 * i + 1] - mv;
                sxx += x * x; sxy += x * y; syy += y * y; sxu += x * u; syu += y * u; sxv += x * v; syv += y * v;
            }
            double d = sxx * syy - sxy * sxy;
            if (!(d > 1e-12 * sxx * syy)) return null;
            double a = (sxu * syy - syu * sxy) / d, b = (syu * sxx - sxu * sxy) / d, c = (sxv * syy - syv * sxy) / d, e = (syv * sxx - sxv * sxy) / d;
            return new[] { a, b, mu - a * mx - b * my, c, e, mv - c * mx - e * my };
        }

        /// <summary>坐标运算: new X, Y and Z of every place of all elements (objectType 0) or the selected ones (1) from expressions in x, y and z
        /// (System.Data's expression syntax). A curve's own Z is taken at its first node. The document keeps no L, so the L expression has nothing
        /// to change. False, with nothing changed, when an expression is empty or cannot be worked out for every place.</summary>
        public bool Coordinate_ChangeByExpression(int objectType, string x, string y, string z, string l)
        {
            if (new[] { x, y, z }.Any(string.IsNullOrWhiteSpace)) return false;
            var elems = (objectType == 1 ? Selected() : doc.Elems).ToList();
            // each place: its x, y, z and where the results go
            var places = new List<(double x, double y, double z, Action<double, double, double> set)>();
            foreach (var e in elems)
            {
                var el = e;
                if (e.Kind == EK.Curve)
                {
                    if (e.Nodes.Count > 0) places.Add((e.Nodes[0][0], e.Nodes[0][1], e.Z, (u, v, w) => el.Z = w));
                    foreach (var n in e.Nodes) { var nd = n; places.Add((n[0], n[1], n[2] != 0 ? n[2] : e.Z, (u, v, w) => { nd[0] = u; nd[1] = v; if (nd[2] != 0) nd[2] = w; })); }
                }
                else
                {
                    places.Add((e.X, e.Y, e.Z, (u, v, w) => { el.X = u; el.Y = v; if (el.Kind == EK.Point) el.Z = w; }));
                    if (e.Kind == EK.Image) places.Add((e.X2, e.Y2, 0, (u, v, w) => { el.X2 = u; el.Y2 = v; }));
                }
            }
            if (places.Count == 0) return false;
            var results = new List<double[]>();
            using (var t = new DataTable { Locale = Inv })
            {
                try
                {
                    foreach (var c in new[] { "x", "y", "z" }) t.Columns.Add(c, typeof(double));
                    t.Columns.Add("新x", typeof(double), x); t.Columns.Add("新y", typeof(double), y); t.Columns.Add("新z", typeof(double), z);
                    foreach (var p in places)
                    {
                        var row = t.Rows.Add(p.x, p.y, p.z);
                        var r = new[] { Convert.ToDouble(row["新x"], Inv), Convert.ToDouble(row["新y"], Inv), Convert.ToDouble(row["新z"], Inv) };
                        if (r.Any(v => double.IsNaN(v) || double.IsInfinity(v))) return false;
                        results.Add(r);
                    }
                }
                catch (Exception ex) when (ex is DataException || ex is InvalidCastException || ex is FormatException || ex is OverflowException || ex is ArgumentException) { return false; }
            }
            Record();
            for (int i = 0; i < places.Count; i++) places[i].set(results[i][0], results[i][1], results[i][2]);
            Changed();
            return true;
        }
        #endregion

        /// <summary>所有曲线名字从图层名获取: every editable curve takes the last part of its layer's name; how many.</summary>
        public int Curve_NameByLayer()
        {
            var curves = doc.Elems.Where(e => e.Kind == EK.Curve && doc.Editable(e)).ToList();
            if (curves.Count == 0) return 0;
            Record();
            foreach (var e in curves) e.Name = e.Layer.Substring(e.Layer.LastIndexOf('\\') + 1);
            Changed();
            return curves.Count;
        }
    }
}
