// Stand-in for the native drawing engine (not available here): mouse items, selection, simple edits and their undo.
using System.Drawing.Drawing2D;
using System.Text;
using UCDraw;

namespace EltaVikDrawLib
{
    public partial class EltaVikXY
    {
        #region 撤销
        // each step keeps the document before it and the ActionType number of the edit (0 for element edits)
        readonly Stack<(EngDoc doc, int kind)> undo = new Stack<(EngDoc, int)>(), redo = new Stack<(EngDoc, int)>();
        void Record(ActionType kind) => Record((int)kind);
        void Record(int kind = 0) { undo.Push((doc.Clone(), kind)); redo.Clear(); }
        void Changed() { modified = true; selection.RemoveWhere(id => doc.Get(id) == null); }
        void ClearHistory() { undo.Clear(); redo.Clear(); selection.Clear(); zoomStack.Clear(); }
        public bool EltaVik_CanUndo() => undo.Count > 0;
        public bool EltaVik_CanRedo() => redo.Count > 0;
        /// <summary>Undoes the last edit; returns its ActionType number (0 element edit), -1 when there is none.</summary>
        public int EltaVik_Undo() => Swap(undo, redo);
        public int EltaVik_Redo() => Swap(redo, undo);
        int Swap(Stack<(EngDoc doc, int kind)> from, Stack<(EngDoc doc, int kind)> to)
        {
            if (from.Count == 0) return -1;
            var (d, kind) = from.Pop();
            to.Push((doc.Clone(), kind));
            doc.Layers = d.Layers; doc.Elems = d.Elems; doc.Current = d.Current; doc.NextId = Math.Max(doc.NextId, d.NextId); doc.Marks = d.Marks;
            Changed();
            return kind;
        }
        #endregion

        #region 选择
        readonly HashSet<long> selection = new HashSet<long>();
        IEnumerable<EngElem> Selected() => doc.Elems.Where(e => selection.Contains(e.Id));
        /// <summary>The first selected closed curve, null when none.</summary>
        EngElem SelectedBorder() => Selected().FirstOrDefault(e => e.Kind == EK.Curve && e.Closed);
        bool selectionChanged, locationChanged, moving;

        const int Tol = 5;
        double Dist(EngElem e, double x, double y, bool interior = false)
        {
            switch (e.Kind)
            {
                case EK.Point: return Math.Sqrt((e.X - x) * (e.X - x) + (e.Y - y) * (e.Y - y));
                case EK.Curve:
                    {
                        double best = double.MaxValue;
                        int n = e.Nodes.Count;
                        for (int i = 0; i + 1 < n || (e.Closed && i < n && n > 2); i++)
                            best = Math.Min(best, SegDist(e.Nodes[i], e.Nodes[(i + 1) % n], x, y));
                        if (n == 1) best = Math.Sqrt((e.Nodes[0][0] - x) * (e.Nodes[0][0] - x) + (e.Nodes[0][1] - y) * (e.Nodes[0][1] - y));
                        if (interior && e.Closed && InPolygon(e.Nodes, x, y)) best = Math.Min(best, Tol * scaleX * 0.9);
                        return best;
                    }
                default: return e.Bounds().Contains(x, y) ? 0 : double.MaxValue;
            }
        }
        static double SegDist(double[] a, double[] b, double x, double y)
        {
            double dx = b[0] - a[0], dy = b[1] - a[1], l = dx * dx + dy * dy;
            double t = l == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - a[0]) * dx + (y - a[1]) * dy) / l));
            double px = a[0] + t * dx - x, py = a[1] + t * dy - y;
            return Math.Sqrt(px * px + py * py);
        }
        static bool InPolygon(List<double[]> poly, double x, double y)
        {
            bool inside = false;
            for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
                if ((poly[i][1] > y) != (poly[j][1] > y) && x < (poly[j][0] - poly[i][0]) * (y - poly[i][1]) / (poly[j][1] - poly[i][1]) + poly[i][0]) inside = !inside;
            return inside;
        }
        /// <summary>The topmost editable element within a few pixels of a screen point; inside a closed curve counts only when nothing else is near.</summary>
        EngElem HitTest(int sx, int sy)
        {
            double x = GetRealX(sx), y = GetRealY(sy), tol = Tol * scaleX;
            foreach (var interior in new[] { false, true })
                foreach (var l in doc.Layers.AsEnumerable().Reverse())
                {
                    if (l.Status == LayerStatus.Hide || l.Status == LayerStatus.Lock) continue;
                    EngElem best = null; double bd = double.MaxValue;
                    foreach (var e in doc.Elems.Where(e => e.Layer == l.Name).Reverse())
                    {
                        var d = Dist(e, x, y, interior);
                        if (d <= tol && d < bd) { bd = d; best = e; }
                    }
                    if (best != null) return best;
                }
            return null;
        }

        public int SelectGetCount() => selection.Count;
        public bool SelectStatusChanged() => selectionChanged;
        public bool SelectIsOnMoving() => moving;
        public bool SelectIsElementLocationChanged() { var c = locationChanged; locationChanged = false; return c; }
        public void Select_ClearAll() { selectionChanged = selection.Count > 0; selection.Clear(); }
        public void Select_SelectAll() => SelectWhere(e => true);
        /// <summary>1 all points, 2 all curves.</summary>
        public void Select_SelectAllByKind(int kind) => SelectWhere(e => kind == 1 ? e.Kind == EK.Point : kind == 2 ? e.Kind == EK.Curve : true);
        int SelectWhere(Func<EngElem, bool> f)
        {
            selection.Clear();
            foreach (var e in doc.Elems.Where(e => doc.Editable(e) && f(e))) selection.Add(e.Id);
            selectionChanged = true;
            return selection.Count;
        }
        public void Select_ReloadTrack() => selection.RemoveWhere(id => doc.Get(id) == null);
        public void Select_EnableTracker(int enable) { }
        long hiddenText;
        /// <summary>Hides (false) the selected text while it is edited in place, or shows it again.</summary>
        public void EltaVik_ShowOrHideCurrentText(bool show) => hiddenText = show ? 0 : Selected().FirstOrDefault(e => e.Kind == EK.Text)?.Id ?? 0;
        public int SelectSamePropertyElements()
        {
            var first = Selected().FirstOrDefault();
            if (first == null) return 0;
            return SelectWhere(e => e.Kind == first.Kind && e.Layer == first.Layer && e.Style == first.Style);
        }
        /// <summary>Selects what lies inside the selected closed curve, of one element type (None: all).</summary>
        public int SelectInCurveRange(DrawElementType type = DrawElementType.None)
        {
            var border = SelectedBorder();
            if (border == null) return 0;
            return SelectWhere(e => e != border && (type == DrawElementType.None || TypeOf(e) == type) && Inside(e, border.Nodes));
        }
        static bool Inside(EngElem e, List<double[]> poly) =>
            e.Kind == EK.Curve ? e.Nodes.Count > 0 && e.Nodes.All(n => InPolygon(poly, n[0], n[1])) : InPolygon(poly, e.X, e.Y);

        public bool ActiveEelement(long position)
        {
            var e = doc.Get(position);
            selection.Clear();
            if (e != null) selection.Add(e.Id);
            selectionChanged = true;
            return e != null;
        }
        public int ActiveElements(long[] positions)
        {
            selection.Clear();
            foreach (var p in positions ?? new long[0]) if (doc.Get(p) != null) selection.Add(p);
            selectionChanged = true;
            return selection.Count;
        }
        public int ActiveElementByName(string name) => SelectWhere(e => e.Name == name);
        public int Select_ByNames(string names)
        {
            var set = new HashSet<string>((names ?? "").Split(new[] { '\r', '\n', ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
            return SelectWhere(e => set.Contains(e.Name));
        }
        public void LayerSelectActiveElement(string layerName) { var n = EngDoc.Norm(layerName); SelectWhere(e => e.Layer.Equals(n, StringComparison.OrdinalIgnoreCase)); }
        public void LayerSelectElements(string layerName) { var n = EngDoc.Norm(layerName); SelectWhere(e => EngDoc.Under(e.Layer, n)); }
        public void SelectGetElementPositions(out long[] positions) => positions = Selected().Select(e => e.Id).ToArray();
        public void SelectGetTrackerRect(ref double left, ref double top, ref double right, ref double bottom)
        {
            var sel = Selected().ToList();
            if (sel.Count == 0) { left = top = right = bottom = 0; return; }
            var r = sel.Select(ScreenBounds).Aggregate(RectangleF.Union);
            left = Math.Floor(r.Left) - 3; top = Math.Floor(r.Top) - 3; right = Math.Ceiling(r.Right) + 3; bottom = Math.Ceiling(r.Bottom) + 3;
        }
        /// <summary>Draws the selected elements with the tracker's top-left at (0,0) (the drag picture).</summary>
        public void SelectDrawTrackPath(IntPtr hdc)
        {
            double l = 0, t = 0, r = 0, b = 0;
            SelectGetTrackerRect(ref l, ref t, ref r, ref b);
            using (var g = Graphics.FromHdc(hdc))
                foreach (var e in Selected()) DrawElem(g, e, (float)-l, (float)-t);
        }
        /// <summary>5 (move cursor) over a selected element, else -1.</summary>
        public int SelectSetCursor(int x, int y)
        {
            var e = HitTest(x, y);
            return e != null && selection.Contains(e.Id) ? 5 : -1;
        }
        #endregion

        #region 鼠标绘制
        int item = (int)DrawItemType.ITEM_SELECT;
        bool down;
        Point downPt, curPt;
        readonly List<double[]> pending = new List<double[]>();
        string itemText = "文字";

        public void SetItem(int itemType)
        {
            ItemEnd();
            item = itemType;
        }
        /// <summary>Text the text item puts at the next click; for items that several tools share, which operation it is.</summary>
        public void SetItemText(string text) => itemText = text ?? "";

        bool Is(params DrawItemType[] t) => t.Any(x => (int)x == item);
        bool IsSelectItem => Is(DrawItemType.ITEM_SELECT, DrawItemType.ITEM_DEFAULT, DrawItemType.ITEM_SELECT_ELEMENT);
        bool IsCurveItem => Is(DrawItemType.ITEM_CURVE, DrawItemType.ITEM_SOLID, DrawItemType.ITEM_MEASURE, DrawItemType.ITEM_LINK_CURVE, DrawItemType.ITEM_IMAGE_TRACE);
        bool IsDragShape => Is(DrawItemType.ITEM_RECTANGLE, DrawItemType.ITEM_2POINT_TO_RECT, DrawItemType.ITEM_ELLIPSE, DrawItemType.ITEM_CIRCLE, DrawItemType.ITEM_FRAME, DrawItemType.ITEM_VIEW_WINDOW, DrawItemType.ITEM_ARC, DrawItemType.ITEM_EQUILATERAL) || IsToolDrag;

        public void OnLButtonDown(int x, int y, IntPtr hdc, Keys key = Keys.None)
        {
            down = true; downPt = curPt = new Point(x, y);
            selectionChanged = false;
            double rx = GetRealX(x), ry = GetRealY(y);
            if (ToolDown(x, y, rx, ry)) return;
            if (IsSelectItem)
            {
                var hit = HitTest(x, y);
                moving = hit != null && selection.Contains(hit.Id) && (key & (Keys.Shift | Keys.Control)) == 0;
                if (hit != null && !moving)
                {
                    if ((key & (Keys.Shift | Keys.Control)) == 0) selection.Clear();
                    ToggleMembers(hit);
                    moving = selection.Contains(hit.Id);
                    selectionChanged = true;
                }
            }
            else if (IsCurveItem) pending.Add(new[] { rx, ry, 0.0 });
            else if (Is(DrawItemType.ITEM_POINT, DrawItemType.ITEM_CROSSPOINT, DrawItemType.ITEM_TWOPOINT, DrawItemType.ITEM_WELL, DrawItemType.ITEM_ADD_WELL))
                AddNew(new EngElem { Kind = EK.Point, X = rx, Y = ry });
            else if (Is(DrawItemType.ITEM_TEXT))
                AddNew(new EngElem { Kind = EK.Text, X = rx, Y = ry, Name = itemText, Height = 16 * scaleY });
            else if (Is(DrawItemType.ITEM_DELETE, DrawItemType.ITEM_ERASER))
            {
                var hit = HitTest(x, y);
                if (hit != null) { Record(); doc.Elems.Remove(hit); Changed(); }
            }
            else if (Is(DrawItemType.ITEM_BREAK_CURVE, DrawItemType.ITEM_BREAK_CURVE_DIRECT))
                BreakAt(HitTest(x, y), rx, ry);
        }

        public void ItemMouseMove(IntPtr hdc, int x, int y, int flags)
        {
            curPt = new Point(x, y);
            if (down && moving) return;
            if ((down && (IsDragShape || IsSelectItem || IsCurveEditDrag)) || (IsCurveItem && pending.Count > 0))
                if (hdc != IntPtr.Zero) Render(hdc, true);
        }

        public void OnLButtonUp(int x, int y, IntPtr hdc, Keys key = Keys.None)
        {
            if (!down) return;
            down = false; curPt = new Point(x, y);
            int dx = x - downPt.X, dy = y - downPt.Y;
            bool dragged = Math.Abs(dx) >= 3 || Math.Abs(dy) >= 3;
            if (IsSelectItem)
            {
                if (moving && dragged)
                {
                    Record();
                    foreach (var e in Selected()) Offset(e, dx * scaleX, -dy * scaleY);
                    Changed();
                    locationChanged = true;
                }
                else if (!moving && dragged)
                {
                    var r = DRect.FromLTRB(GetRealX(downPt.X), GetRealY(downPt.Y), GetRealX(x), GetRealY(y));
                    if ((key & (Keys.Shift | Keys.Control)) == 0) selection.Clear();
                    foreach (var e in doc.Elems.Where(e => doc.Editable(e) && r.Contains(e.Bounds()))) selection.Add(e.Id);
                    SelectWholeGroups();
                    selectionChanged = true;
                }
                else if (!moving && HitTest(x, y) == null && selection.Count > 0 && (key & (Keys.Shift | Keys.Control)) == 0)
                {
                    selection.Clear(); selectionChanged = true;
                }
                moving = false;
                return;
            }
            if (CurveEditUp(x, y, dragged)) return;
            if (!dragged) return;
            double x1 = GetRealX(downPt.X), y1 = GetRealY(downPt.Y), x2 = GetRealX(x), y2 = GetRealY(y);
            if (ToolUp(x1, y1, x2, y2)) return;
            if (Is(DrawItemType.ITEM_VIEW_WINDOW)) ViewWindow(downPt.X, downPt.Y, x, y);
            else if (Is(DrawItemType.ITEM_RECTANGLE, DrawItemType.ITEM_2POINT_TO_RECT, DrawItemType.ITEM_FRAME))
                AddNew(new EngElem { Kind = EK.Curve, Closed = true, Nodes = { new[] { x1, y1, 0.0 }, new[] { x2, y1, 0.0 }, new[] { x2, y2, 0.0 }, new[] { x1, y2, 0.0 } } });
            else if (Is(DrawItemType.ITEM_ELLIPSE, DrawItemType.ITEM_CIRCLE))
            {
                double cx = (x1 + x2) / 2, cy = (y1 + y2) / 2, a = Math.Abs(x2 - x1) / 2, b = Math.Abs(y2 - y1) / 2;
                if (Is(DrawItemType.ITEM_CIRCLE)) { cx = x1; cy = y1; a = b = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1)); }
                var e = new EngElem { Kind = EK.Curve, Closed = true };
                for (int i = 0; i < 72; i++) e.Nodes.Add(new[] { cx + a * Math.Cos(i * Math.PI / 36), cy + b * Math.Sin(i * Math.PI / 36), 0.0 });
                AddNew(e);
            }
            else if (Is(DrawItemType.ITEM_ARC, DrawItemType.ITEM_EQUILATERAL))
                AddNew(new EngElem { Kind = EK.Curve, Closed = !IsOpenArc, Nodes = ArcOrPentagon(x1, y1, x2, y2) });
        }

        /// <summary>弧形 stays open; 弓形 (closed by its chord) and 扇形 (the centre added, closed) share its item.</summary>
        bool IsOpenArc => Is(DrawItemType.ITEM_ARC) && itemText != "Chord" && itemText != "Pie";

        /// <summary>弧形: upper half of the ellipse in the box (arc, chord and pie share the item); 正五边形: centre, first vertex.</summary>
        List<double[]> ArcOrPentagon(double x1, double y1, double x2, double y2)
        {
            var nodes = new List<double[]>();
            double r = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1)), a0 = Math.Atan2(y2 - y1, x2 - x1);
            if (Is(DrawItemType.ITEM_ARC))
            {
                for (int i = 0; i <= 36; i++) nodes.Add(new[] { (x1 + x2) / 2 + Math.Abs(x2 - x1) / 2 * Math.Cos(i * Math.PI / 36), (y1 + y2) / 2 + Math.Abs(y2 - y1) / 2 * Math.Sin(i * Math.PI / 36), 0.0 });
                if (itemText == "Pie") nodes.Add(new[] { (x1 + x2) / 2, (y1 + y2) / 2, 0.0 });
            }
            else
                for (int i = 0; i < 5; i++) nodes.Add(new[] { x1 + r * Math.Cos(a0 + i * 0.4 * Math.PI), y1 + r * Math.Sin(a0 + i * 0.4 * Math.PI), 0.0 });
            return nodes;
        }

        /// <summary>A double click ends the curve being drawn.</summary>
        public void OnLButtonDblClk(int x, int y, IntPtr hdc) => ItemEnd();

        /// <summary>Finishes the item under way (the curve being clicked node by node); true when an element was made.</summary>
        public bool ItemEnd()
        {
            down = false; moving = false;
            // a double click leaves the same node twice
            while (pending.Count > 1 && Math.Abs(pending[pending.Count - 1][0] - pending[pending.Count - 2][0]) < 1e-12 && Math.Abs(pending[pending.Count - 1][1] - pending[pending.Count - 2][1]) < 1e-12) pending.RemoveAt(pending.Count - 1);
            bool made = false;
            if (pending.Count > 1 && IsCurveItem && !Is(DrawItemType.ITEM_MEASURE))
            {
                AddNew(new EngElem { Kind = EK.Curve, Nodes = new List<double[]>(pending), Closed = Is(DrawItemType.ITEM_SOLID) && pending.Count > 2 });
                made = true;
            }
            made |= ToolEnd();
            pending.Clear();
            return made;
        }
        /// <summary>Keys while an item is active: Delete, arrows (move the selection one pixel), Enter (end), Escape (cancel).</summary>
        public bool OnKeyDown(int keyCode)
        {
            var k = (Keys)keyCode;
            if (k == Keys.Escape) { pending.Clear(); down = false; return true; }
            if (k == Keys.Enter) return ItemEnd();
            if (selection.Count == 0) return false;
            if (k == Keys.Delete) return Select_Delete();
            double dx = k == Keys.Left ? -1 : k == Keys.Right ? 1 : 0, dy = k == Keys.Up ? 1 : k == Keys.Down ? -1 : 0;
            if (dx == 0 && dy == 0) return false;
            Record();
            foreach (var e in Selected()) Offset(e, dx * scaleX, dy * scaleY);
            Changed();
            locationChanged = true;
            return true;
        }

        void AddNew(EngElem e)
        {
            if (e.Kind == EK.Curve) e.Shape = ShapeOfItem();
            Record();
            doc.Add(e, doc.Current);
            Changed();
            selection.Clear(); selection.Add(e.Id);
            selectionChanged = true;
        }

        void DrawItemFeedback(Graphics g)
        {
            using (var pen = new Pen(Color.DimGray) { DashStyle = DashStyle.Dash })
            {
                if (IsCurveItem && pending.Count > 0)
                {
                    var pts = pending.Select(n => Scr(n[0], n[1])).Concat(new[] { (PointF)curPt }).ToArray();
                    if (pts.Length > 1) g.DrawLines(pen, pts);
                }
                else if (down && !moving && Is(DrawItemType.ITEM_ARC, DrawItemType.ITEM_EQUILATERAL))
                {
                    var pts = ArcOrPentagon(GetRealX(downPt.X), GetRealY(downPt.Y), GetRealX(curPt.X), GetRealY(curPt.Y)).Select(n => Scr(n[0], n[1])).ToArray();
                    if (IsOpenArc) g.DrawLines(pen, pts); else g.DrawPolygon(pen, pts);
                }
                else if (down && !moving && (IsDragShape || IsSelectItem))
                {
                    var r = Rectangle.FromLTRB(Math.Min(downPt.X, curPt.X), Math.Min(downPt.Y, curPt.Y), Math.Max(downPt.X, curPt.X), Math.Max(downPt.Y, curPt.Y));
                    if (Is(DrawItemType.ITEM_ELLIPSE)) g.DrawEllipse(pen, r); else g.DrawRectangle(pen, r);
                }
                else if (down) DrawCurveEditFeedback(g, pen);
            }
        }
        #endregion

        #region 编辑
        static void Offset(EngElem e, double dx, double dy)
        {
            e.X += dx; e.Y += dy; e.X2 += dx; e.Y2 += dy;
            foreach (var n in e.Nodes) { n[0] += dx; n[1] += dy; }
        }

        public bool Select_Delete()
        {
            if (selection.Count == 0) return false;
            Record();
            doc.Elems.RemoveAll(e => selection.Contains(e.Id));
            Changed();
            selectionChanged = true;
            return true;
        }
        public void DeleteElement(long[] positions)
        {
            Record();
            var set = new HashSet<long>(positions ?? new long[0]);
            doc.Elems.RemoveAll(e => set.Contains(e.Id));
            Changed();
        }

        static string clip;
        public void Copy()
        {
            if (selection.Count == 0) return;
            var sb = new StringBuilder();
            foreach (var g in Selected().GroupBy(e => e.Layer))
            {
                sb.Append("Layer M ").Append(g.Key).Append("\r\n\r\n");
                foreach (var e in g) EngDoc.WriteElem(sb, e);
            }
            clip = sb.ToString();
        }
        public void Cutx() { Copy(); Select_Delete(); }
        /// <summary>Pastes what Copy/Cutx took, in its own layers or in the current one.</summary>
        public int Paste(bool toCurrentLayer = false)
        {
            if (string.IsNullOrEmpty(clip)) return 0;
            Record();
            var text = toCurrentLayer ? string.Join("\r\n", clip.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => !l.StartsWith("Layer M "))) : clip;
            var added = doc.Read(text, doc.Current);
            Changed();
            selection.Clear();
            foreach (var e in added) selection.Add(e.Id);
            selectionChanged = true;
            return added.Count;
        }
        public bool CanPaste() => !string.IsNullOrEmpty(clip);

        public void SelectChangeToLayer(string layerName)
        {
            if (selection.Count == 0) return;
            Record(ActionType.OperationLayerAdd);
            var l = doc.AddLayer(layerName);
            foreach (var e in Selected()) e.Layer = l.Name;
            Changed();
        }
        public bool SelectSetLayerByName(long position, string layerName)
        {
            var e = doc.Get(position);
            if (e == null) return false;
            Record();
            e.Layer = doc.AddLayer(layerName).Name;
            Changed();
            return true;
        }
        public bool SelectGetLayerName(long position, out string layerName)
        {
            var e = doc.Get(position);
            layerName = e == null ? "" : Full(e.Layer);
            return e != null;
        }
        public bool SelectGetLayerName(long position, ref string layerName, int unused = 0)
        {
            var ok = SelectGetLayerName(position, out string n);
            layerName = n;
            return ok;
        }

        /// <summary>0 top, 1 bottom, 2 up one, 3 down one.</summary>
        public void DisplayOrder_Set(int type)
        {
            var sel = doc.Elems.Where(e => selection.Contains(e.Id)).ToList();
            if (sel.Count == 0) return;
            Record();
            if (type == 0 || type == 1)
            {
                doc.Elems.RemoveAll(sel.Contains);
                if (type == 0) doc.Elems.AddRange(sel); else doc.Elems.InsertRange(0, sel);
            }
            else
            {
                foreach (var e in type == 2 ? sel.AsEnumerable().Reverse() : (IEnumerable<EngElem>)sel)
                {
                    int i = doc.Elems.IndexOf(e), j = i + (type == 2 ? 1 : -1);
                    if (j < 0 || j >= doc.Elems.Count || selection.Contains(doc.Elems[j].Id)) continue;
                    doc.Elems[i] = doc.Elems[j]; doc.Elems[j] = e;
                }
            }
            Changed();
        }

        /// <summary>Mirror the selection: 0 about its vertical axis, 1 about its horizontal axis.</summary>
        public void Select_Mirror(int axis)
        {
            var sel = Selected().ToList();
            if (sel.Count == 0) return;
            Record();
            var r = sel.Select(e => e.Bounds()).Aggregate(DRect.Union);
            double cx = r.Left + r.Width / 2.0, cy = r.Top + r.Height / 2.0;
            foreach (var e in sel)
            {
                if (axis == 0) { e.X = 2 * cx - e.X; e.X2 = 2 * cx - e.X2; foreach (var n in e.Nodes) n[0] = 2 * cx - n[0]; }
                else { e.Y = 2 * cy - e.Y; e.Y2 = 2 * cy - e.Y2; foreach (var n in e.Nodes) n[1] = 2 * cy - n[1]; }
            }
            Changed();
        }
        /// <summary>Align the selection: 0 left, 1 right, 2 top, 3 bottom, 4 horizontal centre, 5 vertical centre.</summary>
        public void Select_Align(int mode)
        {
            var sel = Selected().ToList();
            if (sel.Count < 2) return;
            Record();
            var all = sel.Select(e => e.Bounds()).Aggregate(DRect.Union);
            foreach (var e in sel)
            {
                var b = e.Bounds();
                double dx = mode == 0 ? all.Left - b.Left : mode == 1 ? all.Right - b.Right : mode == 5 ? (all.Left + all.Right - b.Left - b.Right) / 2.0 : 0;
                double dy = mode == 2 ? all.Bottom - b.Bottom : mode == 3 ? all.Top - b.Top : mode == 4 ? (all.Top + all.Bottom - b.Top - b.Bottom) / 2.0 : 0;
                Offset(e, dx, dy);
            }
            Changed();
        }
        public void Select_Reverse() => EditCurves(e => e.Nodes.Reverse());
        public void Select_CloseCurve() => EditCurves(e => e.Closed = e.Nodes.Count > 2);
        void EditCurves(Action<EngElem> a)
        {
            var sel = Selected().Where(e => e.Kind == EK.Curve).ToList();
            if (sel.Count == 0) return;
            Record();
            sel.ForEach(a);
            Changed();
        }

        /// <summary>Node densify: a node in the middle of every segment of the selected curves.</summary>
        public int Select_CurveDensity()
        {
            int n = 0;
            EditCurves(e =>
            {
                var nodes = new List<double[]>();
                for (int i = 0; i < e.Nodes.Count; i++)
                {
                    nodes.Add(e.Nodes[i]);
                    var next = i + 1 < e.Nodes.Count ? e.Nodes[i + 1] : e.Closed && e.Nodes.Count > 2 ? e.Nodes[0] : null;
                    if (next != null) { nodes.Add(new[] { (e.Nodes[i][0] + next[0]) / 2, (e.Nodes[i][1] + next[1]) / 2, (e.Nodes[i][2] + next[2]) / 2 }); n++; }
                }
                e.Nodes = nodes;
            });
            return n;
        }
        /// <summary>Node redundancy: drops repeated nodes and nodes lying on the line of their neighbours.</summary>
        public int Select_CurveRedundancy()
        {
            int n = 0;
            EditCurves(e =>
            {
                var nodes = new List<double[]>();
                foreach (var p in e.Nodes)
                {
                    if (nodes.Count > 0 && nodes[nodes.Count - 1][0] == p[0] && nodes[nodes.Count - 1][1] == p[1]) { n++; continue; }
                    if (nodes.Count > 1)
                    {
                        var a = nodes[nodes.Count - 2]; var b = nodes[nodes.Count - 1];
                        double cross = (b[0] - a[0]) * (p[1] - a[1]) - (b[1] - a[1]) * (p[0] - a[0]);
                        double len = Math.Abs(p[0] - a[0]) + Math.Abs(p[1] - a[1]);
                        if (Math.Abs(cross) <= 1e-9 * len * len && (b[0] - a[0]) * (p[0] - b[0]) + (b[1] - a[1]) * (p[1] - b[1]) >= 0) { nodes.RemoveAt(nodes.Count - 1); n++; }
                    }
                    nodes.Add(p);
                }
                e.Nodes = nodes;
            });
            return n;
        }

        /// <summary>Breaks a curve at the node or segment point nearest to (x, y).</summary>
        void BreakAt(EngElem e, double x, double y)
        {
            if (e == null || e.Kind != EK.Curve || e.Nodes.Count < 2) return;
            int seg = 0; double best = double.MaxValue;
            for (int i = 0; i + 1 < e.Nodes.Count; i++) { var d = SegDist(e.Nodes[i], e.Nodes[i + 1], x, y); if (d < best) { best = d; seg = i; } }
            Record();
            var cut = new[] { x, y, 0.0 };
            if (e.Closed)
            {
                var ring = e.Nodes.Skip(seg + 1).Concat(e.Nodes.Take(seg + 1)).ToList();
                e.Nodes = new[] { cut }.Concat(ring).Concat(new[] { (double[])cut.Clone() }).ToList();
                e.Closed = false;
            }
            else
            {
                var rest = e.Clone();
                rest.Nodes = new[] { cut }.Concat(e.Nodes.Skip(seg + 1)).ToList();
                e.Nodes = e.Nodes.Take(seg + 1).Concat(new[] { (double[])cut.Clone() }).ToList();
                rest.Id = doc.NextId++;
                doc.Elems.Insert(doc.Elems.IndexOf(e) + 1, rest);
            }
            Changed();
        }

        /// <summary>Joins the selected curves end to end into the first one.</summary>
        public int Select_JoinCurves()
        {
            var sel = Selected().Where(e => e.Kind == EK.Curve && !e.Closed).ToList();
            if (sel.Count < 2) return 0;
            Record();
            var first = sel[0];
            foreach (var c in sel.Skip(1))
            {
                var nodes = c.Nodes.ToList();
                var end = first.Nodes[first.Nodes.Count - 1];
                double d0 = SegDist(nodes[0], nodes[0], end[0], end[1]), d1 = SegDist(nodes[nodes.Count - 1], nodes[nodes.Count - 1], end[0], end[1]);
                if (d1 < d0) nodes.Reverse();
                first.Nodes.AddRange(nodes);
                doc.Elems.Remove(c);
            }
            Changed();
            return sel.Count - 1;
        }

        public int RenameElement(string oldName, string newName, string layerName)
        {
            var n = EngDoc.Norm(layerName);
            var hits = doc.Elems.Where(e => e.Name == oldName && (n.Length == 0 || e.Layer.Equals(n, StringComparison.OrdinalIgnoreCase))).ToList();
            if (hits.Count == 0) return 0;
            Record();
            hits.ForEach(e => e.Name = newName);
            Changed();
            return hits.Count;
        }
        /// <summary>Element names that are numbers become their Z (curves and points).</summary>
        public int Select_NameToZ() => EditNames(e => { if (EngDoc.TryNum(e.Name, out double z)) { e.Z = z; return true; } return false; });
        public int Select_ZToName() => EditNames(e => { e.Name = e.Z.ToString(Inv); return true; });
        int EditNames(Func<EngElem, bool> f)
        {
            var targets = (selection.Count > 0 ? Selected() : doc.Elems.Where(doc.Editable)).Where(e => e.Kind != EK.Image).ToList();
            Record();
            int n = targets.Count(f);
            if (n == 0) undo.Pop(); else Changed();
            return n;
        }
        /// <summary>Swaps the sign of Z of every curve, point and node.</summary>
        public void ReverseCurveAndMeshZValue()
        {
            Record();
            foreach (var e in doc.Elems) { e.Z = -e.Z; foreach (var n in e.Nodes) n[2] = -n[2]; }
            Changed();
        }
        /// <summary>Curve names that are numbers change sign.</summary>
        public void ReverseCurveName()
        {
            Record();
            foreach (var e in doc.Elems.Where(e => e.Kind == EK.Curve))
                if (EngDoc.TryNum(e.Name, out double v)) e.Name = (-v).ToString(Inv);
            Changed();
        }
        public void EltaVik_ExchangeXY()
        {
            Record();
            foreach (var e in doc.Elems)
            {
                (e.X, e.Y) = (e.Y, e.X); (e.X2, e.Y2) = (e.Y2, e.X2);
                foreach (var n in e.Nodes) (n[0], n[1]) = (n[1], n[0]);
            }
            Changed();
        }
        /// <summary>Turns the whole map by an angle (degrees) around (x, y).</summary>
        public void Rotation(double x, double y, double angle)
        {
            Record();
            double c = Math.Cos(angle * Math.PI / 180), s = Math.Sin(angle * Math.PI / 180);
            void R(ref double px, ref double py) { double dx = px - x, dy = py - y; px = x + dx * c - dy * s; py = y + dx * s + dy * c; }
            foreach (var e in doc.Elems)
            {
                R(ref e.X, ref e.Y);
                if (e.Kind == EK.Image) R(ref e.X2, ref e.Y2);
                if (e.Kind == EK.Text) e.Angle += angle;
                foreach (var n in e.Nodes) R(ref n[0], ref n[1]);
            }
            Changed();
        }
        /// <summary>Scales text heights up (true) or down (false) by a fifth.</summary>
        public void EltaVik_ScaleFont(bool enlarge)
        {
            Record();
            foreach (var e in (selection.Count > 0 ? Selected() : doc.Elems).Where(e => e.Kind == EK.Text)) e.Height *= enlarge ? 1.2 : 1 / 1.2;
            Changed();
        }

        /// <summary>Deletes what lies inside (or outside) the closed curves of a layer; the number removed.</summary>
        public int Layer_DeleteInCurve(string layerName) => DeleteByRegion(layerName, true);
        public int Layer_DeleteOutCurve(string layerName) => DeleteByRegion(layerName, false);
        int DeleteByRegion(string layerName, bool inside)
        {
            var regions = InLayer(layerName, false).Where(e => e.Kind == EK.Curve && e.Closed).ToList();
            if (regions.Count == 0) return 0;
            var victims = doc.Elems.Where(e => !regions.Contains(e) && doc.Editable(e) && regions.Any(r => Inside(e, r.Nodes)) == inside).ToList();
            // nothing to remove: the count of region curves (0 is kept for "no curves in the layer")
            return victims.Count == 0 ? regions.Count : RemoveElems(victims, ActionType.OperationLayerCurveDelete);
        }
        /// <summary>Removes the elements as one edit; how many.</summary>
        int RemoveElems(List<EngElem> victims, ActionType kind = 0)
        {
            if (victims.Count == 0) return 0;
            Record(kind);
            doc.Elems.RemoveAll(victims.Contains);
            Changed();
            return victims.Count;
        }
        /// <summary>Deletes the elements inside (or outside) the selected closed curve.</summary>
        public int Select_DeleteInRange(bool inside)
        {
            var border = SelectedBorder();
            if (border == null) return 0;
            return RemoveElems(doc.Elems.Where(e => e != border && doc.Editable(e) && Inside(e, border.Nodes) == inside).ToList());
        }
        // breaking / extending a layer's curves at their crossings is not rebuilt: nothing done
        public int Layer_BreakCurve(string layerName) => 0;
        public int Layer_ExtendCurve(string layerName) => 0;

        /// <summary>Adds a point to a layer; returns its position.</summary>
        public long AddPoint(string layerName, double x, double y, double z, string name)
        {
            Record();
            var e = doc.Add(new EngElem { Kind = EK.Point, X = x, Y = y, Z = z, Name = name ?? "" }, layerName);
            Changed();
            return e.Id;
        }
        /// <summary>Adds a curve given as x,y pairs; returns its position.</summary>
        public long AddCurve(string layerName, string name, double[] xy, bool closed = false, double z = 0)
        {
            if (xy == null || xy.Length < 4) return 0;
            Record();
            var e = new EngElem { Kind = EK.Curve, Name = name ?? "", Closed = closed, Z = z };
            for (int i = 0; i + 1 < xy.Length; i += 2) e.Nodes.Add(new[] { xy[i], xy[i + 1], 0.0 });
            doc.Add(e, layerName);
            Changed();
            return e.Id;
        }
        #endregion
    }
}
