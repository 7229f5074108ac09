// Stand-in for the native drawing engine (not available here): the in-memory document it keeps, and its one plain text form.
using System.Globalization;
using System.Text;

namespace EltaVikDrawLib
{
    internal enum EK { Point, Curve, Text, Image, Surface }

    /// <summary>A real-space rectangle in doubles (map coordinates are too large for float); Top is the smaller Y.</summary>
    internal struct DRect
    {
        public double Left, Top, Right, Bottom;
        public static DRect FromLTRB(double l, double t, double r, double b) => new DRect { Left = Math.Min(l, r), Top = Math.Min(t, b), Right = Math.Max(l, r), Bottom = Math.Max(t, b) };
        public double X => Left;
        public double Y => Top;
        public double Width => Right - Left;
        public double Height => Bottom - Top;
        public bool Contains(double x, double y) => x >= Left && x <= Right && y >= Top && y <= Bottom;
        public bool Contains(DRect r) => r.Left >= Left && r.Right <= Right && r.Top >= Top && r.Bottom <= Bottom;
        public bool IntersectsWith(DRect r) => r.Left <= Right && r.Right >= Left && r.Top <= Bottom && r.Bottom >= Top;
        public static DRect Union(DRect a, DRect b) => FromLTRB(Math.Min(a.Left, b.Left), Math.Min(a.Top, b.Top), Math.Max(a.Right, b.Right), Math.Max(a.Bottom, b.Bottom));
    }

    internal class EngLayer
    {
        public string Name = "";
        public LayerStatus Status = LayerStatus.Display;
        public List<string> CurveStyles = new List<string>();
        public string PointStyle = "";
        public EngLayer Clone() => new EngLayer { Name = Name, Status = Status, CurveStyles = new List<string>(CurveStyles), PointStyle = PointStyle };
    }

    internal class EngElem
    {
        public long Id;
        public EK Kind;
        /// <summary>Head of a kind the program branches on (Fault, Border, Well; see EltaVikXY.Kinds), "" for a plain point or curve.</summary>
        public string Head = "";
        /// <summary>Group the element belongs to (Select_CreateGroup), 0 for none.</summary>
        public long Group;
        public string Layer = "";
        public string Name = "";
        public double X, Y, Z;
        public List<double[]> Nodes = new List<double[]>();
        public bool Closed;
        public double Height = 10, Angle;
        public double X2, Y2;
        public string Style = "";
        public List<string> CurveStyles = new List<string>();
        public string PointStyle = "";
        public Image Img;
        /// <summary>Curves: where the name is drawn (distance along the curve, -1 not drawn); the shape a drag item made, "" for a plain curve.</summary>
        public double NameAt = -1;
        public string Shape = "";
        // surface: Nx x Ny nodes from (X, Y) by (Dx, Dy), Z row by row from the bottom, NaN blank; colours span ZLo..ZHi when ZHi > ZLo
        public int Nx, Ny;
        public double Dx, Dy, ZLo, ZHi;
        public double[] Grid;
        public EngElem Clone()
        {
            var e = (EngElem)MemberwiseClone();
            e.Nodes = Nodes.Select(n => (double[])n.Clone()).ToList();
            e.Grid = (double[])Grid?.Clone();
            e.CurveStyles = new List<string>(CurveStyles);
            return e;
        }
        public DRect Bounds()
        {
            double x0 = X, y0 = Y, x1 = X, y1 = Y;
            if (Kind == EK.Curve && Nodes.Count > 0)
            {
                x0 = x1 = Nodes[0][0]; y0 = y1 = Nodes[0][1];
                foreach (var n in Nodes) { x0 = Math.Min(x0, n[0]); x1 = Math.Max(x1, n[0]); y0 = Math.Min(y0, n[1]); y1 = Math.Max(y1, n[1]); }
            }
            else if (Kind == EK.Image || Kind == EK.Text)
            {
                double x2 = Kind == EK.Text ? X + Height * 0.6 * Math.Max(1, Name.Length) : X2;
                double y2 = Kind == EK.Text ? Y + Height : Y2;
                x0 = Math.Min(X, x2); x1 = Math.Max(X, x2); y0 = Math.Min(Y, y2); y1 = Math.Max(Y, y2);
            }
            else if (Kind == EK.Surface) { x1 = X + (Nx - 1) * Dx; y1 = Y + (Ny - 1) * Dy; }
            return DRect.FromLTRB(x0, y0, x1, y1);
        }
        public double Length()
        {
            double s = 0;
            for (int i = 1; i < Nodes.Count; i++) s += Dist(Nodes[i - 1], Nodes[i]);
            if (Closed && Nodes.Count > 2) s += Dist(Nodes[Nodes.Count - 1], Nodes[0]);
            return s;
        }
        public double Area()
        {
            if (Kind != EK.Curve || Nodes.Count < 3 || !(Closed || Dist(Nodes[0], Nodes[Nodes.Count - 1]) < 1e-9)) return 0;
            double a = 0;
            for (int i = 0; i < Nodes.Count; i++) { var p = Nodes[i]; var q = Nodes[(i + 1) % Nodes.Count]; a += p[0] * q[1] - q[0] * p[1]; }
            return Math.Abs(a) / 2;
        }
        static double Dist(double[] a, double[] b) => Math.Sqrt((a[0] - b[0]) * (a[0] - b[0]) + (a[1] - b[1]) * (a[1] - b[1]));
    }

    /// <summary>A document: layers in drawing order (bottom first) and elements in display order.</summary>
    internal class EngDoc
    {
        public const string Root = "Layer:\\";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public List<EngLayer> Layers = new List<EngLayer>();
        public List<EngElem> Elems = new List<EngElem>();
        public string Current = "0";
        public long NextId = 1;
        public string FileName = "";
        public Dictionary<string, string> Marks = new Dictionary<string, string>();

        /// <summary>"Layer:\A\B", "\A\B" and "A\B" all name layer "A\B".</summary>
        public static string Norm(string name)
        {
            name = (name ?? "").Trim();
            if (name.StartsWith(Root, StringComparison.OrdinalIgnoreCase)) name = name.Substring(Root.Length);
            else if (name.StartsWith("Layer:", StringComparison.OrdinalIgnoreCase)) name = name.Substring(6);
            return name.Trim('\\');
        }
        public static bool Under(string layer, string parent) =>
            string.Equals(layer, parent, StringComparison.OrdinalIgnoreCase) || (parent.Length == 0) || layer.StartsWith(parent + "\\", StringComparison.OrdinalIgnoreCase);

        public EngLayer FindLayer(string name)
        {
            var n = Norm(name);
            return Layers.FirstOrDefault(l => string.Equals(l.Name, n, StringComparison.OrdinalIgnoreCase));
        }
        public EngLayer AddLayer(string name)
        {
            var n = Norm(name);
            var l = FindLayer(n);
            if (l != null) return l;
            l = new EngLayer { Name = n };
            Layers.Add(l);
            return l;
        }
        public EngElem Get(long id) => Elems.FirstOrDefault(e => e.Id == id);
        /// <summary>Adds an element to a layer (the current one when none is named).</summary>
        public EngElem Add(EngElem e, string layer)
        {
            e.Layer = AddLayer(string.IsNullOrEmpty(layer) ? Current : layer).Name;
            e.Id = NextId++;
            Elems.Add(e);
            return e;
        }
        public bool Visible(EngElem e) { var l = FindLayer(e.Layer); return l == null || l.Status != LayerStatus.Hide; }
        public bool Editable(EngElem e) { var l = FindLayer(e.Layer); return l == null || (l.Status != LayerStatus.Hide && l.Status != LayerStatus.Lock); }

        public DRect Range()
        {
            DRect r = default; bool any = false;
            foreach (var e in Elems)
            {
                var b = e.Bounds();
                r = any ? DRect.Union(r, b) : b; any = true;
            }
            return r;
        }

        public EngDoc Clone()
        {
            return new EngDoc { Layers = Layers.Select(l => l.Clone()).ToList(), Elems = Elems.Select(e => e.Clone()).ToList(), Current = Current, NextId = NextId, FileName = FileName, Marks = new Dictionary<string, string>(Marks) };
        }

        static string Esc(string s) => (s ?? "").Replace("\r", "&#13;").Replace("\n", "&#10;");
        static string Unesc(string s) => (s ?? "").Replace("&#13;", "\r").Replace("&#10;", "\n");
        static string F(double d) => d.ToString("R", Inv);

        public string Write(Func<EngElem, bool> filter = null, IEnumerable<EngLayer> layers = null)
        {
            var sb = new StringBuilder();
            sb.Append("EltaVikDoc 1\r\n");
            sb.Append("Current ").Append(Current).Append("\r\n\r\n");
            foreach (var l in layers ?? Layers)
            {
                sb.Append("Layer M ").Append(l.Name).Append("\r\n");
                if (l.Status != LayerStatus.Display) sb.Append("Status ").Append(l.Status).Append("\r\n");
                foreach (var cs in l.CurveStyles) sb.Append("CurveStyle ").Append(Esc(cs)).Append("\r\n");
                if (!string.IsNullOrEmpty(l.PointStyle)) sb.Append("PointStyle ").Append(Esc(l.PointStyle)).Append("\r\n");
                sb.Append("\r\n");
                foreach (var e in Elems.Where(e => e.Layer == l.Name && (filter == null || filter(e))))
                    WriteElem(sb, e);
            }
            if (filter == null)
                foreach (var m in Marks) sb.Append("Mark.").Append(m.Key).Append("\r\nData ").Append(Esc(m.Value)).Append("\r\n\r\n");
            return sb.ToString();
        }

        public static void WriteElem(StringBuilder sb, EngElem e)
        {
            switch (e.Kind)
            {
                case EK.Point:
                    sb.Append(e.Head.Length > 0 ? e.Head : "Point").Append('.').Append(e.Name).Append("\r\n");
                    sb.Append(F(e.X)).Append(',').Append(F(e.Y)).Append(',').Append(F(e.Z)).Append("\r\n");
                    break;
                case EK.Curve:
                    sb.Append(e.Head.Length > 0 ? e.Head : "Pline").Append('.').Append(e.Name).Append("\r\n");
                    if (e.Z != 0) sb.Append("Z ").Append(F(e.Z)).Append("\r\n");
                    if (e.Closed) sb.Append("Closed\r\n");
                    if (e.NameAt >= 0) sb.Append("NameAt ").Append(F(e.NameAt)).Append("\r\n");
                    if (e.Shape.Length > 0) sb.Append("Shape ").Append(e.Shape).Append("\r\n");
                    foreach (var n in e.Nodes) sb.Append(F(n[0])).Append(',').Append(F(n[1])).Append(n[2] != 0 ? "," + F(n[2]) : "").Append("\r\n");
                    break;
                case EK.Text:
                    sb.Append("Text.").Append(Esc(e.Name)).Append("\r\n");
                    sb.Append("Height ").Append(F(e.Height)).Append("\r\n");
                    if (e.Angle != 0) sb.Append("Angle ").Append(F(e.Angle)).Append("\r\n");
                    sb.Append(F(e.X)).Append(',').Append(F(e.Y)).Append("\r\n");
                    break;
                case EK.Image:
                    sb.Append("Image.").Append(e.Name).Append("\r\n");
                    sb.Append(F(e.X)).Append(',').Append(F(e.Y)).Append("\r\n").Append(F(e.X2)).Append(',').Append(F(e.Y2)).Append("\r\n");
                    break;
                case EK.Surface:
                    sb.Append("Surface.").Append(e.Name).Append("\r\nGrid ").Append(string.Join(" ", new[] { e.Nx, e.Ny, e.X, e.Y, e.Dx, e.Dy }.Select(F))).Append("\r\n");
                    if (e.ZHi > e.ZLo) sb.Append("ColorRange ").Append(F(e.ZLo)).Append(' ').Append(F(e.ZHi)).Append("\r\n");
                    for (int j = 0; j < e.Ny; j++) sb.Append(string.Join(" ", e.Grid.Skip(j * e.Nx).Take(e.Nx).Select(z => double.IsNaN(z) ? "1.70141e38" : F(z)))).Append("\r\n");
                    break;
            }
            if (!string.IsNullOrEmpty(e.Style)) sb.Append("Style ").Append(Esc(e.Style)).Append("\r\n");
            foreach (var cs in e.CurveStyles) sb.Append("CurveStyle ").Append(Esc(cs)).Append("\r\n");
            if (!string.IsNullOrEmpty(e.PointStyle)) sb.Append("PointStyle ").Append(Esc(e.PointStyle)).Append("\r\n");
            if (e.Group != 0) sb.Append("Group ").Append(e.Group).Append("\r\n");
            sb.Append("\r\n");
        }

        /// <summary>Reads the text form (whole document or a piece of it) into this document; returns the new elements.</summary>
        public List<EngElem> Read(string text, string defaultLayer = null)
        {
            var added = new List<EngElem>();
            string layer = Norm(defaultLayer ?? Current);
            string pendingStyle = "";
            EngElem cur = null;
            EngLayer curLayer = null;
            int coords = 0;
            var groups = new Dictionary<string, long>();
            var lines = (text ?? "").Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                var line = lines[i].Trim();
                if (line.Length == 0) { cur = null; continue; }
                if (cur != null)
                {
                    if (char.IsDigit(line[0]) || line[0] == '-' || line[0] == '.' || line[0] == '+')
                    {
                        var v = line.Split(new[] { ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(Num).ToArray();
                        if (v.Length < 2) continue;
                        if (cur.Kind == EK.Curve) cur.Nodes.Add(new[] { v[0], v[1], v.Length > 2 ? v[2] : 0 });
                        else if (cur.Kind == EK.Surface) foreach (var z in v.Take(cur.Grid.Length - coords)) cur.Grid[coords++] = z >= 1e38 ? double.NaN : z;
                        else if (cur.Kind == EK.Image && coords++ > 0) { cur.X2 = v[0]; cur.Y2 = v[1]; }
                        else { cur.X = v[0]; cur.Y = v[1]; if (v.Length > 2) cur.Z = v[2]; coords++; }
                    }
                    else if (line == "Closed") cur.Closed = true;
                    else if (line.StartsWith("Grid ") && cur.Kind == EK.Surface)
                    {
                        var g = line.Substring(5).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(Num).ToArray();
                        cur.Nx = (int)g[0]; cur.Ny = (int)g[1]; cur.X = g[2]; cur.Y = g[3]; cur.Dx = g[4]; cur.Dy = g[5];
                        cur.Grid = Enumerable.Repeat(double.NaN, cur.Nx * cur.Ny).ToArray();
                    }
                    else if (line.StartsWith("ColorRange ")) { var r = line.Substring(11).Split(' '); cur.ZLo = Num(r[0]); cur.ZHi = Num(r[r.Length - 1]); }
                    else if (line.StartsWith("Z ")) cur.Z = Num(line.Substring(2));
                    else if (line.StartsWith("NameAt ")) cur.NameAt = Num(line.Substring(7));
                    else if (line.StartsWith("Shape ")) cur.Shape = line.Substring(6);
                    else if (line.StartsWith("Height ")) cur.Height = Num(line.Substring(7));
                    else if (line.StartsWith("Angle ")) cur.Angle = Num(line.Substring(6));
                    else if (line.StartsWith("Style ")) cur.Style = Unesc(line.Substring(6));
                    else if (line.StartsWith("CurveStyle ")) cur.CurveStyles.Add(Unesc(line.Substring(11)));
                    else if (line.StartsWith("PointStyle ")) cur.PointStyle = Unesc(line.Substring(11));
                    // a group of the text is a new group here (a pasted copy is not grouped with its original)
                    else if (line.StartsWith("Group ")) cur.Group = groups.TryGetValue(line, out long g) ? g : groups[line] = NextId++;
                    continue;
                }
                if (line.StartsWith("Layer M ") || line.StartsWith("Layer ")) { layer = Norm(line.Substring(line.StartsWith("Layer M ") ? 8 : 6)); curLayer = AddLayer(layer); }
                else if (line.StartsWith("Current ")) Current = Norm(line.Substring(8));
                else if (line.StartsWith("Status ") && curLayer != null) { try { curLayer.Status = (LayerStatus)Enum.Parse(typeof(LayerStatus), line.Substring(7).Trim(), true); } catch (ArgumentException) { } }
                else if (line.StartsWith("CurveStyle ") && curLayer != null) curLayer.CurveStyles.Add(Unesc(line.Substring(11)));
                else if (line.StartsWith("PointStyle ") && curLayer != null) curLayer.PointStyle = Unesc(line.Substring(11));
                else if (line == "HowToViewCurve")
                {
                    var sb = new StringBuilder();
                    while (i + 1 < lines.Length && lines[i + 1].Trim().Length > 0) sb.Append(lines[++i].Trim()).Append("\r\n");
                    pendingStyle = sb.ToString();
                }
                else
                {
                    int dot = line.IndexOf('.');
                    string head = dot < 0 ? line : line.Substring(0, dot), name = dot < 0 ? "" : line.Substring(dot + 1);
                    EK kind;
                    if (head == "Mark")
                    {
                        if (i + 1 < lines.Length && lines[i + 1].StartsWith("Data ")) Marks[name] = Unesc(lines[++i].Substring(5).TrimEnd('\r'));
                        continue;
                    }
                    if (head == "Point") kind = EK.Point;
                    else if (head == "Pline") kind = EK.Curve;
                    else if (head == "Text") { kind = EK.Text; name = Unesc(name); }
                    else if (head == "Image") kind = EK.Image;
                    else if (head == "Surface") kind = EK.Surface;
                    else if (!EltaVikXY.HeadKinds.TryGetValue(head, out kind)) continue;
                    cur = Add(new EngElem { Kind = kind, Name = name, Style = pendingStyle, Head = EltaVikXY.HeadKinds.ContainsKey(head) ? head : "" }, layer);
                    coords = 0;
                    if (kind == EK.Image) { try { cur.Img = Image.FromFile(name); } catch (Exception) { } }
                    added.Add(cur);
                }
            }
            foreach (var e in added.Where(e => e.Kind == EK.Curve && e.Nodes.Count > 2))
            {
                var a = e.Nodes[0]; var b = e.Nodes[e.Nodes.Count - 1];
                if (a[0] == b[0] && a[1] == b[1]) e.Closed = true;
            }
            return added;
        }

        public static double Num(string s)
        {
            TryNum(s.Trim(), out double d);
            return d;
        }
        public static bool TryNum(string s, out double d) => double.TryParse(s, NumberStyles.Float, Inv, out d);

        /// <summary>Plain point table: "x y z [name]" per line, blank, comma or tab separated; lines that do not start with a number are skipped.</summary>
        List<EngElem> ReadXyz(string text, string layer)
        {
            var added = new List<EngElem>();
            foreach (var raw in (text ?? "").Replace("\r\n", "\n").Split('\n'))
            {
                var p = raw.Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length < 2 || !TryNum(p[0], out double x) || !TryNum(p[1], out double y)) continue;
                double z = p.Length > 2 ? Num(p[2]) : 0;
                added.Add(Add(new EngElem { Kind = EK.Point, X = x, Y = y, Z = z, Name = p.Length > 3 ? string.Join(" ", p.Skip(3)) : "" }, layer));
            }
            return added;
        }

        public string WriteXyz(IEnumerable<EngElem> elems)
        {
            var sb = new StringBuilder();
            foreach (var e in elems)
            {
                if (e.Kind == EK.Point) sb.Append(F(e.X)).Append(' ').Append(F(e.Y)).Append(' ').Append(F(e.Z)).Append(e.Name.Length > 0 ? " " + e.Name : "").Append("\r\n");
                else if (e.Kind == EK.Curve) foreach (var n in e.Nodes) sb.Append(F(n[0])).Append(' ').Append(F(n[1])).Append(' ').Append(F(n[2] != 0 ? n[2] : e.Z)).Append(e.Name.Length > 0 ? " " + e.Name : "").Append("\r\n");
            }
            return sb.ToString();
        }

        static bool IsImageFile(string path)
        {
            var ext = Path.GetExtension(path ?? "").ToLowerInvariant();
            return ext == ".jpg" || ext == ".jpeg" || ext == ".bmp" || ext == ".png" || ext == ".gif" || ext == ".tif" || ext == ".tiff";
        }

        /// <summary>Loads a file of any name: image, point table (.xyz/.txt/.csv/.dat) or the text form.</summary>
        public bool Load(string path, string layerForTables = null)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return false;
            if (IsImageFile(path))
            {
                Image img;
                try { img = Image.FromFile(path); } catch (Exception) { return false; }
                Add(new EngElem { Kind = EK.Image, Name = path, X = 0, Y = 0, X2 = img.Width, Y2 = img.Height, Img = img }, layerForTables ?? Path.GetFileNameWithoutExtension(path));
                return true;
            }
            var text = File.ReadAllText(path, Encoding.UTF8);
            var ext = Path.GetExtension(path).ToLowerInvariant();
            if (ext == ".xyz" || ext == ".txt" || ext == ".csv" || ext == ".dat" || !text.Contains("Layer") && !text.Contains("Pline") && !text.Contains("Point."))
                return ReadXyz(text, layerForTables ?? Path.GetFileNameWithoutExtension(path)).Count > 0 || text.Trim().Length == 0;
            Read(text);
            return true;
        }
    }
}
