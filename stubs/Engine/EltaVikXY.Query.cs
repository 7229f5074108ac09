// Stand-in for the native drawing engine (not available here): element texts, queries, find/replace and statistics from the document.
using System.Globalization;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using EltaVik.SigmaDrawerStyle;
using SigmaDrawerElement;

namespace EltaVikDrawLib
{
    /// <summary>Kind of the selected element, comparable with the engine's numbers and with DrawerElementType.</summary>
    public readonly struct SelectedElementKind
    {
        readonly int value;
        public SelectedElementKind(int v) { value = v; }
        public static bool operator ==(SelectedElementKind a, DrawerElementType b) => a.value == (int)b;
        public static bool operator !=(SelectedElementKind a, DrawerElementType b) => a.value != (int)b;
        public static implicit operator int(SelectedElementKind k) => k.value;
        public override bool Equals(object obj) => obj is SelectedElementKind k && k.value == value;
        public override int GetHashCode() => value;
    }

    public partial class EltaVikXY
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        static DrawElementType TypeOf(EngElem e) => HeadTypes.TryGetValue(e.Head, out var t) ? t :
            e.Kind == EK.Point ? DrawElementType.Point : e.Kind == EK.Curve ? DrawElementType.CURVE : e.Kind == EK.Text ? DrawElementType.TEXT : e.Kind == EK.Surface ? DrawElementType.ESurface : DrawElementType.None;

        static string Coords(EngElem e) => string.Join("\r\n", e.Nodes.Select(n => n[0].ToString("R", Inv) + "," + n[1].ToString("R", Inv)));

        DrawerElementProperty ToProperty(EngElem e)
        {
            ElementBase el;
            switch (e.Kind)
            {
                case EK.Curve: el = new DrawerPline { Coordinate = Coords(e) }; break;
                case EK.Text:
                    {
                        var t = new DrawerText { Height = e.Height, Coordinate = new PropertyPoint(e.X, e.Y) };
                        foreach (var line in e.Name.Replace("\r\n", "\n").Split('\n')) t.String.Items.Add(new DrawerText.TxString.TxsItem { Value = line });
                        el = t;
                        break;
                    }
                case EK.Surface: el = SurfaceProperty(e); break;
                default: el = new DrawerPoint(e.Name, e.X, e.Y, e.Z, e.Angle); break;
            }
            el.Name = e.Name;
            el.Layer = e.Layer;
            var p = new DrawerElementProperty { ElementType = TypeOf(e), Element = el };
            // The element's own decorations only: the layer's stay the layer's.
            p.CurveStyle = CurveStyleOf(e.CurveStyles, e.Layer);
            p.PointStyle = PointStyleOf(e.PointStyle);
            return p;
        }

        static DrawerCurveStyle CurveStyleOf(List<string> entries, string name)
        {
            if (entries == null || entries.Count == 0) return null;
            var s = new DrawerCurveStyle { Name = name };
            foreach (var x in entries)
            {
                try { s.Properties.Add(DrawerElementHelp.FromXml<CurveView>(x)); }
                catch (InvalidOperationException) { }
            }
            return s.Properties.Count > 0 ? s : null;
        }
        /// <summary>The entries of a whole DrawerCurveStyle text, one curve view each; null for any other text.</summary>
        static List<string> SplitCurveStyle(string data)
        {
            if (data.IndexOf("<DrawerCurveStyle", StringComparison.Ordinal) < 0) return null;
            try { return DrawerElementHelp.FromXml<DrawerCurveStyle>(data).Properties.Select(c => c.SerialXml()).ToList(); }
            catch (InvalidOperationException) { return null; }
        }
        static DrawerPointStyle PointStyleOf(string xml)
        {
            if (string.IsNullOrEmpty(xml)) return null;
            try { return DrawerElementHelp.FromXml<DrawerPointStyle>(xml); }
            catch (InvalidOperationException) { return null; }
        }

        /// <summary>Takes name, place, text and coordinates back from an element text.</summary>
        static void FromProperty(EngElem e, DrawerElementProperty p)
        {
            var el = p?.Element;
            if (el == null) return;
            if (el.Name != null && e.Kind != EK.Text && e.Kind != EK.Image) e.Name = el.Name;
            if (el is DrawerPoint ip && e.Kind == EK.Image) { e.Name = ip.Name ?? e.Name; Offset(e, ip.X - e.X, ip.Y - e.Y); }
            else if (el is DrawerPoint pt) { e.X = pt.X; e.Y = pt.Y; e.Z = pt.Z; e.Angle = pt.Angle; }
            else if (el is DrawerText tx)
            {
                e.Name = string.Join("\r\n", tx.String.Items.Select(i => i.Value));
                if (tx.Coordinate != null) { e.X = tx.Coordinate.X; e.Y = tx.Coordinate.Y; }
                if (tx.Height > 0) e.Height = tx.Height;
            }
            else if (el is DrawerPline pl && !string.IsNullOrEmpty(pl.Coordinate))
            {
                var nodes = new List<double[]>();
                foreach (var line in pl.Coordinate.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var v = line.Split(new[] { ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (v.Length >= 2) nodes.Add(new[] { EngDoc.Num(v[0]), EngDoc.Num(v[1]), v.Length > 2 ? EngDoc.Num(v[2]) : 0 });
                }
                if (nodes.Count > 0) e.Nodes = nodes;
            }
            else if (el is DrawerSurface sf) SurfaceFromProperty(e, sf);
            if (p.CurveStyle != null) e.CurveStyles = p.CurveStyle.Properties.Select(c => c.SerialXml()).ToList();
            if (p.PointStyle != null) e.PointStyle = p.PointStyle.SerialXml();
        }

        string ElemXml(EngElem e) => e == null ? "" : DrawerElementHelp.Serialize(ToProperty(e));
        string ListXml(IEnumerable<EngElem> elems) => DrawerElementHelp.ToXml(elems.Select(ToProperty).ToList());

        #region 图元查询
        public string GetElementByPosition(long position, bool withStyle = false) => ElemXml(doc.Get(position));
        public bool Select_GetElementByPosition(ref string data, long position, bool withStyle = false)
        {
            var e = doc.Get(position);
            data = ElemXml(e);
            return e != null;
        }
        public bool SelectGetElement(ref string data, ref long position, bool withStyle = false)
        {
            var e = Selected().FirstOrDefault();
            data = ElemXml(e);
            position = e?.Id ?? 0;
            return e != null;
        }
        public bool SelectGetElements(ref string data)
        {
            var sel = Selected().ToList();
            data = ListXml(sel);
            return sel.Count > 0;
        }
        public bool GetDataByLayer(string layerName, ref string data)
        {
            var l = doc.FindLayer(layerName);
            if (l == null) return false;
            data = ListXml(doc.Elems.Where(e => e.Layer == l.Name));
            return true;
        }
        public int LayerGetCurves(string layerName, ref string data)
        {
            var curves = InLayer(layerName, false).Where(e => e.Kind == EK.Curve).ToList();
            data = ListXml(curves);
            return curves.Count;
        }
        /// <summary>Elements inside the closed curve at position; layer "" for all layers, kind 1 points, 2 curves, 0 all.</summary>
        public string GetElementsByRange(long position, string layerName, int kind)
        {
            var border = doc.Get(position);
            if (border == null || border.Kind != EK.Curve || border.Nodes.Count < 3) return "";
            var n = EngDoc.Norm(layerName);
            var hits = doc.Elems.Where(e => e != border && (n.Length == 0 || EngDoc.Under(e.Layer, n))
                && (kind == 0 || (kind == 1 ? e.Kind == EK.Point : e.Kind == EK.Curve)) && Inside(e, border.Nodes)).ToList();
            return hits.Count == 0 ? "" : ListXml(hits);
        }
        public SelectedElementKind SelectGetElementType() => new SelectedElementKind(selection.Count == 0 ? 0 : (int)TypeOf(Selected().First()));
        /// <summary>DrawElementType number of the selected element, -1 when none.</summary>
        public int Select_GetKindOfSelectedElement() => selection.Count == 0 ? -1 : (int)TypeOf(Selected().First());
        public int Select_PointCount() => Selected().Count(e => e.Kind == EK.Point);
        /// <summary>Position of the selected closed curve, 0 when none.</summary>
        public long SelectGetPolygon() => SelectedBorder()?.Id ?? 0;
        public long FindPointByInfo(string name, double x, double y, string layerName)
        {
            var n = EngDoc.Norm(layerName);
            var e = doc.Elems.Where(p => p.Kind == EK.Point && p.Name == name && (n.Length == 0 || p.Layer.Equals(n, StringComparison.OrdinalIgnoreCase)))
                .OrderBy(p => (p.X - x) * (p.X - x) + (p.Y - y) * (p.Y - y)).FirstOrDefault();
            return e?.Id ?? 0;
        }
        public List<long> SearchElement(string name, bool ignoreCase, bool matchWholeWord) =>
            doc.Elems.Where(e => Matches(e.Name, name, matchWholeWord, !ignoreCase)).Select(e => e.Id).ToList();
        static bool Matches(string text, string find, bool whole, bool matchCase)
        {
            if (string.IsNullOrEmpty(find) || text == null) return false;
            var cmp = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            return whole ? string.Equals(text, find, cmp) : text.IndexOf(find, cmp) >= 0;
        }
        /// <summary>Name, kind and layer of the element under a screen point; "" when none.</summary>
        public string GetElementTip(int x, int y)
        {
            var e = HitTest(x, y);
            if (e == null) return "";
            var tip = KindName(e) + ": " + e.Name + "\r\n图层: " + e.Layer;
            if (e.Kind == EK.Point) tip += string.Format(Inv, "\r\nX={0} Y={1} Z={2}", e.X, e.Y, e.Z);
            else if (e.Kind == EK.Curve) tip += string.Format(Inv, "\r\n长度={0:0.###}", e.Length());
            return tip;
        }
        public bool GetPointsZRange(ref double minZ, ref double maxZ)
        {
            var pts = doc.Elems.Where(e => e.Kind == EK.Point).ToList();
            if (pts.Count == 0) return false;
            minZ = pts.Min(e => e.Z); maxZ = pts.Max(e => e.Z);
            return true;
        }
        /// <summary>Colours points by Z: lines "z,r,g,b,t,flag", the colour of the last step not above Z.</summary>
        public void SetPointsColor(string table, double size1, double size2)
        {
            var steps = (table ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(l => l.Split(',').Select(EngDoc.Num).ToArray()).Where(v => v.Length >= 4).OrderBy(v => v[0]).ToList();
            if (steps.Count == 0) return;
            Record();
            foreach (var e in doc.Elems.Where(e => e.Kind == EK.Point))
            {
                var s = steps.LastOrDefault(v => v[0] <= e.Z) ?? steps[0];
                e.Style = "Property 0 " + ColorTranslator.ToWin32(Color.FromArgb((int)s[1], (int)s[2], (int)s[3]));
            }
            Changed();
        }
        public void Text_CalculateScreenRect(string elementData, ref double xMin, ref double yMin, ref double xMax, ref double yMax, ref double width, ref double height)
        {
            var p = DrawerElementHelp.Deserialize(elementData);
            var e = new EngElem { Kind = EK.Text };
            FromProperty(e, p);
            var r = ScreenBounds(e);
            xMin = r.Left; yMin = r.Top; xMax = r.Right; yMax = r.Bottom;
            width = 0; height = -Math.Max(1, e.Height / scaleY);
        }
        #endregion

        #region 图元修改
        /// <summary>Writes an element text back at a position (name, coordinates, text, styles).</summary>
        public bool SelectSetElement(string elementData, long position, bool state, double zmin, double zmax)
        {
            var e = doc.Get(position);
            DrawerElementProperty p;
            try { p = DrawerElementHelp.Deserialize(elementData); } catch (InvalidOperationException) { return false; }
            if (e == null || p == null) return false;
            Record();
            FromProperty(e, p);
            Changed();
            return true;
        }
        /// <summary>The text's style and content goes to every selected text.</summary>
        public bool SelectTextsSetElement(string elementData)
        {
            DrawerElementProperty p;
            try { p = DrawerElementHelp.Deserialize(elementData); } catch (InvalidOperationException) { return false; }
            var texts = Selected().Where(e => e.Kind == EK.Text).ToList();
            if (p?.Element is not DrawerText tx || texts.Count == 0) return false;
            Record();
            foreach (var e in texts) { if (tx.Height > 0) e.Height = tx.Height; if (!tx.IsMultiSelectMode) e.Name = string.Join("\r\n", tx.String.Items.Select(i => i.Value)); }
            Changed();
            return true;
        }
        public bool SelectCreateCurveStyle(long position, CurveStyleType type, string data) => EditElem(position, e => { var whole = SplitCurveStyle(data); if (whole != null) e.CurveStyles = whole; else e.CurveStyles.Add(data); });
        public bool SelectCreatePointStyle(long position, string data) => EditElem(position, e => e.PointStyle = data);
        public bool SelectRemoveCurveStyle(long position, int index) => EditElem(position, e => { if (index < 0 || index >= e.CurveStyles.Count) return false; e.CurveStyles.RemoveAt(index); return true; });
        public bool SelectRemovePointStyle(long position) => EditElem(position, e => e.PointStyle = "");
        public bool SelectMoveUpCurveStyle(long position, int index) => EditElem(position, e => SwapStyle(e.CurveStyles, index, index - 1));
        public bool SelectMoveDownCurveStyle(long position, int index) => EditElem(position, e => SwapStyle(e.CurveStyles, index, index + 1));
        bool EditElem(long position, Action<EngElem> a) => EditElem(position, e => { a(e); return true; });
        bool EditElem(long position, Func<EngElem, bool> f)
        {
            var e = doc.Get(position);
            if (e == null) return false;
            Record();
            if (!f(e)) { undo.Pop(); return false; }
            Changed();
            return true;
        }
        /// <summary>Sets one curve style on every curve of that name in the layer; returns how many.</summary>
        public int ResetCurveStyle(string curveName, string layerName, int styleType, string data)
        {
            var n = EngDoc.Norm(layerName);
            var hits = doc.Elems.Where(e => e.Kind == EK.Curve && e.Name == curveName && (n.Length == 0 || e.Layer.Equals(n, StringComparison.OrdinalIgnoreCase))).ToList();
            if (hits.Count == 0) return 0;
            Record();
            foreach (var e in hits) e.CurveStyles = new List<string> { data };
            Changed();
            return hits.Count;
        }
        /// <summary>The layer's curve styles (one DrawerCurveStyle text) and point style text.</summary>
        public bool GetLayerStyleData(string layerName, ref string curveStyle, ref string pointStyle)
        {
            var l = doc.FindLayer(layerName);
            if (l == null) return false;
            var cs = CurveStyleOf(l.CurveStyles, l.Name);
            curveStyle = cs == null ? "" : cs.SerialXml();
            pointStyle = PointStyleOf(l.PointStyle) == null ? "" : l.PointStyle;
            return true;
        }
        /// <summary>Deletes elements that repeat an earlier one (same kind, name and place).</summary>
        public int XyDeleteDupElements(string configXml)
        {
            var seen = new HashSet<string>();
            return RemoveElems(doc.Elems.Where(e => !seen.Add(e.Kind + "|" + e.Layer + "|" + e.Name + "|" + e.X.ToString("R", Inv) + "|" + e.Y.ToString("R", Inv) + "|" + Coords(e))).ToList());
        }
        #endregion

        #region 查找替换
        List<long> found = new List<long>();
        int foundIndex = -1;
        public void FindReplacement_Start() { found.Clear(); foundIndex = -1; }
        /// <summary>0 a match is current, 1 no match, 2 the end was passed.</summary>
        public int FindReplacement_FindNext(string content, int matchAll, int matchCase, int elementType, bool editableOnly)
        {
            if (foundIndex < 0 || found.Count == 0)
            {
                found = doc.Elems.Where(e => (!editableOnly || doc.Editable(e)) && (elementType == 0 || (int)TypeOf(e) == elementType) && Matches(e.Name, content, matchAll != 0, matchCase != 0)).Select(e => e.Id).ToList();
                foundIndex = -1;
            }
            if (found.Count == 0) return 1;
            if (++foundIndex >= found.Count) { foundIndex = -1; return 2; }
            return 0;
        }
        public long FindReplace_GetCurrentPostion() => foundIndex >= 0 && foundIndex < found.Count ? found[foundIndex] : 0;
        public int FindReplacement_FindAll(string content, int matchAll, int matchCase)
        {
            found = doc.Elems.Where(e => Matches(e.Name, content, matchAll != 0, matchCase != 0)).Select(e => e.Id).ToList();
            foundIndex = found.Count > 0 ? 0 : -1;
            return found.Count;
        }
        /// <summary>Positions the last find found.</summary>
        public long[] FindReplacement_GetFound() => found.ToArray();
        /// <summary>Replaces in the current match; 1 done, 0 not.</summary>
        public int FindReplacement_Replace(string find, string replace, int matchAll, int matchCase)
        {
            var e = doc.Get(FindReplace_GetCurrentPostion());
            if (e == null || !Matches(e.Name, find, matchAll != 0, matchCase != 0)) return 0;
            Record();
            e.Name = Replace(e.Name, find, replace, matchAll != 0, matchCase != 0);
            Changed();
            return 1;
        }
        public int FindReplacement_ReplaceAll(string find, string replace, int matchAll, int matchCase)
        {
            var hits = doc.Elems.Where(e => doc.Editable(e) && Matches(e.Name, find, matchAll != 0, matchCase != 0)).ToList();
            if (hits.Count == 0) return 0;
            Record();
            foreach (var e in hits) e.Name = Replace(e.Name, find, replace, matchAll != 0, matchCase != 0);
            Changed();
            found = hits.Select(e => e.Id).ToList(); foundIndex = 0;
            return hits.Count;
        }
        static string Replace(string text, string find, string rep, bool whole, bool matchCase)
        {
            if (whole) return rep;
            return Regex.Replace(text, Regex.Escape(find), (rep ?? "").Replace("$", "$$"), matchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
        }
        #endregion

        #region 统计
        static string X(string s) => SecurityElement.Escape(s ?? "");
        static string N(double d) => double.IsNaN(d) ? "" : d.ToString("0.######", Inv);
        static double Azimuth(EngElem e)
        {
            if (e.Kind != EK.Curve || e.Nodes.Count < 2) return double.NaN;
            var a = e.Nodes[0]; var b = e.Nodes[e.Nodes.Count - 1];
            var deg = Math.Atan2(b[0] - a[0], b[1] - a[1]) * 180 / Math.PI;
            return deg < 0 ? deg + 360 : deg;
        }
        static string KindName(EngElem e) => e.Kind == EK.Point ? "点" : e.Kind == EK.Curve ? "曲线" : e.Kind == EK.Text ? "文字" : e.Kind == EK.Surface ? "曲面" : "图像";

        /// <summary>Elements of a layer (and its sublayers if asked); null for all.</summary>
        IEnumerable<EngElem> InLayer(string layer, bool withChildren)
        {
            if (layer == null) return doc.Elems;
            var n = EngDoc.Norm(layer);
            return doc.Elems.Where(e => withChildren ? EngDoc.Under(e.Layer, n) : e.Layer.Equals(n, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Statistics of a layer (null for all) as the statistics pane reads them; modes not rebuilt give "".</summary>
        public string Statisc(string layer, bool withChildren, int mode, int surfaceMode)
        {
            var elems = InLayer(layer, withChildren).ToList();
            var sb = new StringBuilder("<ROOT>");
            int i = 0;
            if (mode == (int)MainViewBottomType.Element)
            {
                foreach (var e in elems)
                {
                    bool c = e.Kind == EK.Curve;
                    sb.Append("<Item><ID>").Append(++i).Append("</ID><Name>").Append(X(e.Name)).Append("</Name><Type>").Append(KindName(e))
                      .Append("</Type><Layer>").Append(X(e.Layer)).Append("</Layer><Symbol></Symbol><Length>").Append(c ? N(e.Length()) : "")
                      .Append("</Length><Area>").Append(c && e.Closed ? N(e.Area()) : "").Append("</Area><Azimuth>").Append(N(Azimuth(e)))
                      .Append("</Azimuth><Position>").Append(e.Id).Append("</Position><X>").Append(c ? "" : N(e.X)).Append("</X><Y>").Append(c ? "" : N(e.Y))
                      .Append("</Y><Z>").Append(N(e.Z)).Append("</Z></Item>");
                }
            }
            else if (mode == (int)MainViewBottomType.Well)
            {
                foreach (var e in elems.Where(e => e.Kind == EK.Point))
                    sb.Append("<Item><ID>").Append(++i).Append("</ID><Name>").Append(X(e.Name)).Append("</Name><Type>点</Type><WellType></WellType><X>").Append(N(e.X))
                      .Append("</X><Y>").Append(N(e.Y)).Append("</Y><Z>").Append(N(e.Z)).Append("</Z><Position>").Append(e.Id).Append("</Position><MapZ></MapZ><Error></Error></Item>");
            }
            else if (mode == (int)MainViewBottomType.Survey)
            {
                // A survey line is an open curve; its stake numbers are the Z of its end nodes, left empty when the nodes carry none.
                foreach (var e in elems.Where(e => e.Kind == EK.Curve && !e.Closed && e.Nodes.Count >= 2))
                {
                    double s0 = e.Nodes[0][2], s1 = e.Nodes[e.Nodes.Count - 1][2];
                    bool staked = s0 != 0 || s1 != 0;
                    sb.Append("<Item><ID>").Append(++i).Append("</ID><Name>").Append(X(e.Name)).Append("</Name><Type>测线</Type><First>").Append(staked ? N(s0) : "")
                      .Append("</First><Last>").Append(staked ? N(s1) : "").Append("</Last><StakeLength>").Append(staked ? N(Math.Abs(s1 - s0)) : "")
                      .Append("</StakeLength><Length>").Append(N(e.Length())).Append("</Length><Azimuth>").Append(N(Azimuth(e)))
                      .Append("</Azimuth><Position>").Append(e.Id).Append("</Position></Item>");
                }
            }
            else if (mode == (int)MainViewBottomType.BlockElements)
            {
                // Points and texts of the layer inside each closed curve of the layer.
                foreach (var b in elems.Where(e => e.Kind == EK.Curve && e.Area() > 0))
                    foreach (var e in elems.Where(e => (e.Kind == EK.Point || e.Kind == EK.Text) && Inside(e, b.Nodes)))
                        sb.Append("<Item><ID>").Append(++i).Append("</ID><Block>").Append(X(b.Name)).Append("</Block><BlockLayer>").Append(X(b.Layer))
                          .Append("</BlockLayer><Name>").Append(X(e.Name)).Append("</Name><Layer>").Append(X(e.Layer)).Append("</Layer><X>").Append(N(e.X))
                          .Append("</X><Y>").Append(N(e.Y)).Append("</Y><Z>").Append(e.Kind == EK.Point ? N(e.Z) : "").Append("</Z><Position>").Append(e.Id).Append("</Position></Item>");
            }
            else if (mode == (int)MainViewBottomType.Azimuth)
            {
                // Start-to-end direction of each open curve, clockwise from north in degrees.
                foreach (var e in elems.Where(e => e.Kind == EK.Curve && !e.Closed && e.Nodes.Count >= 2))
                    sb.Append("<Item><ID>").Append(++i).Append("</ID><名字>").Append(X(e.Name)).Append("</名字><长度>").Append(N(e.Length()))
                      .Append("</长度><方位角>").Append(N(Azimuth(e))).Append("</方位角><Position>").Append(e.Id).Append("</Position></Item>");
            }
            else return "";
            return i == 0 ? "" : sb.Append("</ROOT>").ToString();
        }
        /// <summary>Points where two curves of the layer cross: the two names and X, Y.</summary>
        public string StaticCurveCorssPoints(string layer, bool withChildren)
        {
            var curves = InLayer(layer, withChildren).Where(e => e.Kind == EK.Curve && e.Nodes.Count >= 2).ToList();
            var sb = new StringBuilder("<ROOT>");
            int n = 0;
            for (int a = 0; a < curves.Count; a++)
                for (int b = a + 1; b < curves.Count; b++)
                {
                    var seen = new HashSet<string>();
                    foreach (var p in Segments(curves[a]).SelectMany(s => Segments(curves[b]).Select(t => Cross(s, t))).Where(p => p != null && seen.Add(N(p[0]) + "," + N(p[1]))))
                        sb.Append("<Item><名称>").Append(X(curves[a].Name + "-" + curves[b].Name)).Append("</名称><X>").Append(N(p[0])).Append("</X><Y>").Append(N(p[1])).Append("</Y></Item>");
                    n += seen.Count;
                }
            return n == 0 ? "" : sb.Append("</ROOT>").ToString();
        }
        static IEnumerable<double[][]> Segments(EngElem e)
        {
            for (int i = 1; i < e.Nodes.Count; i++) yield return new[] { e.Nodes[i - 1], e.Nodes[i] };
            if (e.Closed && e.Nodes.Count > 2) yield return new[] { e.Nodes[e.Nodes.Count - 1], e.Nodes[0] };
        }
        /// <summary>The point where two segments meet (ends included), null when they do not or run parallel.</summary>
        static double[] Cross(double[][] s, double[][] t)
        {
            double dx1 = s[1][0] - s[0][0], dy1 = s[1][1] - s[0][1], dx2 = t[1][0] - t[0][0], dy2 = t[1][1] - t[0][1];
            double d = dx1 * dy2 - dy1 * dx2;
            if (d == 0) return null;
            double u = ((t[0][0] - s[0][0]) * dy2 - (t[0][1] - s[0][1]) * dx2) / d, v = ((t[0][0] - s[0][0]) * dy1 - (t[0][1] - s[0][1]) * dx1) / d;
            return u < 0 || u > 1 || v < 0 || v > 1 ? null : new[] { s[0][0] + u * dx1, s[0][1] + u * dy1 };
        }
        /// <summary>Layers under the given one with their point and curve decorations.</summary>
        public string StatiscLayer(string layer, ref long size)
        {
            var n = EngDoc.Norm(layer);
            var sb = new StringBuilder("<ROOT>");
            int i = 0;
            foreach (var l in doc.Layers.Where(l => EngDoc.Under(l.Name, n)))
            {
                var ps = PointStyleOf(l.PointStyle);
                var cs = CurveStyleOf(l.CurveStyles, l.Name);
                sb.Append("<Item><ID>").Append(++i).Append("</ID><Layer>").Append(X(l.Name)).Append("</Layer><Point>").Append(X(ps == null ? "" : ps.Name ?? "有"))
                  .Append("</Point><Curve>").Append(cs == null ? "" : cs.Properties.Count.ToString(Inv)).Append("</Curve></Item>");
            }
            size = i;
            return i == 0 ? "" : sb.Append("</ROOT>").ToString();
        }
        #endregion
    }
}
