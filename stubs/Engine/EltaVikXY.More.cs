// Stand-in for the native drawing engine (not available here): imports, symbols, legend, and the heavy algorithms that are not rebuilt.
using System.Text;
using System.Xml;

namespace EltaVikDrawLib
{
    public partial class EltaVikXY
    {
        #region 导入
        /// <summary>Rows of the import dialog's XML: &lt;Root&gt;&lt;Data&gt;&lt;X/&gt;&lt;Y/&gt;&lt;Z/&gt;&lt;图层/&gt;&lt;名称/&gt;...</summary>
        static List<Dictionary<string, string>> ImportRows(string xml)
        {
            var rows = new List<Dictionary<string, string>>();
            var d = new XmlDocument();
            try { d.LoadXml(xml ?? ""); } catch (XmlException) { return rows; }
            if (d.DocumentElement == null) return rows;
            foreach (XmlNode data in d.DocumentElement.ChildNodes)
            {
                var row = new Dictionary<string, string>();
                foreach (XmlNode f in data.ChildNodes) row[f.Name] = f.InnerText;
                rows.Add(row);
            }
            return rows;
        }
        static string Get(Dictionary<string, string> r, string k) => r.TryGetValue(k, out var v) ? v : "";
        static double Val(Dictionary<string, string> r, string k) => EngDoc.Num(Get(r, k));
        static EngElem RowPoint(Dictionary<string, string> r) => new EngElem { Kind = EK.Point, X = Val(r, "X"), Y = Val(r, "Y"), Z = Val(r, "Z"), Name = Get(r, "名称") };

        int ImportPoints(string xml)
        {
            var rows = ImportRows(xml);
            if (rows.Count == 0) return 0;
            Record();
            foreach (var r in rows)
                doc.Add(RowPoint(r), Get(r, "图层"));
            Changed();
            return rows.Count;
        }
        public int ImportNormalPoint(string xml) => ImportPoints(xml);
        public int ImportScatterPoint(string xml) => ImportPoints(xml);
        public int ImportCrossPoint(string xml) => ImportPoints(xml);
        public int ImportFractionPoint(string xml) => ImportPoints(xml);
        /// <summary>Rows with the same L (else name) in a row make one curve.</summary>
        public int ImportCurve(string xml, string kind)
        {
            var rows = ImportRows(xml);
            if (rows.Count == 0) return 0;
            Record();
            EngElem cur = null; string key = null;
            int n = 0;
            foreach (var r in rows)
            {
                var k = Get(r, "L") + "|" + Get(r, "名称") + "|" + Get(r, "图层");
                if (cur == null || k != key)
                {
                    cur = doc.Add(new EngElem { Kind = EK.Curve, Name = Get(r, "名称") }, Get(r, "图层"));
                    key = k; n++;
                }
                cur.Nodes.Add(new[] { Val(r, "X"), Val(r, "Y"), Val(r, "Z") });
            }
            Changed();
            return n;
        }
        /// <summary>Well path by offsets: the rows of one well give the nodes (X+DX, Y+DY).</summary>
        public int ImportOffestMethod(string xml)
        {
            var rows = ImportRows(xml);
            if (rows.Count == 0) return 0;
            Record();
            foreach (var g in rows.GroupBy(r => Get(r, "名称") + "|" + Get(r, "图层")))
            {
                var f = g.First();
                var layer = Get(f, "图层");
                doc.Add(RowPoint(f), layer);
                var c = doc.Add(new EngElem { Kind = EK.Curve, Name = Get(f, "名称") }, layer);
                foreach (var r in g) c.Nodes.Add(new[] { Val(r, "X") + Val(r, "DX"), Val(r, "Y") + Val(r, "DY"), 0.0 });
            }
            Changed();
            return rows.Count;
        }
        /// <summary>Well head points with a straight path to the bottom hole (井底X, 井底Y).</summary>
        public int ImportWellPosition(string xml)
        {
            var rows = ImportRows(xml);
            if (rows.Count == 0) return 0;
            Record();
            foreach (var r in rows)
            {
                var layer = Get(r, "图层");
                doc.Add(RowPoint(r), layer);
                if (Get(r, "井底X").Length > 0 && Get(r, "井底Y").Length > 0)
                    doc.Add(new EngElem { Kind = EK.Curve, Name = Get(r, "名称"), Nodes = { new[] { Val(r, "X"), Val(r, "Y"), 0.0 }, new[] { Val(r, "井底X"), Val(r, "井底Y"), 0.0 } } }, layer);
            }
            Changed();
            return rows.Count;
        }
        // well paths from inclination and azimuth (angle methods) are not rebuilt
        public int ImportAverageFristMethod(string xml) => 0;
        public int ImportAverageSecondMethod(string xml) => 0;
        #endregion

        #region 符号
        /// <summary>Keeps data in the text form as a symbol of this document; 1 stored, 0 not (name taken and no overwrite).</summary>
        public int AddDataAsSymble(string data, string symbolName, bool overwrite)
        {
            if (string.IsNullOrEmpty(symbolName) || (!overwrite && doc.Marks.ContainsKey(symbolName))) return 0;
            doc.Marks[symbolName] = data ?? "";
            modified = true;
            return 1;
        }
        /// <summary>Saves the selection (else the whole map) as a symbol named after the document.</summary>
        public bool FileSaveToMark(string name)
        {
            if (string.IsNullOrEmpty(name)) name = Path.GetFileNameWithoutExtension(doc.FileName);
            if (string.IsNullOrEmpty(name)) return false;
            var sb = new StringBuilder();
            foreach (var e in selection.Count > 0 ? Selected() : doc.Elems) EngDoc.WriteElem(sb, e);
            return AddDataAsSymble(sb.ToString(), name, true) > 0;
        }
        public bool MarkLoopName(StringBuilder names, StringBuilder keywords)
        {
            foreach (var k in doc.Marks.Keys) { names.Append(k).Append("\r\n"); keywords.Append(k).Append("\r\n"); }
            return doc.Marks.Count > 0;
        }
        public bool MarkDrawByName(string name, IntPtr hdc, int cx, int cy)
        {
            if (name == null || !doc.Marks.TryGetValue(name, out var data)) return false;
            var d = new EngDoc();
            d.Read(data);
            return DrawInBox(d, hdc, cx, cy);
        }
        /// <summary>Symbol files under the library folder given to InitLibrary, one a line.</summary>
        public static bool MarkLibraryLoopName(StringBuilder names)
        {
            if (string.IsNullOrEmpty(symbolLibraryPath) || !Directory.Exists(symbolLibraryPath)) return false;
            var files = Directory.GetFiles(symbolLibraryPath, "*", SearchOption.AllDirectories);
            foreach (var f in files) names.Append(f.Substring(symbolLibraryPath.Length).TrimStart('\\', '/')).Append("\r\n");
            return files.Length > 0;
        }
        #endregion

        #region 其它编辑
        /// <summary>Legend of layers (comma separated): a sample box and the layer name per entry, in rows, starting at (left, top).</summary>
        public void LegendAdd(double left, double top, double width, int rows, string layers)
        {
            var names = (layers ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(EngDoc.Norm).Where(n => n.Length > 0).ToList();
            if (names.Count == 0 || width <= 0) return;
            rows = Math.Max(1, rows);
            Record();
            double h = width / 4;
            for (int i = 0; i < names.Count; i++)
            {
                double x = left + (i / rows) * width * 1.2, y = top - (i % rows) * h * 1.5;
                doc.Add(new EngElem { Kind = EK.Curve, Closed = true, Name = names[i], Nodes = { new[] { x, y, 0.0 }, new[] { x + h, y, 0.0 }, new[] { x + h, y - h, 0.0 }, new[] { x, y - h, 0.0 } }, CurveStyles = new List<string>(doc.FindLayer(names[i])?.CurveStyles ?? new List<string>()) }, "图例");
                doc.Add(new EngElem { Kind = EK.Text, Name = names[i], X = x + h * 1.3, Y = y - h, Height = h * 0.8 }, "图例");
            }
            Changed();
        }
        /// <summary>A frame around the whole map in the given layer.</summary>
        public void BorderAdd(string layer)
        {
            var r = doc.Range();
            if (r.Width <= 0 || r.Height <= 0) return;
            double m = Math.Max(r.Width, r.Height) * 0.02;
            AddCurve(layer, "边框", new double[] { r.Left - m, r.Top - m, r.Right + m, r.Top - m, r.Right + m, r.Bottom + m, r.Left - m, r.Bottom + m }, true);
        }
        /// <summary>Removes the curves of a layer whose Z lies outside [min, max].</summary>
        public int FilterContourLines(string layer, double min, double max)
        {
            return RemoveElems(InLayer(layer, false).Where(e => e.Kind == EK.Curve && (e.Z < min || e.Z > max)).ToList());
        }
        public void Layer_SeparateTextAndCurve(string layerName, string textLayer, string curveLayer)
        {
            var mine = InLayer(layerName, false).Where(e => e.Kind == EK.Text || e.Kind == EK.Curve).ToList();
            if (mine.Count == 0) return;
            Record(ActionType.OperationLayerAdd);
            string t = doc.AddLayer(textLayer).Name, c = doc.AddLayer(curveLayer).Name;
            foreach (var e in mine) e.Layer = e.Kind == EK.Text ? t : c;
            Changed();
        }
        /// <summary>Joins open curves whose ends lie within maxError (only of the same name if asked); returns the joins made.</summary>
        public int Curve_AutoJoin(double maxError, bool sameName)
        {
            int joins = 0;
            bool any = true;
            Record();
            while (any)
            {
                any = false;
                var open = doc.Elems.Where(e => e.Kind == EK.Curve && !e.Closed && e.Nodes.Count > 1 && doc.Editable(e)).ToList();
                for (int i = 0; i < open.Count && !any; i++)
                    for (int j = i + 1; j < open.Count && !any; j++)
                    {
                        EngElem a = open[i], b = open[j];
                        if (a.Layer != b.Layer || (sameName && a.Name != b.Name)) continue;
                        var ends = new[] { (a.Nodes.Last(), b.Nodes.First(), false, false), (a.Nodes.Last(), b.Nodes.Last(), false, true), (a.Nodes.First(), b.Nodes.Last(), true, false), (a.Nodes.First(), b.Nodes.First(), true, true) };
                        foreach (var (p, q, revA, revB) in ends)
                        {
                            if (SegDist(p, p, q[0], q[1]) > maxError) continue;
                            if (revA) a.Nodes.Reverse();
                            var bn = b.Nodes.ToList();
                            if (revB) bn.Reverse();
                            a.Nodes.AddRange(bn.Skip(1));
                            doc.Elems.Remove(b);
                            joins++; any = true;
                            break;
                        }
                    }
            }
            if (joins == 0) undo.Pop(); else Changed();
            return joins;
        }
        /// <summary>Thins the selected points: a point closer than distance to one kept earlier is deleted.</summary>
        public int SimplifySelectPoints(double distance)
        {
            var kept = new List<EngElem>();
            var drop = new List<EngElem>();
            foreach (var e in Selected().Where(e => e.Kind == EK.Point))
                if (kept.Any(k => SegDist(new[] { k.X, k.Y }, new[] { k.X, k.Y }, e.X, e.Y) < distance)) drop.Add(e); else kept.Add(e);
            return RemoveElems(drop);
        }
        /// <summary>Deletes the layer's lines by length (kind 0), polygons by area (1) or texts by height (2) compared with the threshold (0 &lt;, 1 &lt;=, 2 =, 3 &gt;=, 4 &gt;).</summary>
        public int Delete_Condition(DeletionCondition c)
        {
            if (c == null) return 0;
            var n = EngDoc.Norm(c.layerName);
            Func<EngElem, double> size = c.kind == 0 ? e => e.Kind == EK.Curve && !e.Closed ? e.Length() : double.NaN
                : c.kind == 1 ? e => e.Kind == EK.Curve && e.Closed ? e.Area() : double.NaN
                : (Func<EngElem, double>)(e => e.Kind == EK.Text ? e.Height : double.NaN);
            bool Hit(double v) => !double.IsNaN(v) && (c.ConditionDeletion == 0 ? v < c.threshold : c.ConditionDeletion == 1 ? v <= c.threshold
                : c.ConditionDeletion == 2 ? v == c.threshold : c.ConditionDeletion == 3 ? v >= c.threshold : v > c.threshold);
            return RemoveElems(doc.Elems.Where(e => EngDoc.Under(e.Layer, n) && doc.Editable(e) && Hit(size(e))).ToList());
        }
        public void SetXYScale(double xs, double ys) { if (xs > 0) xyScaleX = xs; if (ys > 0) xyScaleY = ys; modified = true; }
        public void GetXYScale(ref double xs, ref double ys) { xs = xyScaleX; ys = xyScaleY; }
        public void SetXYUnit(int xUnit, int yUnit) { unitX = xUnit; unitY = yUnit; modified = true; }
        public void GetXYUnit(ref int xUnit, ref int yUnit) { xUnit = unitX; yUnit = unitY; }
        double xyScaleX = 1, xyScaleY = 1;
        int unitX, unitY;
        public bool IsSnapEnabled() => snap;
        public void EnableSnape(bool enable) => snap = enable;
        bool snap;
        public bool SelectWriteTemplate(string outputFile) => selection.Count > 0 && WriteFile(outputFile, e => selection.Contains(e.Id));
        #endregion

        #region 未重建的算法 (not rebuilt: each returns its "nothing done" result and changes nothing)
        public int downloadProgress { get; private set; }
        public string MapUrlString { get; set; }
        public string MapDBName { get; set; } = "maplayer.db";
        public int MapZoom { get; set; }
        public bool MapState { get; set; }
        public bool MapIsView { get; set; }
        public string FaciesMap { get; set; }
        public void DownloadSigmaViewItemMapView(int zoom, string dbPath, string imagePath) => downloadProgress = -1;
        public void StopDownloadMaplayer() => downloadProgress = -1;
        public bool AddSigmaViewMapImage(string imagePath) => false;
        public void KedIDWGenerateFacies(string csv, string kev, string border, double interval, int blocks, int neighbors, double power, bool useBorder) => downloadProgress = -1;
        public void KedNNGenerateFacies(string csv, string kev, string border, double interval, double sigma, int openIter, int closeIter, bool useBorder) => downloadProgress = -1;
        public void KedGrdGenerateFaciesLine(string grd, string kev) => downloadProgress = -1;
        public void StopGenerateFacies() => downloadProgress = -1;
        public void GetFaciesMap() { }
        public void KedXyFaciesLegendAdd(double width, string faciesCode) { }
        public void KedFaciesEnableDrawRuler(bool enable) { }
        public void GenerateSECCalculatePDP(SECPoint2D[] wells, SECPoint2D[] boundaries, double w, double h, double angle, double gap, bool clip, long color) { }
        public void GenerateSECCalculatePDNP(SECPoint2D[] wells, SECPoint2D[] boundaries, double w, double h, double angle, double gap, bool clip, long color) { }
        public void GenerateSECCalculatePUD(SECPoint2D[] wells, SECPoint2D[] boundaries, double w, double h, double angle, double gap, double pudRange, bool clip, long color) { }
        public int MineralRightsUnclosedDetection(string layer) => 0;
        public int MineralRightsOverlapDetection(string layer) => 0;
        public int MineralRightsGapDetection(string layer, double distance) => 0;
        public int MineralRightsAutoFix(string layer, double distance, double degrees, double d2, double d3) => 0;
        public bool Sigma_GridGenerationBoundary() => false;
        public bool Sigma_RBFGridExpansion(double left, double right, double top, double bottom, double maskRadius, double smoothing, int neighbors, int kernel, int steps) => false;
        public bool Sigma_IDWGridExpansion(double left, double right, double top, double bottom, double maskRadius, int k, double p, int steps) => false;
        public IntPtr GetSelectMesh() => IntPtr.Zero;
        public long AddSeismicSection(string sectionData, float[] values) => 0;
        public void DeleteSeismicSection() { }
        public bool DeleteSeismicSection(long position) => false;
        public void EltaVik_Fill_Auto() { }
        public void EltaVik_Fill_Link() { }
        public bool Projection_SetParameter(SigmaProjectionParameter parameter) => false;
        public bool Projection_Change(ref SigmaProjectionParameter parameter) => false;
        public bool SavePdfDocument(string fileName, double left, double right, double top, double bottom, int paperSize, int pdfType, int direction) => false;
        public bool Select_SaveSelectKml(long position, string fileName) => false;
        public bool Select_DisperseMetaEmf(long position, long timestamp) => false;
        public string WellGroupStatistic() => "";
        public bool WellGroupClone(long position) => false;
        public void AdjustDirectionAutomatically(int mode) { }
        public void AddLayerMask(string layer, string ranges) { }
        public void CreateFaultStatistic(string csvPath, string layer, int mode) { }
        public string StatiscResourceComment(string layer) => "";
        public string StatisticWellInclination(string layer, bool withChildren, double radius, string faultLayer, string borderLayer) => "";
        public void StatisticsGraph_GetRange(IntPtr graph, ref double xMin, ref double xMax, ref double yMin, ref double yMax, ref int count) { count = 0; }
        public string StaticBlockWells(string blockLine) => "";
        public string StaticBlocks(string blockLine) => "";
        public string StaticBlocksInfo(string blockLine) => "";
        public string CutStaticBlocks(string positions, string blockLine) => "";
        public double CaculateBlockArea(string position) => 0;
        public void ResetLayerByOther(string pos, string posRefer, string suffix) { }
        public bool StyleLibraryApplyStyleTo(string group, string style, string layer) => false;
        public bool StyleLibraryApplyStyleToElement(string group, string style, long position) => false;
        public IntPtr GetLayerData(string name, bool boundary, bool fault, bool well) => IntPtr.Zero;
        public void ProcessMeshFaultArea(IntPtr root, IntPtr mainMesh) { }
        public void ProcessMeshBoundary(IntPtr root, IntPtr mainMesh) { }
        public void SetVtkDataNodeChecked(IntPtr node, bool check) { }
        public void SetVtkDataNodeHide(IntPtr node, bool hide) { }
        public void AddVtkDataNodeChild(IntPtr parent, IntPtr child) { }
        public int EltaVik_StartToFileTransformer(ref FileTransformationInfo info) => -1;
        public int EltaVik_GetIndexOfFileByFileTransformer() => -1;
        public void EltaVik_StopFileTransformer() { }
        // layers the 3D view is told about: names kept, nothing computed
        public string GetFaultLayer() => faultLayer; public void SetFaultLayer(string v) => faultLayer = v;
        public string GetBorderLayer() => borderLayer; public void SetBorderLayer(string v) => borderLayer = v;
        public string GetWellLayer3D() => wellLayer3D; public void SetWellLayer3D(string v) => wellLayer3D = v;
        public string GetFaultLayer3D() => faultLayer3D; public void SetFaultLayer3D(string v) => faultLayer3D = v;
        public string GetBorderLayer3D() => borderLayer3D; public void SetBorderLayer3D(string v) => borderLayer3D = v;
        public string GetMainMeshLayer3D() => mainMeshLayer3D; public void SetMainMeshLayer3D(string v) => mainMeshLayer3D = v;
        public long GetMainMeshId3D() => mainMeshId3D; public void SetMainMeshId3D(long v) => mainMeshId3D = v;
        string faultLayer = "", borderLayer = "", wellLayer3D = "", faultLayer3D = "", borderLayer3D = "", mainMeshLayer3D = "";
        long mainMeshId3D;
        #endregion
    }
}
