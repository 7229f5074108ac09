// Stand-in for the native drawing engine (not available here): document, files, layers, view transform and GDI+ drawing.
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Text;

namespace EltaVikDrawLib
{
    public partial class EltaVikXY : IDisposable
    {
        /// <summary>Kind of view the document is shown in; several names the program uses stand for the same kinds.</summary>
        public enum eViewType
        {
            Default = 0,
            ViewType_Unknown = Default,
            VT_PLANE = 1,
            vtSection = VT_PLANE,
            viewTypeWorld = VT_PLANE,
            WellPole = 2,
            esDraft = 3,
        }

        internal EngDoc doc = new EngDoc();
        GCHandle handle;

        public EltaVikXY() { }
        // every view type is kept and drawn alike here
        public EltaVikXY(eViewType viewType) { }
        EltaVikXY(EngDoc d) { doc = d; sharedDoc = true; }
        readonly bool sharedDoc;

        #region 文件
        /// <summary>Opens a document file of any name (text form, point table or image); false when unreadable.</summary>
        public bool OpenDocument(string fileName)
        {
            var d = new EngDoc();
            try { if (!d.Load(fileName)) return false; }
            catch (IOException) { return false; }
            if (d.Layers.Count == 0) d.AddLayer(d.Current);
            if (d.FindLayer(d.Current) == null) d.Current = d.Layers[0].Name;
            d.FileName = fileName;
            doc = d;
            ClearHistory();
            modified = false;
            ViewAll();
            return true;
        }

        /// <summary>Opens a file into this object; itself, or null when the file could not be read.</summary>
        public EltaVikXY OpenFile(string fileName, eViewType viewType) => OpenDocument(fileName) ? this : null;

        public bool NewDocument(string fileName)
        {
            doc = new EngDoc { FileName = fileName ?? "" };
            doc.AddLayer(doc.Current);
            ClearHistory();
            modified = false;
            ViewAll();
            return true;
        }

        public bool ReloadDocument() => File.Exists(doc.FileName) && OpenDocument(doc.FileName);

        /// <summary>Writes the text form under any name (.kev .pcg .dfd ...); .xyz gets the point table. KML and PDF export are not rebuilt: false.</summary>
        public bool SaveDocument(string fileName)
        {
            var ext = Path.GetExtension(fileName ?? "").ToLowerInvariant();
            if (ext == ".kml" || ext == ".pdf") return false;
            if (!WriteFile(fileName, null)) return false;
            doc.FileName = fileName;
            modified = false;
            return true;
        }

        bool WriteFile(string fileName, Func<EngElem, bool> filter, IEnumerable<EngLayer> layers = null)
        {
            if (string.IsNullOrEmpty(fileName)) return false;
            return WriteText(fileName, fileName.EndsWith(".xyz", StringComparison.OrdinalIgnoreCase) ? doc.WriteXyz(doc.Elems.Where(e => filter == null || filter(e))) : doc.Write(filter, layers));
        }
        internal static bool WriteText(string fileName, string text)
        {
            try { File.WriteAllText(fileName, text, new UTF8Encoding(false)); return true; }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException) { return false; }
        }

        public void FileSaveView(string fileName) { var r = RealView(); WriteFile(fileName, e => e.Bounds().IntersectsWith(r)); }
        public void FileSaveSelect(string fileName) => WriteFile(fileName, e => selection.Contains(e.Id));
        public void FileSavePoint(string fileName) => WriteFile(fileName, e => e.Kind == EK.Point);
        public void FileSaveCurve(string fileName) => WriteFile(fileName, e => e.Kind == EK.Curve);
        public void FileSaveCleanCurve(string fileName) => WriteFile(fileName, e => e.Kind == EK.Curve && e.Nodes.Count > 1);
        public void FileSaveSolid(string fileName) => WriteFile(fileName, e => e.Kind == EK.Curve && e.Closed);
        public void FileSaveText(string fileName) => WriteFile(fileName, e => e.Kind == EK.Text);
        public bool FileSaveToXyz(string fileName) => WriteText(fileName, doc.WriteXyz(doc.Elems.Where(e => e.Kind == EK.Point)));
        public int LayerSaveActiveLayer(string layerName, string fileName) => SaveLayer(layerName, fileName, false);
        public int LayerSaveLayerToKev(string layerName, string fileName) => SaveLayer(layerName, fileName, false);
        public int LayerSaveLayerToXyz(string layerName, string fileName) => SaveLayer(layerName, fileName, true);

        int SaveLayer(string layerName, string fileName, bool xyz)
        {
            var n = EngDoc.Norm(layerName);
            var elems = doc.Elems.Where(e => EngDoc.Under(e.Layer, n)).ToList();
            if (elems.Count == 0) return 0;
            if (xyz) return WriteText(fileName, doc.WriteXyz(elems)) ? elems.Count : 0;
            return WriteFile(fileName, e => EngDoc.Under(e.Layer, n), doc.Layers.Where(l => EngDoc.Under(l.Name, n))) ? elems.Count : 0;
        }

        /// <summary>Adds the elements of another file to this document, on top (or at the bottom) of what is there.</summary>
        public bool FileMerge(string fileName, bool onBottom)
        {
            var other = new EngDoc();
            if (!other.Load(fileName)) return false;
            Record(ActionType.OperationLayerAdd);
            MergeDoc(other, onBottom ? 0 : doc.Layers.Count, onBottom);
            return true;
        }
        public bool FileMergeBefore(string fileName, string layer) => MergeAt(fileName, layer, 0);
        public bool FileMergeAfter(string fileName, string layer) => MergeAt(fileName, layer, 1);
        bool MergeAt(string fileName, string layer, int after)
        {
            var other = new EngDoc();
            if (!other.Load(fileName)) return false;
            Record(ActionType.OperationLayerAdd);
            var l = doc.FindLayer(layer);
            MergeDoc(other, l == null ? doc.Layers.Count : doc.Layers.IndexOf(l) + after, false);
            return true;
        }
        void MergeDoc(EngDoc other, int layerIndex, bool elemsFirst)
        {
            int i = Math.Max(0, Math.Min(layerIndex, doc.Layers.Count));
            foreach (var l in other.Layers)
                if (doc.FindLayer(l.Name) == null) doc.Layers.Insert(i++, l.Clone());
            var added = other.Elems.Select(e => { var c = e.Clone(); c.Id = doc.NextId++; return c; }).ToList();
            if (elemsFirst) doc.Elems.InsertRange(0, added); else doc.Elems.AddRange(added);
            Changed();
        }
        public bool ImageFileMerge(string fileName, bool onBottom, double x1, double y1, double x2, double y2, string layerName)
        {
            Image img;
            try { img = Image.FromFile(fileName); } catch (Exception) { return false; }
            Record();
            var e = new EngElem { Kind = EK.Image, Name = fileName, X = x1, Y = y1, X2 = x2, Y2 = y2, Img = img };
            if (x1 == x2 || y1 == y2) { e.X2 = x1 + img.Width; e.Y2 = y1 + img.Height; }
            doc.Add(e, layerName);
            if (onBottom) { doc.Elems.Remove(e); doc.Elems.Insert(0, e); }
            Changed();
            return true;
        }
        public bool WellPoleFileMerge(string fileName, bool onBottom) => FileMerge(fileName, onBottom);
        public bool MultiWellSectionFileMerge(string fileName, bool onBottom) => FileMerge(fileName, onBottom);

        /// <summary>Adds data given in the text form (layers, "Pline", "Point." blocks) to the current layer.</summary>
        public int AddBufferData(string data)
        {
            Record();
            int n = doc.Read(data).Count;
            Changed();
            return n;
        }
        public int InsertBufferDataBefore(string data, long position)
        {
            Record();
            var e = doc.Get(position);
            var added = doc.Read(data);
            if (e != null)
            {
                doc.Elems.RemoveAll(added.Contains);
                doc.Elems.InsertRange(doc.Elems.IndexOf(e), added);
                var l = doc.FindLayer(e.Layer);
                foreach (var nl in added.Select(a => doc.FindLayer(a.Layer)).Distinct())
                    if (nl != l && doc.Layers.IndexOf(nl) > doc.Layers.IndexOf(l)) { doc.Layers.Remove(nl); doc.Layers.Insert(doc.Layers.IndexOf(l), nl); }
            }
            Changed();
            return added.Count;
        }

        /// <summary>A handle standing for this document, which another view or a DrawerData can open.</summary>
        public IntPtr GetDrawerXy()
        {
            if (!handle.IsAllocated) handle = GCHandle.Alloc(this);
            return GCHandle.ToIntPtr(handle);
        }
        public static EltaVikXY FromDrawerXy(IntPtr pxy)
        {
            if (pxy == IntPtr.Zero) return null;
            return GCHandle.FromIntPtr(pxy).Target as EltaVikXY;
        }
        /// <summary>A second view on the same document.</summary>
        public static EltaVikXY OpenXy(IntPtr pxy)
        {
            var src = FromDrawerXy(pxy);
            return src == null ? null : new EltaVikXY(src.doc);
        }

        public void ClearAll(bool withLayers)
        {
            Record();
            doc.Elems.Clear();
            selection.Clear();
            if (withLayers) { doc.Layers.Clear(); doc.AddLayer(doc.Current); }
            Changed();
        }

        public void Dispose()
        {
            if (handle.IsAllocated) handle.Free();
            if (!sharedDoc) foreach (var e in doc.Elems) e.Img?.Dispose();
        }

        public static bool InitLibrary(string symbolPath, ref string remark)
        {
            symbolLibraryPath = symbolPath;
            remark = Directory.Exists(symbolPath ?? "") ? "" : "符号库目录不存在: " + symbolPath;
            return remark.Length == 0;
        }
        static string symbolLibraryPath;

        bool modified;
        public bool Sigma_IsDocumentModified() => modified;
        public void Sigma_SetDocumentModified(bool isModified) => modified = isModified;
        #endregion

        #region 图层
        string Full(string n) => EngDoc.Root + n;

        /// <summary>One layer a line ("Layer:\A\B"), bottom first; with status, "status|Layer:\A\B".</summary>
        public string GetLayers(bool withStatus)
        {
            var sb = new StringBuilder();
            foreach (var l in doc.Layers)
            {
                if (withStatus) sb.Append((int)l.Status).Append('|');
                sb.Append(Full(l.Name)).Append("\r\n");
            }
            return sb.ToString();
        }
        /// <summary>The current layer by its name alone; callers add the "Layer:\" prefix where they need a tree path.</summary>
        public string GetCurrentLayer() => doc.Current;
        public void SetCurrentLayer(string layerName)
        {
            var n = EngDoc.Norm(layerName);
            if (n.Length == 0) return;
            doc.AddLayer(n);
            doc.Current = n;
        }
        public void FindAddLayer(string layerName, bool doActive)
        {
            if (doc.FindLayer(layerName) == null) { Record(ActionType.OperationLayerAdd); doc.AddLayer(layerName); Changed(); }
            if (doActive) SetCurrentLayer(layerName);
        }
        public void LayerRename(string oldName, string newName)
        {
            string o = EngDoc.Norm(oldName), n = EngDoc.Norm(newName);
            if (o.Length == 0 || n.Length == 0 || doc.FindLayer(o) == null) return;
            Record(ActionType.OperationLayerAdd);
            RenameLayers(o, n);
            Changed();
        }
        /// <summary>Layer "from" and its sublayers take the name "to".</summary>
        void RenameLayers(string from, string to)
        {
            string Ren(string s) => EngDoc.Under(s, from) ? to + s.Substring(from.Length) : s;
            foreach (var l in doc.Layers) l.Name = Ren(l.Name);
            foreach (var e in doc.Elems) e.Layer = Ren(e.Layer);
            doc.Current = Ren(doc.Current);
        }
        public void DeleteLayer(string[] layers, bool withSubLayer) => DeleteLayers(layers, withSubLayer);
        public void DeleteLayer(string layer, bool withSubLayer) => DeleteLayers(new[] { layer }, withSubLayer);
        void DeleteLayers(IEnumerable<string> layers, bool withSub)
        {
            Record(ActionType.OperationLayerDelete);
            foreach (var name in layers)
            {
                var n = EngDoc.Norm(name);
                if (n.Length == 0) continue;
                Func<string, bool> hit = s => withSub ? EngDoc.Under(s, n) : string.Equals(s, n, StringComparison.OrdinalIgnoreCase);
                doc.Layers.RemoveAll(l => hit(l.Name));
                doc.Elems.RemoveAll(e => hit(e.Layer));
            }
            if (doc.FindLayer(doc.Current) == null) { if (doc.Layers.Count == 0) doc.AddLayer("0"); doc.Current = doc.Layers[doc.Layers.Count - 1].Name; }
            Changed();
        }
        public bool DeleteLayerEmpty()
        {
            var empty = doc.Layers.Where(l => !doc.Elems.Any(e => EngDoc.Under(e.Layer, l.Name)) && l.Name != doc.Current).Select(l => l.Name).ToList();
            if (empty.Count == 0) return false;
            DeleteLayers(empty, false);
            return true;
        }
        public void SetLayerState(string layerName, LayerStatus status)
        {
            var n = EngDoc.Norm(layerName);
            foreach (var l in doc.Layers.Where(l => EngDoc.Under(l.Name, n))) l.Status = status;
            modified = true;
        }
        public void LayerMovetoTop(string layerName) => MoveLayer(layerName, true);
        public void LayerMovetoBottom(string layerName) => MoveLayer(layerName, false);
        void MoveLayer(string layerName, bool top)
        {
            var n = EngDoc.Norm(layerName);
            var moving = doc.Layers.Where(l => EngDoc.Under(l.Name, n)).ToList();
            if (moving.Count == 0) return;
            Record(ActionType.OperationLayerAdd);
            doc.Layers.RemoveAll(moving.Contains);
            if (top) doc.Layers.AddRange(moving); else doc.Layers.InsertRange(0, moving);
            Changed();
        }
        /// <summary>Puts the dragged layer just above the target layer, or as its child.</summary>
        public void LayerDragged(string positionName, string dragName, bool beChild)
        {
            string p = EngDoc.Norm(positionName), d = EngDoc.Norm(dragName);
            var dl = doc.FindLayer(d);
            if (dl == null || EngDoc.Under(p, d)) return;
            Record(ActionType.OperationLayerAdd);
            if (beChild)
            {
                var leaf = d.Contains("\\") ? d.Substring(d.LastIndexOf('\\') + 1) : d;
                RenameLayers(d, p.Length == 0 ? leaf : p + "\\" + leaf);
            }
            else
            {
                var moving = doc.Layers.Where(l => EngDoc.Under(l.Name, d)).ToList();
                doc.Layers.RemoveAll(moving.Contains);
                var pl = doc.FindLayer(p);
                doc.Layers.InsertRange(pl == null ? doc.Layers.Count : doc.Layers.IndexOf(pl) + 1, moving);
            }
            Changed();
        }

        bool sortByType;
        /// <summary>When on, every layer draws its elements by kind: images, curves, points, texts.</summary>
        public void Sigma_LayerSort(bool byType) => sortByType = byType;
        public bool Sigma_GetLayerSort() => sortByType;

        // layer styles: the program's style text, kept and handed back as given
        bool EditLayer(string layerName, Func<EngLayer, bool> f)
        {
            var l = doc.FindLayer(layerName);
            if (l == null || !f(l)) return false;
            modified = true;
            return true;
        }
        bool EditLayer(string layerName, Action<EngLayer> a) => EditLayer(layerName, l => { a(l); return true; });
        public bool SetLayerHowtoViewCurve(string layerName, string data, int index) =>
            EditLayer(layerName, l => { if (index >= 0 && index < l.CurveStyles.Count) l.CurveStyles[index] = data; else l.CurveStyles.Add(data); });
        public bool SetLayerHowtoViewPoint(string layerName, string data, bool replace) =>
            EditLayer(layerName, l => l.PointStyle = replace || string.IsNullOrEmpty(l.PointStyle) ? data : l.PointStyle + data);
        /// <summary>One curve view replaces the layer's list; a whole DrawerCurveStyle text gives the list its entries.</summary>
        public bool CreateLayerCurveStyle(string layerName, CurveStyleType type, string data) => PutCurveStyle(layerName, data, true);
        public bool AddLayerCurveStyle(string layerName, CurveStyleType type, string data) => PutCurveStyle(layerName, data, false);
        bool PutCurveStyle(string layerName, string data, bool replace) => !string.IsNullOrEmpty(data) && EditLayer(layerName, l =>
        {
            var whole = SplitCurveStyle(data);
            if (whole != null) l.CurveStyles = whole;
            else { if (replace) l.CurveStyles.Clear(); l.CurveStyles.Add(data); }
        });
        public bool CreateLayerPointStyle(string layerName, string data) => SetLayerHowtoViewPoint(layerName, data, true);
        public bool RemoveCurveStyle(string layerName, int index) =>
            EditLayer(layerName, l => { if (index < 0 || index >= l.CurveStyles.Count) return false; l.CurveStyles.RemoveAt(index); return true; });
        public bool RemovePointStyle(string layerName) => EditLayer(layerName, l => l.PointStyle = "");
        public bool SetLayerMoveUpCurveStyle(string layerName, int index) => SwapStyle(doc.FindLayer(layerName)?.CurveStyles, index, index - 1);
        public bool SetLayerMoveDownCurveStyle(string layerName, int index) => SwapStyle(doc.FindLayer(layerName)?.CurveStyles, index, index + 1);
        static bool SwapStyle(List<string> list, int a, int b)
        {
            if (list == null || a < 0 || b < 0 || a >= list.Count || b >= list.Count) return false;
            var t = list[a]; list[a] = list[b]; list[b] = t;
            return true;
        }
        string layerStyleClip;
        public void LayerCopyEmbelish(string layerName)
        {
            var l = doc.FindLayer(layerName);
            if (l != null) layerStyleClip = string.Join("\u0001", l.CurveStyles) + "\u0002" + l.PointStyle;
        }
        public void PasteLayerEmbellish(string layerName)
        {
            if (layerStyleClip == null) return;
            var parts = layerStyleClip.Split('\u0002');
            EditLayer(layerName, l => { l.CurveStyles = parts[0].Split(new[] { '\u0001' }, StringSplitOptions.RemoveEmptyEntries).ToList(); l.PointStyle = parts[1]; });
        }
        public void LayerRemoveEmbellish(string layerName) => EditLayer(layerName, l => { l.CurveStyles.Clear(); l.PointStyle = ""; });
        #endregion

        #region 视图
        double orgX, orgY = 100, scaleX = 1, scaleY = 1;
        int screenW = 800, screenH = 600;
        readonly Stack<double[]> zoomStack = new Stack<double[]>();
        Color backColor = Color.White;
        bool showGrid, redraw = true, antiAlias = true;

        public double GetOrgX() => orgX;
        public double GetOrgY() => orgY;
        public double GetScaleX() => scaleX;
        public double GetScaleY() => scaleY;
        public double GetScreenX(double x) => (x - orgX) / scaleX;
        public double GetScreenY(double y) => (orgY - y) / scaleY;
        double GetRealX(double sx) => orgX + sx * scaleX;
        double GetRealY(double sy) => orgY - sy * scaleY;
        public double GetRealWidth(double pixels) => pixels * scaleX;
        public double GetRealHeight(double pixels) => pixels * scaleY;
        /// <summary>Font convention: a height in pixels comes back negative.</summary>
        public int GetScreenHeight(double real) => -(int)Math.Round(real / scaleY);
        PointF Scr(double x, double y) => new PointF((float)GetScreenX(x), (float)GetScreenY(y));

        /// <summary>Size of the drawing area in pixels.</summary>
        void SetScreenRect(int width, int height)
        {
            if (width > 0) screenW = width;
            if (height > 0) screenH = height;
        }
        /// <summary>The device area drawn on (its size in pixels is what the view fits).</summary>
        public void Initialize(IntPtr hdc, int left, int top, int right, int bottom) => SetScreenRect(right - left, bottom - top);
        public void SetDC(IntPtr hdc, int left, int top, int right, int bottom) => SetScreenRect(right - left, bottom - top);

        public void SetViewStatus(double left, double top, double sx, double sy)
        {
            if (sx <= 0 || sy <= 0) return;
            orgX = left; orgY = top; scaleX = sx; scaleY = sy;
        }
        void PushView() => zoomStack.Push(new[] { orgX, orgY, scaleX, scaleY });
        public int EltaVik_GetZoomStackCount() => zoomStack.Count;
        /// <summary>Back to the view before the last zoom or pan.</summary>
        public bool EltaVik_UndoView()
        {
            if (zoomStack.Count == 0) return false;
            var v = zoomStack.Pop();
            orgX = v[0]; orgY = v[1]; scaleX = v[2]; scaleY = v[3];
            return true;
        }

        DRect RealView() => DRect.FromLTRB(orgX, GetRealY(screenH), GetRealX(screenW), orgY);

        /// <summary>Fits the whole map into the drawing area.</summary>
        public void ViewAll()
        {
            var r = doc.Range();
            if (r.Width <= 0 && r.Height <= 0) r = DRect.FromLTRB(r.X - 50, r.Y - 50, r.X + 50, r.Y + 50);
            ViewRect(r.Left, r.Top, r.Right, r.Bottom, 0.05);
        }
        void ViewRect(double x1, double y1, double x2, double y2, double margin)
        {
            double w = Math.Abs(x2 - x1), h = Math.Abs(y2 - y1);
            if (w <= 0) w = h; if (h <= 0) h = w; if (w <= 0) return;
            double s = Math.Max(w / screenW, h / screenH) * (1 + 2 * margin);
            scaleX = scaleY = s;
            orgX = (x1 + x2) / 2 - screenW * s / 2;
            orgY = (y1 + y2) / 2 + screenH * s / 2;
        }
        /// <summary>Zooms on a window given in screen pixels.</summary>
        public void ViewWindow(int left, int top, int right, int bottom)
        {
            if (Math.Abs(right - left) < 3 || Math.Abs(bottom - top) < 3) return;
            PushView();
            ViewRect(GetRealX(left), GetRealY(top), GetRealX(right), GetRealY(bottom), 0);
        }
        void ZoomAt(int sx, int sy, double factor)
        {
            PushView();
            double rx = GetRealX(sx), ry = GetRealY(sy);
            scaleX /= factor; scaleY /= factor;
            orgX = rx - sx * scaleX; orgY = ry + sy * scaleY;
        }
        public void ViewEnlarge() => ZoomAt(screenW / 2, screenH / 2, 2);
        public void ViewReduce() => ZoomAt(screenW / 2, screenH / 2, 0.5);
        public void ViewEnlargeByMousePoint(int x, int y) => ZoomAt(x, y, 2);
        public void ViewReduceByMousePoint(int x, int y) => ZoomAt(x, y, 0.5);
        /// <summary>Centres the view on a screen point.</summary>
        public void ViewPanTo(int x, int y) => ViewPan(screenW / 2 - x, screenH / 2 - y);
        /// <summary>Moves the map by a screen offset (the map follows the mouse).</summary>
        public void ViewPan(int dx, int dy)
        {
            PushView();
            orgX -= dx * scaleX; orgY += dy * scaleY;
        }
        /// <summary>Scroll bars: orientation 0 moves X, 1 moves Y, by a real distance.</summary>
        public void Scroll(int orientation, double delta)
        {
            if (orientation == 0) orgX += delta; else orgY += delta;
        }
        public double ViewGetMinX() => orgX;
        public double ViewGetMaxX() => GetRealX(screenW);
        public double ViewGetMinY() => GetRealY(screenH);
        public double ViewGetMaxY() => orgY;
        public void GetRealViewRect(ref double left, ref double top, ref double right, ref double bottom)
        {
            left = orgX; top = orgY; right = GetRealX(screenW); bottom = GetRealY(screenH);
        }
        public void SetRealViewRect(double left, double top, double right, double bottom)
        {
            PushView();
            ViewRect(left, top, right, bottom, 0);
        }
        public void GetMapRange(ref double left, ref double top, ref double right, ref double bottom)
        {
            var r = doc.Range();
            left = r.Left; top = r.Bottom; right = r.Right; bottom = r.Top;
        }
        public void GetScreenReal(double left, double top, double right, double bottom, ref double realLeft, ref double realTop, ref double realRight, ref double realBottom)
        {
            realLeft = GetRealX(left); realTop = GetRealY(top); realRight = GetRealX(right); realBottom = GetRealY(bottom);
        }
        public void Sigma_WorldToScreen(double x, double y, ref int sx, ref int sy)
        {
            sx = (int)Math.Round(GetScreenX(x)); sy = (int)Math.Round(GetScreenY(y));
        }
        public void GetMouseMoveXY(int x, int y, ref string info) =>
            info = string.Format("X={0:F2}  Y={1:F2}", GetRealX(x), GetRealY(y));

        /// <summary>Scroll bar ranges in pixels over the union of map and view: maximum, page and position.</summary>
        public void SetScrollBar(ref int hMax, ref int vMax, ref int hChange, ref int vChange, ref int hMin, ref int vMin)
        {
            var r = DRect.Union(doc.Range(), RealView());
            int Px(double v) => (int)Math.Max(int.MinValue / 2, Math.Min(int.MaxValue / 2, v));
            hMax = Px(r.Width / scaleX); vMax = Px(r.Height / scaleY);
            hChange = screenW; vChange = screenH;
            hMin = Px((orgX - r.Left) / scaleX); vMin = Px((r.Bottom - orgY) / scaleY);
        }
        public void GetViewFactors(ref ViewFactor factor)
        {
            factor.offsetX = orgX; factor.offsetY = orgY; factor.zoomFactor = scaleX;
        }
        /// <summary>Moves the view by a real offset in screen directions (X right, Y down, as pages are tiled) and multiplies the zoom.</summary>
        public void SetViewFactor(double offsetX, double offsetY, double zoom)
        {
            orgX += offsetX; orgY -= offsetY;
            if (zoom > 0) { scaleX /= zoom; scaleY /= zoom; }
        }
        /// <summary>Real length per pixel along X and Y.</summary>
        public SizeD GetScaleSize() => new SizeD(scaleX, scaleY);
        /// <summary>Sets the real length per pixel, keeping the view centre.</summary>
        public void SetScaleSize(SizeD size)
        {
            if (size.Width <= 0 || size.Height <= 0) return;
            PushView();
            double cx = GetRealX(screenW / 2.0), cy = GetRealY(screenH / 2.0);
            scaleX = size.Width; scaleY = size.Height;
            orgX = cx - screenW / 2.0 * scaleX; orgY = cy + screenH / 2.0 * scaleY;
        }
        /// <summary>Back to a view read by GetViewFactors.</summary>
        public void RecoverView(ViewFactor factor)
        {
            if (factor.zoomFactor <= 0) return;
            orgX = factor.offsetX; orgY = factor.offsetY; scaleX = scaleY = factor.zoomFactor;
        }
        public void SetViewBackcolor(int r, int g, int b) => backColor = Color.FromArgb(r, g, b);
        public void SigmaView_ShowBKGrid(int show) => showGrid = show != 0;
        public bool SigmaView_IsShowBKGrid() => showGrid;
        public void SetAntiAlias(bool enable) => antiAlias = enable;
        public void EnableRedraw(bool enable) => redraw = enable;
        public void SetSymbolView(bool isSymbolView) { }
        public void EnableMeshPackage(bool enable, bool force) { }

        // printing: the page is the drawing area the printer code sets (SetDC, in device pixels), drawn at the view's scale from its origin
        public void Print_SetScreenRect(int width, int height) => SetScreenRect(width, height);
        public void Print_ViewAll() => ViewAll();
        /// <summary>Pages (columns, rows) that cover the map extent at the view's scale, from the view's origin (the first page) to the map's
        /// right and bottom edges, each page stepping by its size less the overlap (pixels); -1 when the overlap leaves no step.</summary>
        public int Print_GetNumberOfPartition(ref int col, ref int row, int overlap)
        {
            if (screenW - overlap <= 0 || screenH - overlap <= 0) return -1;
            var r = doc.Range();
            int Pages(double length, int page) => length <= page ? 1 : 1 + (int)Math.Ceiling((length - page) / (page - overlap));
            col = Pages((r.Right - orgX) / scaleX, screenW);
            row = Pages((orgY - r.Top) / scaleY, screenH);
            return col * row;
        }
        /// <summary>Draws the view (from its origin, at its scale) into the page rectangle of the device context.</summary>
        public void EltaVik_Print(IntPtr hdc, int left, int top, int right, int bottom)
        {
            int w = screenW, h = screenH;
            SetScreenRect(right - left, bottom - top);
            using (var g = Graphics.FromHdc(hdc))
            {
                g.SetClip(Rectangle.FromLTRB(left, top, right, bottom));
                g.TranslateTransform(left, top);
                Render(g, false);
            }
            screenW = w; screenH = h;
        }
        int marginTop = 10, marginBottom = 10, marginLeft = 10, marginRight = 10;
        public void EltaVik_GetPageMargins(ref int top, ref int bottom, ref int left, ref int right) { top = marginTop; bottom = marginBottom; left = marginLeft; right = marginRight; }
        public void EltaVik_SetPageMargins(int top, int bottom, int left, int right) { marginTop = top; marginBottom = bottom; marginLeft = left; marginRight = right; }
        #endregion

        #region 绘制
        /// <summary>Draws the visible layers on the device context: grid, elements, selection, the item being drawn.</summary>
        public void Draw(IntPtr hdc, int width, int height) { SetScreenRect(width, height); Render(hdc, true); }

        void Render(IntPtr hdc, bool marks)
        {
            using (var g = Graphics.FromHdc(hdc)) Render(g, marks);
        }

        void Render(Graphics g, bool marks)
        {
            g.SmoothingMode = antiAlias ? SmoothingMode.AntiAlias : SmoothingMode.None;
            g.Clear(backColor);
            if (showGrid) DrawGrid(g);
            foreach (var l in doc.Layers)
            {
                if (l.Status == LayerStatus.Hide) continue;
                var elems = doc.Elems.Where(e => e.Layer == l.Name);
                if (sortByType) elems = elems.OrderBy(e => e.Kind == EK.Image ? 0 : e.Kind == EK.Curve ? 1 : e.Kind == EK.Point ? 2 : 3);
                foreach (var e in elems) if (e.Id != hiddenText) DrawElem(g, e, 0, 0);
            }
            if (!marks) return;
            foreach (var e in Selected()) DrawMarks(g, e);
            DrawItemFeedback(g);
        }

        void DrawGrid(Graphics g)
        {
            double step = Math.Pow(10, Math.Floor(Math.Log10(scaleX * 100)));
            using (var pen = new Pen(Color.FromArgb(220, 220, 220)))
            {
                for (double x = Math.Ceiling(orgX / step) * step; x < GetRealX(screenW); x += step) { float sx = (float)GetScreenX(x); g.DrawLine(pen, sx, 0, sx, screenH); }
                for (double y = Math.Ceiling(GetRealY(screenH) / step) * step; y < orgY; y += step) { float sy = (float)GetScreenY(y); g.DrawLine(pen, 0, sy, screenW, sy); }
            }
        }

        static Color StyleColor(string style, Color dflt)
        {
            // a "Property <n> <win32 colour>" line in the element's view text gives its colour
            foreach (var line in (style ?? "").Split('\n'))
            {
                var p = line.Trim().Split(' ');
                if (p.Length > 2 && p[0] == "Property" && int.TryParse(p[2], out int c)) return ColorTranslator.FromWin32(c);
            }
            return dflt;
        }

        static readonly Dictionary<string, global::EltaVik.SigmaDrawerStyle.CurveProperty> lineCache = new Dictionary<string, global::EltaVik.SigmaDrawerStyle.CurveProperty>();
        /// <summary>The first "常规" curve view of the element, else of its layer: colour and width of its line.</summary>
        global::EltaVik.SigmaDrawerStyle.CurveProperty LineOf(EngElem e)
        {
            var list = e.CurveStyles.Count > 0 ? e.CurveStyles : doc.FindLayer(e.Layer)?.CurveStyles;
            foreach (var x in list ?? new List<string>())
            {
                if (!lineCache.TryGetValue(x, out var cp))
                {
                    try { cp = global::SigmaDrawerElement.DrawerElementHelp.FromXml<global::EltaVik.SigmaDrawerStyle.CurveView>(x) as global::EltaVik.SigmaDrawerStyle.CurveProperty; }
                    catch (InvalidOperationException) { cp = null; }
                    lineCache[x] = cp;
                }
                if (cp != null) return cp;
            }
            return null;
        }

        void DrawElem(Graphics g, EngElem e, float dx, float dy)
        {
            var line = e.Kind == EK.Curve ? LineOf(e) : null;
            var color = StyleColor(e.Style, line != null && line.LineColor.A > 0 ? line.LineColor : Color.Black);
            switch (e.Kind)
            {
                case EK.Point:
                    {
                        var p = Scr(e.X, e.Y); p.X += dx; p.Y += dy;
                        using (var b = new SolidBrush(color))
                        {
                            g.FillEllipse(b, p.X - 3, p.Y - 3, 6, 6);
                            if (e.Name.Length > 0) g.DrawString(e.Name, SystemFonts.DefaultFont, b, p.X + 4, p.Y - 14);
                        }
                        break;
                    }
                case EK.Curve:
                    {
                        if (e.Nodes.Count < 2) break;
                        var pts = e.Nodes.Select(n => { var p = Scr(n[0], n[1]); p.X += dx; p.Y += dy; return p; }).ToArray();
                        using (var pen = new Pen(color, (float)Math.Max(1, Math.Min(20, line?.Width ?? 1))))
                            if (e.Closed && pts.Length > 2) g.DrawPolygon(pen, pts); else g.DrawLines(pen, pts);
                        DrawCurveName(g, e, color, dx, dy);
                        break;
                    }
                case EK.Text:
                    {
                        var p = Scr(e.X, e.Y + e.Height); p.X += dx; p.Y += dy;
                        float size = (float)Math.Max(1, Math.Min(500, e.Height / scaleY * 0.75));
                        using (var f = new Font(SystemFonts.DefaultFont.FontFamily, size))
                        using (var b = new SolidBrush(color))
                        {
                            var st = g.Save();
                            g.TranslateTransform(p.X, p.Y);
                            if (e.Angle != 0) g.RotateTransform((float)-e.Angle);
                            g.DrawString(e.Name, f, b, 0, 0);
                            g.Restore(st);
                        }
                        break;
                    }
                case EK.Image:
                    {
                        var p1 = Scr(Math.Min(e.X, e.X2), Math.Max(e.Y, e.Y2)); var p2 = Scr(Math.Max(e.X, e.X2), Math.Min(e.Y, e.Y2));
                        var rect = RectangleF.FromLTRB(p1.X + dx, p1.Y + dy, p2.X + dx, p2.Y + dy);
                        if (e.Img != null) g.DrawImage(e.Img, rect);
                        else g.DrawRectangle(Pens.Gray, rect.X, rect.Y, rect.Width, rect.Height);
                        break;
                    }
                case EK.Surface: DrawSurface(g, e, dx, dy); break;
            }
        }

        void DrawMarks(Graphics g, EngElem e)
        {
            var r = ScreenBounds(e);
            using (var pen = new Pen(Color.RoyalBlue) { DashStyle = DashStyle.Dash })
                g.DrawRectangle(pen, r.X - 2, r.Y - 2, r.Width + 4, r.Height + 4);
            if (e.Kind == EK.Curve)
                foreach (var n in e.Nodes) { var p = Scr(n[0], n[1]); g.FillRectangle(Brushes.RoyalBlue, p.X - 2, p.Y - 2, 4, 4); }
        }

        RectangleF ScreenBounds(EngElem e)
        {
            var b = e.Bounds();
            var p1 = Scr(b.Left, b.Bottom); var p2 = Scr(b.Right, b.Top);
            return RectangleF.FromLTRB(p1.X, p1.Y, p2.X, p2.Y);
        }

        /// <summary>Draws the whole map (or the given real range) into an image file; false when nothing was written.</summary>
        public bool Draw2Image(string outputFile, double left, double top, double right, double bottom)
        {
            var r = doc.Range();
            if (left == right || top == bottom) { left = r.Left; right = r.Right; top = r.Bottom; bottom = r.Top; }
            double w = Math.Abs(right - left), h = Math.Abs(top - bottom);
            if (w <= 0 || h <= 0 || string.IsNullOrEmpty(outputFile)) return false;
            double s = Math.Max(w, h) / 2000;
            var save = new[] { orgX, orgY, scaleX, scaleY, screenW, screenH };
            try
            {
                screenW = Math.Max(1, (int)(w / s)); screenH = Math.Max(1, (int)(h / s));
                orgX = Math.Min(left, right); orgY = Math.Max(top, bottom); scaleX = scaleY = s;
                using (var bmp = new Bitmap(screenW, screenH))
                {
                    using (var g = Graphics.FromImage(bmp)) Render(g, false);
                    bmp.Save(outputFile);
                }
                return true;
            }
            // Mono's GDI+ reports a failed write (a folder that does not exist) as a plain Exception ("Generic Error")
            catch (Exception ex) when (ex is IOException || ex is ExternalException || ex is ArgumentException || ex.GetType() == typeof(Exception)) { return false; }
            finally { orgX = save[0]; orgY = save[1]; scaleX = save[2]; scaleY = save[3]; screenW = (int)save[4]; screenH = (int)save[5]; }
        }
        #endregion
    }
}
