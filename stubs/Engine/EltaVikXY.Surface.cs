// Stand-in for the native drawing engine (not available here): surfaces (regular grids) drawn by Z, read, contoured, smoothed, edited, measured and saved.
namespace EltaVikDrawLib
{
    public partial class EltaVikXY
    {
        #region 曲面
        static double Node(EngElem s, int i, int j) => s.Grid[j * s.Nx + i];
        static double NodeX(EngElem s, int i) => s.X + i * s.Dx;
        static double NodeY(EngElem s, int j) => s.Y + j * s.Dy;
        /// <summary>Z range of the nodes that are not blank; false when all are.</summary>
        static bool ZMinMax(EngElem s, out double min, out double max)
        {
            var z = s.Grid.Where(v => !double.IsNaN(v)).ToList();
            min = z.Count > 0 ? z.Min() : 0; max = z.Count > 0 ? z.Max() : 0;
            return z.Count > 0;
        }
        EngElem SelectedSurface() => Selected().FirstOrDefault(e => e.Kind == EK.Surface);
        EngElem SurfaceAt(long position) { var e = doc.Get(position); return e?.Kind == EK.Surface ? e : null; }
        /// <summary>The topmost shown (for edits: editable) surface that covers a real point.</summary>
        EngElem SurfaceAt(double x, double y, bool edit) =>
            doc.Layers.AsEnumerable().Reverse().SelectMany(l => doc.Elems.Where(e => e.Layer == l.Name).Reverse())
                .FirstOrDefault(e => e.Kind == EK.Surface && (edit ? doc.Editable(e) : doc.Visible(e)) && e.Bounds().Contains(x, y));

        /// <summary>Each cell whose four nodes have Z is filled by their mean, blue (low) to red (high) over the colour span.</summary>
        void DrawSurface(Graphics g, EngElem s, float dx, float dy)
        {
            ZMinMax(s, out double lo, out double hi);
            if (s.ZHi > s.ZLo) { lo = s.ZLo; hi = s.ZHi; }
            for (int j = 0; j + 1 < s.Ny; j++)
                for (int i = 0; i + 1 < s.Nx; i++)
                {
                    double z = (Node(s, i, j) + Node(s, i + 1, j) + Node(s, i, j + 1) + Node(s, i + 1, j + 1)) / 4;
                    if (double.IsNaN(z)) continue;
                    double t = hi > lo ? Math.Max(0, Math.Min(1, (z - lo) / (hi - lo))) : 0;
                    var p1 = Scr(NodeX(s, i), NodeY(s, j + 1)); var p2 = Scr(NodeX(s, i + 1), NodeY(s, j));
                    using (var b = new SolidBrush(Color.FromArgb((int)(255 * t), 0, (int)(255 * (1 - t)))))
                        g.FillRectangle(b, RectangleF.FromLTRB(p1.X + dx, p1.Y + dy, p2.X + dx, p2.Y + dy));
                }
        }

        /// <summary>The surface as the property panel and the colour-scale editor read it: its Z range and the colour ruler's span.</summary>
        static DrawerSurface SurfaceProperty(EngElem s)
        {
            ZMinMax(s, out double min, out double max);
            bool auto = !(s.ZHi > s.ZLo);
            return new DrawerSurface
            {
                AutoUpdate = auto,
                RangeZ = new DrawerSurface.ZRange { Zmin = min, Zmax = max },
                RulerRangeZ = new DrawerSurface.ZRange { Zmin = auto ? min : s.ZLo, Zmax = auto ? max : s.ZHi },
            };
        }
        /// <summary>With automatic update off, the colours span the ruler's range; on, the Z range.</summary>
        static void SurfaceFromProperty(EngElem s, DrawerSurface p)
        {
            s.ZLo = p.AutoUpdate ? 0 : p.RulerRangeZ.Zmin;
            s.ZHi = p.AutoUpdate ? 0 : p.RulerRangeZ.Zmax;
        }

        public bool SurfaceGetZRange(long position, ref double zMin, ref double zMax)
        {
            var s = SurfaceAt(position);
            return s != null && ZMinMax(s, out zMin, out zMax);
        }
        /// <summary>Z at a real point, bilinear in its cell; false off the surfaces or in a cell with a blank node.</summary>
        public bool GetGridPointValue(double x, double y, ref double z)
        {
            var s = SurfaceAt(x, y, false);
            if (s == null) return false;
            double fx = (x - s.X) / s.Dx, fy = (y - s.Y) / s.Dy;
            int i = Math.Min((int)fx, s.Nx - 2), j = Math.Min((int)fy, s.Ny - 2);
            fx -= i; fy -= j;
            double v = (Node(s, i, j) * (1 - fx) + Node(s, i + 1, j) * fx) * (1 - fy) + (Node(s, i, j + 1) * (1 - fx) + Node(s, i + 1, j + 1) * fx) * fy;
            if (double.IsNaN(v)) return false;
            z = v;
            return true;
        }

        /// <summary>Sets the node nearest to a screen point on the surface there: mode 0 to z, 1 blank. The node's index, -1 when no surface is there.</summary>
        public int Surface_SetZValue(int x, int y, int mode, double z)
        {
            double rx = GetRealX(x), ry = GetRealY(y);
            var s = SurfaceAt(rx, ry, true);
            if (s == null) return -1;
            int k = (int)Math.Round((ry - s.Y) / s.Dy) * s.Nx + (int)Math.Round((rx - s.X) / s.Dx);
            Record();
            s.Grid[k] = mode == 1 ? double.NaN : z;
            Changed();
            return k;
        }

        /// <summary>Area and volume of the surface under a screen point above the level z: each full cell as two triangles, cut where they cross z.</summary>
        public bool Surface_CalculateVolume(int x, int y, double z, ref double area, ref double volume)
        {
            var s = SurfaceAt(GetRealX(x), GetRealY(y), false);
            if (s == null) return false;
            area = volume = 0;
            for (int j = 0; j + 1 < s.Ny; j++)
                for (int i = 0; i + 1 < s.Nx; i++)
                {
                    var c = new[] { (i, j), (i + 1, j), (i + 1, j + 1), (i, j + 1) }.Select(n => new[] { NodeX(s, n.Item1), NodeY(s, n.Item2), Node(s, n.Item1, n.Item2) - z }).ToArray();
                    if (c.Any(n => double.IsNaN(n[2]))) continue;
                    AddAbove(new[] { c[0], c[1], c[2] }, ref area, ref volume);
                    AddAbove(new[] { c[0], c[2], c[3] }, ref area, ref volume);
                }
            return true;
        }
        /// <summary>Adds the part of a triangle (x, y, height over the level) that lies above the level: its area and the volume over it.</summary>
        static void AddAbove(double[][] tri, ref double area, ref double volume)
        {
            var poly = new List<double[]>();
            for (int k = 0; k < 3; k++)
            {
                double[] p = tri[k], q = tri[(k + 1) % 3];
                if (p[2] >= 0) poly.Add(p);
                if ((p[2] >= 0) != (q[2] >= 0)) { double t = p[2] / (p[2] - q[2]); poly.Add(new[] { p[0] + t * (q[0] - p[0]), p[1] + t * (q[1] - p[1]), 0.0 }); }
            }
            for (int k = 1; k + 1 < poly.Count; k++)
            {
                double[] p = poly[0], q = poly[k], r = poly[k + 1];
                double a = Math.Abs((q[0] - p[0]) * (r[1] - p[1]) - (r[0] - p[0]) * (q[1] - p[1])) / 2;
                area += a;
                volume += a * (p[2] + q[2] + r[2]) / 3;
            }
        }

        static double NiceStep(double r)
        {
            if (!(r > 0)) return 1;
            double p = Math.Pow(10, Math.Floor(Math.Log10(r))), m = r / p;
            return (m <= 1 ? 1 : m <= 2 ? 2 : m <= 5 ? 5 : 10) * p;
        }
        /// <summary>Contour settings of the selected surface, "name=value" a line as the contour dialog shows them; "" when no surface is selected.</summary>
        public string Sigma_GetInfoStringForCreatingContour()
        {
            var s = SelectedSurface();
            if (s == null || !ZMinMax(s, out double min, out double max)) return "";
            double step = NiceStep((max - min) / 10);
            return string.Format(Inv, "等值线间隔={0}\r\n起始值={1}\r\n终止值={2}\r\n图层=等值线", step, Math.Ceiling(min / step) * step, max);
        }
        /// <summary>Contour lines of the selected surface from the dialog's settings: one curve per line piece, named by its Z, in the layer named.</summary>
        public bool Sigma_CreateContour(string info)
        {
            var set = new Dictionary<string, string>();
            foreach (var p in (info ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split(new[] { '=' }, 2)).Where(p => p.Length == 2))
                set[p[0].Trim()] = p[1].Trim();
            var s = SelectedSurface();
            if (s == null || !ZMinMax(s, out double min, out double max)) return false;
            double V(string key, double dflt) => set.TryGetValue(key, out var v) && EngDoc.TryNum(v, out double n) ? n : dflt;
            double step = V("等值线间隔", 0), from = V("起始值", min), to = V("终止值", max);
            if (!(step > 0)) return false;
            string layer = set.TryGetValue("图层", out var name) && name.Length > 0 ? name : "等值线";
            Record(ActionType.OperationLayerAdd);
            if (AddContours(doc, s, from, step, to, layer) == 0) { undo.Pop(); return false; }
            Changed();
            return true;
        }
        /// <summary>Contour lines of a surface every step from..to into a layer of a document, one curve per line piece named by its Z; how many were made.</summary>
        internal static int AddContours(EngDoc doc, EngElem s, double from, double step, double to, string layer)
        {
            int made = 0;
            for (int k = 0; from + k * step <= to + step * 1e-9; k++)
            {
                double level = Math.Round(from + k * step, 10);
                foreach (var line in ContourLines(s, level))
                {
                    bool closed = line.Count > 3 && line[0][0] == line[line.Count - 1][0] && line[0][1] == line[line.Count - 1][1];
                    if (closed) line.RemoveAt(line.Count - 1);
                    doc.Add(new EngElem { Kind = EK.Curve, Name = level.ToString(Inv), Z = level, Nodes = line, Closed = closed }, layer);
                    made++;
                }
            }
            return made;
        }

        /// <summary>Marching squares at one level over the cells whose nodes all have Z (a node equal to the level counts as above),
        /// the cell pieces joined end to end into lines.</summary>
        static List<List<double[]>> ContourLines(EngElem s, double level)
        {
            var segs = new List<(double, double)[]>();
            for (int j = 0; j + 1 < s.Ny; j++)
                for (int i = 0; i + 1 < s.Nx; i++)
                {
                    if (double.IsNaN(Node(s, i, j) + Node(s, i + 1, j) + Node(s, i, j + 1) + Node(s, i + 1, j + 1))) continue;
                    // crossings on the bottom, right, top and left edges, each edge taken from its lower node so that neighbours meet exactly
                    var pts = new List<(double, double)>();
                    foreach (var (i0, j0, i1, j1) in new[] { (i, j, i + 1, j), (i + 1, j, i + 1, j + 1), (i, j + 1, i + 1, j + 1), (i, j, i, j + 1) })
                    {
                        double z0 = Node(s, i0, j0), z1 = Node(s, i1, j1);
                        if ((z0 >= level) == (z1 >= level)) continue;
                        double t = (level - z0) / (z1 - z0);
                        pts.Add((s.X + (i0 + t * (i1 - i0)) * s.Dx, s.Y + (j0 + t * (j1 - j0)) * s.Dy));
                    }
                    if (pts.Count == 2) segs.Add(new[] { pts[0], pts[1] });
                    else if (pts.Count == 4)
                    {
                        // saddle: the cell's mean decides whether the lower right node is cut off alone
                        bool centre = (Node(s, i, j) + Node(s, i + 1, j) + Node(s, i, j + 1) + Node(s, i + 1, j + 1)) / 4 >= level;
                        if ((Node(s, i + 1, j) >= level) != centre) { segs.Add(new[] { pts[0], pts[1] }); segs.Add(new[] { pts[2], pts[3] }); }
                        else { segs.Add(new[] { pts[3], pts[0] }); segs.Add(new[] { pts[1], pts[2] }); }
                    }
                }
            segs.RemoveAll(g => g[0].Equals(g[1]));
            var ends = new Dictionary<(double, double), List<int>>();
            for (int k = 0; k < segs.Count; k++)
                foreach (var p in segs[k]) { if (!ends.TryGetValue(p, out var l)) ends[p] = l = new List<int>(); l.Add(k); }
            var used = new bool[segs.Count];
            var lines = new List<List<double[]>>();
            for (int k = 0; k < segs.Count; k++)
            {
                if (used[k]) continue;
                used[k] = true;
                var chain = segs[k].ToList();
                foreach (bool front in new[] { false, true })
                    while (true)
                    {
                        var end = front ? chain[0] : chain[chain.Count - 1];
                        int at = ends[end].FindIndex(m => !used[m]);
                        if (at < 0) break;
                        int next = ends[end][at];
                        used[next] = true;
                        var other = segs[next][0].Equals(end) ? segs[next][1] : segs[next][0];
                        if (front) chain.Insert(0, other); else chain.Add(other);
                    }
                lines.Add(chain.Select(p => new[] { p.Item1, p.Item2, 0.0 }).ToList());
            }
            return lines;
        }

        /// <summary>Neighbour average: each node with Z moves by ratio towards the mean of its four neighbours with Z, times over.</summary>
        public bool Sigma_SmoothSurface(double ratio, int times)
        {
            var s = SelectedSurface();
            if (s == null || times < 1) return false;
            Record();
            for (int t = 0; t < times; t++)
            {
                var z = (double[])s.Grid.Clone();
                for (int j = 0; j < s.Ny; j++)
                    for (int i = 0; i < s.Nx; i++)
                    {
                        int k = j * s.Nx + i;
                        double sum = 0; int n = 0;
                        foreach (var (a, b) in new[] { (i - 1, j), (i + 1, j), (i, j - 1), (i, j + 1) })
                            if (a >= 0 && b >= 0 && a < s.Nx && b < s.Ny && !double.IsNaN(z[b * s.Nx + a])) { sum += z[b * s.Nx + a]; n++; }
                        if (n > 0 && !double.IsNaN(z[k])) s.Grid[k] = z[k] + ratio * (sum / n - z[k]);
                    }
            }
            Changed();
            return true;
        }
        /// <summary>Z of the selected surface scaled to 0..1 over its range; false when the range is empty.</summary>
        public bool Sigma_GridNormalization()
        {
            var s = SelectedSurface();
            if (s == null || !ZMinMax(s, out double min, out double max) || max <= min) return false;
            Record();
            for (int k = 0; k < s.Grid.Length; k++) s.Grid[k] = (s.Grid[k] - min) / (max - min);
            Changed();
            return true;
        }

        /// <summary>The surface alone in the text form, to a file the user names.</summary>
        public bool SurfaceSaveAs(long position)
        {
            var s = SurfaceAt(position);
            var file = s == null ? null : AskSaveFile(s.Name, "曲面文件 (*.kev)|*.kev|所有文件 (*.*)|*.*");
            if (file == null) return false;
            var d = new EngDoc { Current = s.Layer };
            d.Add(s.Clone(), s.Layer);
            return WriteText(file, d.Write());
        }
        /// <summary>The nodes that have Z as a scatter point table ("x y z" a line), to a file the user names.</summary>
        public void SaveDataPointOnly(long position)
        {
            var s = SurfaceAt(position);
            var file = s == null ? null : AskSaveFile(s.Name, "散点文件 (*.xyz)|*.xyz|所有文件 (*.*)|*.*");
            if (file == null) return;
            var points = new List<EngElem>();
            for (int j = 0; j < s.Ny; j++)
                for (int i = 0; i < s.Nx; i++)
                    if (!double.IsNaN(Node(s, i, j))) points.Add(new EngElem { Kind = EK.Point, X = NodeX(s, i), Y = NodeY(s, j), Z = Node(s, i, j) });
            WriteText(file, doc.WriteXyz(points));
        }
        static string AskSaveFile(string name, string filter)
        {
            using (var dlg = new SaveFileDialog { Filter = filter, FileName = name })
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : null;
        }
        #endregion
    }
}
