using System.ComponentModel;
using System.Drawing.Imaging;
using EltaVikDrawLib;
using SigmaDrawerElement;

namespace UCDraw
{
    /// <summary>
    /// The engine draws the document into Bmp when EnableRedraw is set (ReDraw); the control shows
    /// Bmp, then PaintingImage at ImgLocation (a tool's drag picture) and the dashed frames.
    /// </summary>
    public partial class Drawer
    {
        private Point panOffset = Point.Empty;
        private Rectangle rubberFrame = Rectangle.Empty;
        private Point rubberFrom, rubberTo;
        private Form sketchForm;
        private Image clipboardImage; // the picture last put on the clipboard, which the sketch shows

        #region 属性
        /// <summary>Setting it puts ImgLocation back to (0,0); a tool that moves the picture sets ImgLocation afterwards.</summary>
        public Bitmap PaintingImage
        {
            get => paintingImage;
            set
            {
                paintingImage = value;
                ImgLocation = Point.Empty;
            }
        }

        public long SelectedElementPosition
        {
            get => selectedElementPosition;
            set => selectedElementPosition = value;
        }

        public ViewOperationKind ViewOpKind => viewOperation.Kind;

        public void SetViewOperationKind(ViewOperationKind kind)
        {
            viewOperation.Kind = kind;
            if (kind == ViewOperationKind.viewKindpan)
                Cursor = Cursors.Hand;
            else if (kind == ViewOperationKind.viewKindZoomIn)
                Cursor = Cursors.Cross;
            else
                Cursor = tools[(int)activeTool].ToolCursor;
        }
        #endregion

        #region 文档
        public EltaVikXY OpenFile(string fileName, EltaVikXY.eViewType vType = EltaVikXY.eViewType.Default)
        {
            EltaVikXY g = CreateGeo(vType, null);
            if (!g.OpenDocument(fileName))
            {
                g.Dispose();
                return null;
            }
            drawFileName = fileName;
            isNewFile = false;
            AttachGeo(g);
            return g;
        }

        public EltaVikXY NewFile(string fileName, EltaVikWellPoleXY.NewWellInfo wellInfo, EltaVikXY.eViewType vType = EltaVikXY.eViewType.Default)
        {
            if (wellInfo != null)
                mNewWellInfo = wellInfo;
            EltaVikXY g = CreateGeo(vType, wellInfo);
            if (!g.NewDocument(fileName))
            {
                g.Dispose();
                return null;
            }
            drawFileName = fileName ?? string.Empty;
            isNewFile = true;
            AttachGeo(g);
            return g;
        }

        /// <summary>Shows a document the engine already holds (its native pointer).</summary>
        public EltaVikXY OpenXy(IntPtr pxy)
        {
            EltaVikXY g = EltaVikXY.FromDrawerXy(pxy);
            if (g == null)
                return null;
            AttachGeo(g);
            return g;
        }

        /// <summary>Reads the file again into the same document; null when it cannot be read.</summary>
        public EltaVikXY ReloadFile()
        {
            if (geo == null || !geo.ReloadDocument())
                return null;
            AttachGeo(geo);
            return geo;
        }

        public void ClearGeo()
        {
            tools[(int)activeTool].End();
            activeTool = DrawToolType.Default;
            geo?.Dispose();
            geo = null;
            Bmp = null;
            paintingImage = null;
            selectedElementPosition = 0;
            drawFileName = string.Empty;
            Invalidate();
        }

        private static EltaVikXY CreateGeo(EltaVikXY.eViewType vType, EltaVikWellPoleXY.NewWellInfo wellInfo)
        {
            if (vType == EltaVikXY.eViewType.WellPole)
                return wellInfo != null ? new EltaVikWellPoleXY(wellInfo) : new EltaVikWellPoleXY();
            return new EltaVikXY(vType);
        }

        private void AttachGeo(EltaVikXY g)
        {
            if (geo != null && geo != g)
                geo.Dispose();
            geo = g;
            foreach (var tool in tools)
                if (tool != null)
                    tool.SigmaDrawer = this;
            // the active tool may have been chosen before there was a document
            DrawItemType item = tools[(int)activeTool].ItemType;
            if (item != DrawItemType.ITEM_VIEW_PAN && item != DrawItemType.ITEM_VIEW_WINDOW)
                g.SetItem((int)item);
            geo.SetViewBackcolor(viewBackColor.R, viewBackColor.G, viewBackColor.B);
            if (ClientSize.Width > 0 && ClientSize.Height > 0)
            {
                geo.Initialize(IntPtr.Zero, 0, 0, ClientSize.Width, ClientSize.Height);
                geo.ViewAll();
            }
            UpdateMapRange();
            selectedElementPosition = 0;
            paintingImage = null;
            ReDraw();
            ResetScrollbar();
            ResetRuler();
        }

        private void UpdateMapRange()
        {
            double l = 0, t = 0, r = 0, b = 0;
            geo.GetMapRange(ref l, ref t, ref r, ref b);
            mapRange = new RectangleD(l, t, Math.Abs(r - l), Math.Abs(t - b));
        }

        /// <summary>Loads the grid file the mesh tool wrote and adds it to the document.</summary>
        public void ReadOutXYZ(string fileName)
        {
            if (geo == null || !File.Exists(fileName))
                return;
            if (geo.FileMerge(fileName, false))
            {
                ReDraw();
                ChangeLayerEvent?.Invoke("update layer");
            }
        }
        #endregion

        #region 绘制
        /// <summary>Marks the picture out of date and repaints.</summary>
        public void ReDraw()
        {
            enableRedraw = true;
            Invalidate();
        }

        /// <summary>Redraws at once, not on the next paint message.</summary>
        public void ReDrawWindow()
        {
            ReDraw();
            Update();
        }

        /// <summary>The size of the drawing area (a screen rectangle); the whole map is fitted into it.</summary>
        public void InitlizePaint(RectangleF rect)
        {
            if (geo == null)
                return;
            geo.Initialize(IntPtr.Zero, (int)rect.Left, (int)rect.Top, (int)rect.Right, (int)rect.Bottom);
            geo.ViewAll();
            ReDraw();
        }

        /// <summary>Sets the screen extent the view maps to; the view keeps its origin and scale.</summary>
        public void Extend(RectangleF rect, int mode)
        {
            if (geo == null)
                return;
            geo.SetDC(IntPtr.Zero, (int)rect.Left, (int)rect.Top, (int)rect.Right, (int)rect.Bottom);
            ViewChanged();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int w = ClientSize.Width, h = ClientSize.Height;
            drawerRangeGetter.WidthScreen = w;
            drawerRangeGetter.HeightScreen = h;
            Graphics graphics = e.Graphics;
            if (geo == null || w <= 0 || h <= 0)
            {
                graphics.Clear(viewBackColor);
                return;
            }
            bool redrawn = false;
            if (Bmp == null || Bmp.Width != w || Bmp.Height != h)
            {
                Bmp?.Dispose();
                Bmp = new Bitmap(w, h);
                enableRedraw = true;
            }
            if (enableRedraw)
            {
                using (Graphics g = Graphics.FromImage(Bmp))
                {
                    g.Clear(viewBackColor);
                    IntPtr hdc = g.GetHdc();
                    try { geo.Draw(hdc, w, h); }
                    finally { g.ReleaseHdc(hdc); }
                }
                enableRedraw = false;
                redrawn = true;
            }
            if (panOffset != Point.Empty)
                graphics.Clear(viewBackColor);
            graphics.DrawImageUnscaled(Bmp, panOffset.X, panOffset.Y);
            if (paintingImage != null)
                graphics.DrawImageUnscaled(paintingImage, ImgLocation.X, ImgLocation.Y);
            using (var pen = new Pen(Color.Black) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
            {
                if (!rubberFrame.IsEmpty)
                    graphics.DrawRectangle(pen, rubberFrame);
                if (rubberFrom != rubberTo)
                    graphics.DrawLine(pen, rubberFrom, rubberTo);
            }
            DrawerOnPaint?.Invoke();
            NeedOverlayEvent?.Invoke();
            if (redrawn)
                RedrawedEvent?.Invoke();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (drawerRangeGetter != null)
            {
                drawerRangeGetter.WidthScreen = ClientSize.Width;
                drawerRangeGetter.HeightScreen = ClientSize.Height;
            }
            if (geo == null || ClientSize.Width <= 0 || ClientSize.Height <= 0)
                return;
            geo.SetDC(IntPtr.Zero, 0, 0, ClientSize.Width, ClientSize.Height);
            ReDraw();
            ResetScrollbar();
            ResetRuler();
        }

        /// <summary>The picture shifted by a pan drag, until the pan is applied.</summary>
        public void PanPreview(Point offset)
        {
            panOffset = offset;
            Invalidate();
        }

        /// <summary>A dashed frame over the picture (a range being dragged); empty hides it.</summary>
        public void RubberFrame(Rectangle frame)
        {
            rubberFrame = frame;
            Invalidate();
        }

        /// <summary>A dashed line over the picture (a distance being measured); equal ends hide it.</summary>
        public void RubberLine(Point from, Point to)
        {
            rubberFrom = from;
            rubberTo = to;
            Invalidate();
        }

        /// <summary>After the view moved: repaint and bring scroll bars and rulers along.</summary>
        public void ViewChanged()
        {
            isViewStatusChanged = true;
            ReDraw();
            ResetScrollbar();
            ResetRuler();
            ScreenLocationChanged?.Invoke();
        }

        public void ResetRuler()
        {
            DrawerViewPan?.Invoke();
        }

        public void ResetScrollbar()
        {
            if (geo == null)
                return;
            UpdateMapRange();
            SetScrollBar?.Invoke(this, new ScrollArgs(ClientRectangle, mapRange));
        }

        /// <summary>Tells the rulers and the other views once the view has changed.</summary>
        public void SynchronizeView()
        {
            if (!isViewStatusChanged)
                return;
            isViewStatusChanged = false;
            DrawerChangedViewWindowEvent?.Invoke(this, EventArgs.Empty);
        }

        private void clearViewStatus()
        {
            accessorMousePos?.Dispose();
            mmfMousePos?.Dispose();
            accessorViewStatus?.Dispose();
            mmfViewStatus?.Dispose();
            accessorMousePos = null;
            mmfMousePos = null;
            accessorViewStatus = null;
            mmfViewStatus = null;
        }

        public void EltaVik_ScreenToWorld(int x, int y, ref double wx, ref double wy)
        {
            double r = 0, b = 0;
            geo?.GetScreenReal(x, y, x, y, ref wx, ref wy, ref r, ref b);
        }

        public void EltaVik_WorldToScreen(double wx, double wy, ref int x, ref int y)
        {
            if (geo == null)
                return;
            x = (int)Math.Round(geo.GetScreenX(wx));
            y = (int)Math.Round(geo.GetScreenY(wy));
        }
        #endregion

        #region 视图
        public void ZoomIn()
        {
            if (geo == null)
                return;
            geo.ViewEnlarge();
            ViewChanged();
            DrawerZoomIn?.Invoke();
        }

        public void ZoomOut()
        {
            if (geo == null)
                return;
            geo.ViewReduce();
            ViewChanged();
            DrawerZoomOut?.Invoke();
        }

        public void ViewAll()
        {
            if (geo == null)
                return;
            geo.ViewAll();
            ViewChanged();
            DrawerViewAll?.Invoke();
        }

        public void RecoverView(ViewFactor factor)
        {
            if (geo == null || factor.zoomFactor <= 0)
                return;
            geo.SetViewStatus(factor.offsetX, factor.offsetY, factor.zoomFactor, factor.zoomFactor);
            ViewChanged();
        }

        /// <summary>The map's width fills the window, the view centre's height stays.</summary>
        public void ViewExtendWidth()
        {
            if (geo == null || ClientSize.Width <= 0)
                return;
            double l = 0, t = 0, r = 0, b = 0, vl = 0, vt = 0, vr = 0, vb = 0;
            geo.GetMapRange(ref l, ref t, ref r, ref b);
            geo.GetRealViewRect(ref vl, ref vt, ref vr, ref vb);
            double half = Math.Abs(r - l) * ClientSize.Height / ClientSize.Width / 2, cy = (vt + vb) / 2;
            geo.SetRealViewRect(l, cy + half, r, cy - half);
            ViewChanged();
        }

        /// <summary>The map's centre moves to the window centre at the same scale.</summary>
        public void ViewExtendCenter()
        {
            if (geo == null)
                return;
            double l = 0, t = 0, r = 0, b = 0, vl = 0, vt = 0, vr = 0, vb = 0;
            geo.GetMapRange(ref l, ref t, ref r, ref b);
            geo.GetRealViewRect(ref vl, ref vt, ref vr, ref vb);
            double dx = (l + r) / 2 - (vl + vr) / 2, dy = (t + b) / 2 - (vt + vb) / 2;
            geo.SetRealViewRect(vl + dx, vt + dy, vr + dx, vb + dy);
            ViewChanged();
        }

        public void SetLockWellHead()
        {
            if (geo is EltaVikWellPoleXY wellPole)
            {
                wellPole.SetLockWellHead(!wellPole.IsLockWellHead());
                ReDraw();
            }
        }
        #endregion

        #region 编辑
        /// <summary>Returns the kind of the action undone or redone (MainView reloads the layer tree by it), -1 when there was none.</summary>
        public int Undo()
        {
            int kind = geo == null ? -1 : geo.EltaVik_Undo();
            if (kind >= 0)
                AfterDocumentEdit();
            return kind;
        }

        /// <summary>Returns the kind of the action undone or redone (MainView reloads the layer tree by it), -1 when there was none.</summary>
        public int Redo()
        {
            int kind = geo == null ? -1 : geo.EltaVik_Redo();
            if (kind >= 0)
                AfterDocumentEdit();
            return kind;
        }

        private void AfterDocumentEdit()
        {
            ReDraw();
            RefreshProperty();
            ChangeLayerEvent?.Invoke("update layer");
        }

        public void Copy()
        {
            geo?.Copy();
        }

        public void Cutx()
        {
            if (geo == null)
                return;
            processCtrlX();
            InvokeSelectedChanged(null, 0);
        }

        /// <summary>mode 0 pastes into the layers the elements came from, 1 into the current layer.</summary>
        public void Paste(int mode = 0)
        {
            if (geo == null)
                return;
            if (geo.Paste(mode == 1) > 0)
            {
                AfterDocumentEdit();
            }
        }

        public void SelectAll()
        {
            if (geo != null)
                processCtrlA();
        }

        public void SelectAllPoint() => SelectAllByKind(1);
        public void SelectAllCurve() => SelectAllByKind(2);

        private void SelectAllByKind(int kind)
        {
            if (geo == null)
                return;
            ActiveTool = DrawToolType.Select;
            geo.Select_SelectAllByKind(kind);
            RefreshProperty();
            ReDraw();
        }

        public void EltaVik_Delete()
        {
            if (geo == null)
                return;
            geo.Select_Delete();
            InvokeSelectedChanged(null, 0);
        }

        /// <summary>Deletes the elements of a layer that have the name; returns how many.</summary>
        public int DeleteElement(string layerName, string eleName)
        {
            if (geo == null)
                return 0;
            var positions = geo.SearchElement(eleName, false, true).Where(p => InLayer(p, layerName)).ToArray();
            if (positions.Length == 0)
                return 0;
            geo.DeleteElement(positions);
            ReDraw();
            return positions.Length;
        }

        public int DeletePoint(string layerName, string eleName) => DeleteElement(layerName, eleName);

        public void DeletePoints(string layerName, List<DrawerPoint> pts)
        {
            if (geo == null || pts == null)
                return;
            var positions = pts.Select(p => geo.FindPointByInfo(p.Name, p.X, p.Y, layerName)).Where(p => p > 0).ToArray();
            if (positions.Length > 0)
                geo.DeleteElement(positions);
            ReDraw();
        }

        private bool InLayer(long position, string layerName)
        {
            if (string.IsNullOrEmpty(layerName))
                return true;
            return geo.SelectGetLayerName(position, out string layer) && string.Equals(layer, layerName, StringComparison.OrdinalIgnoreCase);
        }

        public void AddPoint(string layerName, DrawerPoint point)
        {
            if (geo == null || point == null)
                return;
            geo.AddPoint(layerName, point.X, point.Y, point.Z, point.Name);
            ReDraw();
        }

        public void AddPoints(string layerName, List<DrawerPoint> pts)
        {
            if (geo == null || pts == null)
                return;
            foreach (var p in pts)
                geo.AddPoint(layerName, p.X, p.Y, p.Z, p.Name);
            ReDraw();
        }

        public void AddCurve(string layerName, string name, List<PointD> pts)
        {
            if (geo == null || pts == null || pts.Count < 2)
                return;
            geo.AddCurve(layerName, name, pts.SelectMany(p => new[] { p.X, p.Y }).ToArray());
            ReDraw();
        }

        /// <summary>Adds elements given in the document's text form.</summary>
        public void AddBufferData(string data)
        {
            if (geo == null || string.IsNullOrEmpty(data))
                return;
            geo.AddBufferData(data);
            ReDraw();
            ChangeLayerEvent?.Invoke("update layer");
        }

        public long AddSeismicSection(string sectionData, float[] values)
        {
            if (geo == null)
                return 0;
            long pos = geo.AddSeismicSection(sectionData, values);
            ReDraw();
            return pos;
        }

        public void DeleteSeismicSection()
        {
            geo?.DeleteSeismicSection();
            ReDraw();
        }

        public bool DeleteSeismicSection(long pos)
        {
            bool done = geo != null && geo.DeleteSeismicSection(pos);
            ReDraw();
            return done;
        }

        public void EditSelectedElement()
        {
            if (geo != null)
                editSelector.Execute();
        }

        /// <summary>Finishes the curve being drawn or edited and returns to the default tool.</summary>
        public void EndCurrentEdit()
        {
            if (activeTool == DrawToolType.CurveDraw || activeTool == DrawToolType.EditCurveNode)
            {
                tools[(int)activeTool].Execute("end");
                ActiveTool = DrawToolType.Finsih;
            }
        }

        public void ElementMoved()
        {
            ElementMovedEvent?.Invoke(this, EventArgs.Empty);
            var moved = GetSelectedElements();
            if (moved != null && moved.Count > 0)
                ElementsMovedEvent?.Invoke(this, moved);
        }

        /// <summary>Announces the selection: one element as SelectedElementChanged, several as SelectedMultiElements.</summary>
        public void RefreshProperty()
        {
            if (geo == null)
                return;
            int count = geo.SelectGetCount();
            if (count == 0)
            {
                InvokeSelectedChanged(null, 0);
                return;
            }
            UpdateElementSelected();
            if (count > 1 && SelectedMultiElements != null)
            {
                var names = (GetSelectedElements() ?? new List<DrawerElementProperty>()).Select(p => p.Element?.Name ?? string.Empty).ToList();
                SelectedMultiElements(this, new MultiElementArgs(names));
            }
        }

        public void RefreshWellPoleProperty() => RefreshProperty();

        public void EltaVik_ShowOrHideCurrentText(bool show)
        {
            geo?.EltaVik_ShowOrHideCurrentText(show);
        }

        public void EltaVik_Fill_Auto()
        {
            geo?.EltaVik_Fill_Auto();
        }

        public void EltaVik_Fill_Link()
        {
            geo?.EltaVik_Fill_Link();
        }

        /// <summary>Colours the points by Z with the ramp chosen in FrmPointZColor; false when there are no points or it is cancelled.</summary>
        public bool SetPointZColor()
        {
            if (geo == null)
                return false;
            double minZ = 0, maxZ = 0;
            if (!geo.GetPointsZRange(ref minZ, ref maxZ))
                return false;
            using (var form = new Editor.FrmPointZColor(minZ, maxZ))
            {
                if (form.ShowDialog(this) != DialogResult.OK || form.ColorItems == null || form.ColorItems.Count == 0)
                    return false;
                var lines = form.ColorItems.Select(c => $"{c.Z},{c.R},{c.G},{c.B},{c.T},{(c.Smooth == EltaVik.SigmaDrawerStyle.GradientColorItem.SmoothMode.None ? 1 : 0)}");
                geo.SetPointsColor(string.Join(Environment.NewLine, lines), form.BlockWidth, form.BlockWidth);
            }
            ReDraw();
            return true;
        }

        public void ShareFile()
        {
            using (var form = new EltaVik.UCDraw.FormShareFile(File.Exists(drawFileName) ? drawFileName : string.Empty))
                form.ShowDialog(this);
        }
        #endregion

        #region 图像
        /// <summary>Copies a rectangle of the window picture to the clipboard.</summary>
        public bool CopyScreenRect(Rectangle rect)
        {
            if (Bmp == null)
                return false;
            rect.Intersect(new Rectangle(Point.Empty, Bmp.Size));
            if (rect.Width < 2 || rect.Height < 2)
                return false;
            // the clipboard keeps the image (Mono reads it later), so it is not disposed here
            Clipboard.SetImage(clipboardImage = Bmp.Clone(rect, Bmp.PixelFormat));
            return true;
        }

        public void ImageCutWindow()
        {
            if (Bmp != null)
                CopyScreenRect(new Rectangle(Point.Empty, Bmp.Size));
        }

        /// <summary>The whole map's size in pixels at the current scale.</summary>
        public Size GetCutAllImageSize()
        {
            if (geo == null)
                return Size.Empty;
            double l = 0, t = 0, r = 0, b = 0;
            geo.GetMapRange(ref l, ref t, ref r, ref b);
            return new Size(Math.Max(1, (int)Math.Ceiling(Math.Abs(r - l) / geo.GetScaleX())), Math.Max(1, (int)Math.Ceiling(Math.Abs(t - b) / geo.GetScaleY())));
        }

        /// <summary>The whole map, enlarged scale times, to the clipboard.</summary>
        public void ImageCutAll(int scale)
        {
            Bitmap image = RenderWholeMap(Math.Max(1, scale));
            if (image != null)
                Clipboard.SetImage(clipboardImage = image);
        }

        private Bitmap RenderWholeMap(int scale)
        {
            if (geo == null)
                return null;
            Size size = GetCutAllImageSize();
            int w = size.Width * scale, h = size.Height * scale;
            if (w <= 0 || h <= 0 || (long)w * h > 200_000_000L)
                return null;
            double l = 0, t = 0, r = 0, b = 0;
            geo.GetMapRange(ref l, ref t, ref r, ref b);
            var old = new ViewFactor();
            geo.GetViewFactors(ref old);
            var image = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(viewBackColor);
                geo.SetViewStatus(Math.Min(l, r), Math.Max(t, b), old.zoomFactor / scale, old.zoomFactor / scale);
                IntPtr hdc = g.GetHdc();
                try { geo.Draw(hdc, w, h); }
                finally
                {
                    g.ReleaseHdc(hdc);
                    geo.SetViewStatus(old.offsetX, old.offsetY, old.zoomFactor, old.zoomFactor);
                    geo.SetDC(IntPtr.Zero, 0, 0, ClientSize.Width, ClientSize.Height);
                }
            }
            return image;
        }

        /// <summary>Writes the window picture to an image file; the format follows the extension.</summary>
        public bool Export2Image(string fileName)
        {
            if (geo == null || string.IsNullOrEmpty(fileName))
                return false;
            if (Bmp == null || enableRedraw)
                ReDrawWindow();
            if (Bmp == null)
                return false;
            ImageFormat format;
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".jpg": case ".jpeg": format = ImageFormat.Jpeg; break;
                case ".bmp": format = ImageFormat.Bmp; break;
                case ".gif": format = ImageFormat.Gif; break;
                case ".tif": case ".tiff": format = ImageFormat.Tiff; break;
                default: format = ImageFormat.Png; break;
            }
            try
            {
                Bmp.Save(fileName, format);
                return true;
            }
            // Mono's GDI+ reports a failed write (a folder that does not exist) as a plain Exception ("Generic Error")
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is System.Runtime.InteropServices.ExternalException || ex.GetType() == typeof(Exception))
            {
                return false;
            }
        }

        /// <summary>A small preview of the picture just put on the clipboard (Mono cannot read it back), closing after two seconds.</summary>
        public void ShowClipboardSketch()
        {
            Image image = clipboardImage;
            if (image == null)
                return;
            sketchForm?.Close();
            var form = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, Text = "已复制到剪贴板", ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual, ClientSize = new Size(200, 150) };
            form.Controls.Add(new PictureBox { Dock = DockStyle.Fill, Image = image, SizeMode = PictureBoxSizeMode.Zoom });
            form.Location = PointToScreen(new Point(Math.Max(0, Width - form.Width - 10), 10));
            var timer = new System.Windows.Forms.Timer { Interval = 2000 };
            timer.Tick += (s, e) => form.Close();
            form.FormClosed += (s, e) => { timer.Dispose(); if (sketchForm == form) sketchForm = null; };
            sketchForm = form;
            form.Show(FindForm());
            timer.Start();
        }
        #endregion

        #region 鼠标和键盘
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down: case Keys.Escape:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            DrawerGotFocus?.Invoke(this, e);
        }

        private void Drawer_MouseDown(object sender, MouseEventArgs e)
        {
            if (!Focused)
                Focus();
            MouseDownHandler?.Invoke(this, e);
            if (geo == null || IsTextInputing)
                return;
            if (viewOperation.IsValid())
            {
                viewOperation.OnMouseDown(e);
                return;
            }
            if (e.Button == MouseButtons.Left)
                tools[(int)activeTool].OnLButtonDown(this, e, ModifierKeys);
        }

        private void Drawer_MouseMove(object sender, MouseEventArgs e)
        {
            if (geo == null)
                return;
            if (enableCrossLine && gdiDrawer.G != null)
                gdiDrawer.UpdateCrossLine(e.Location, 0, 0, Width, Height);
            DrawerOnMouseMoveEvent?.Invoke(this, e);
            if (IsTextInputing)
                return;
            if (viewOperation.IsValid())
            {
                viewOperation.OnMouseMove(e);
                return;
            }
            if (tools[(int)DrawToolType.HighLightTip] is DrawToolHighLightTip tip && tip.Enable)
                tip.Track(this, e);
            tools[(int)activeTool].OnMouseMove(this, e);
        }

        private void Drawer_MouseUp(object sender, MouseEventArgs e)
        {
            if (geo == null || IsTextInputing)
                return;
            if (viewOperation.IsValid())
            {
                viewOperation.OnMouseUp(e);
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                tools[(int)activeTool].OnLButtonUp(this, e, ModifierKeys);
                Capture = false;
                if (currentInternalMode != SelectionMode.None)
                    PickForSecArea();
            }
            else if (e.Button == MouseButtons.Right)
            {
                ShowContextMenu(e.Location);
            }
        }

        private void Drawer_MouseLeave(object sender, EventArgs e)
        {
            if (enableCrossLine && gdiDrawer.G != null)
                gdiDrawer.DrawOldCrossLine(0, 0, Width, Height);
            HideTipInfo();
        }

        /// <summary>The wheel zooms at the mouse; with Ctrl or Shift it scrolls the view up and down.</summary>
        private void Drawer_MouseWheel(object sender, MouseEventArgs e)
        {
            if (geo == null)
                return;
            if ((ModifierKeys & (Keys.Control | Keys.Shift)) != 0)
            {
                DrawerWheel?.Invoke(e.Delta > 0);
                return;
            }
            if (e.Delta > 0)
                geo.ViewEnlargeByMousePoint(e.X, e.Y);
            else
                geo.ViewReduceByMousePoint(e.X, e.Y);
            ViewChanged();
            if (e.Delta > 0)
                DrawerZoomIn?.Invoke();
            else
                DrawerZoomOut?.Invoke();
        }

        /// <summary>
        /// Ctrl+A/C/V/X select all, copy, paste, cut; Ctrl+Z/Y undo, redo; Ctrl+P print preview;
        /// Ctrl+G background grid; +/- zoom at the mouse; F4 pans to the mouse; F2 switches between
        /// the default and select tools; Home shows the whole map; arrows and Page keys scroll when
        /// nothing is selected; Space held pans. Other keys go to the active tool.
        /// </summary>
        private void Drawer_KeyDown(object sender, KeyEventArgs e)
        {
            if (geo == null || IsTextInputing)
                return;
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.A: processCtrlA(); break;
                    case Keys.C: processCtrlC(); break;
                    case Keys.V: processCtrlV(); break;
                    case Keys.X: processCtrlX(); break;
                    case Keys.Z: processUndoHotKey(); break;
                    case Keys.Y: processRedoHotKey(); break;
                    case Keys.P: processPrintPreviewHotKey(); break;
                    case Keys.G: processShowBKGrid(); break;
                    default: return;
                }
                e.Handled = true;
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Add: case Keys.Oemplus: processZoomInByMousePoint(); return;
                case Keys.Subtract: case Keys.OemMinus: processZoomOutByMousePoint(); return;
                case Keys.F4: processPanByMousePoint(); return;
                case Keys.F2: processChangeStatusOfDefaultSelect(); return;
                case Keys.Home: ViewAll(); return;
                case Keys.Space:
                    if (!isKeyHolding)
                    {
                        isKeyHolding = true;
                        viewKindBeforeSpace = viewOperation.Kind;
                        SetViewOperationKind(ViewOperationKind.viewKindpan);
                    }
                    return;
                case Keys.PageUp: DrawerScroll?.Invoke(ScrollKind.PageUp); return;
                case Keys.PageDown: DrawerScroll?.Invoke(ScrollKind.PageDown); return;
            }
            ScrollKind? scroll = e.KeyCode == Keys.Left ? ScrollKind.Left : e.KeyCode == Keys.Right ? ScrollKind.Right
                : e.KeyCode == Keys.Up ? ScrollKind.Up : e.KeyCode == Keys.Down ? ScrollKind.Down : (ScrollKind?)null;
            if (scroll.HasValue && geo.SelectGetCount() == 0)
            {
                DrawerScroll?.Invoke(scroll.Value);
                return;
            }
            int before = geo.SelectGetCount();
            if (tools[(int)activeTool].OnKeyDown(this, e))
            {
                ReDraw();
                if (e.KeyCode == Keys.Delete && before > 0)
                    RefreshProperty();
            }
        }

        private void Drawer_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && isKeyHolding)
            {
                isKeyHolding = false;
                SetViewOperationKind(viewKindBeforeSpace);
                return;
            }
            if (geo != null && !IsTextInputing)
                tools[(int)activeTool].OnKeyUp(this, e);
        }

        /// <summary>While the SEC dialog picks, a clicked well becomes a well node and a clicked curve the boundary.</summary>
        private void PickForSecArea()
        {
            var picked = GetSelectedElements();
            if (picked == null)
                return;
            foreach (var item in picked)
            {
                if (item?.Element is DrawerPoint p)
                    PointPickedAction?.Invoke(p.Name, $"{p.X:F2},{p.Y:F2}", 0);
                else if (item?.Element is DrawerPline line)
                    PointPickedAction?.Invoke(line.Name, line.Coordinate, 1);
            }
        }
        #endregion

        #region 右键菜单
        private void ShowContextMenu(Point location)
        {
            if (!NeedShowMenu)
                return;
            ContextMenuStrip menu;
            switch (activeTool)
            {
                case DrawToolType.CurveDraw:
                case DrawToolType.EditCurveNode:
                    menu = ctmCurve; break;
                case DrawToolType.Filling:
                case DrawToolType.SolidLink:
                case DrawToolType.SolidAuto:
                    menu = ctmFilling; break;
                case DrawToolType.CopyRangeAsImageEx:
                case DrawToolType.CalibrationTwo:
                case DrawToolType.CalibrationFour:
                    menu = ctmOkCancel; break;
                case DrawToolType.WellPole:
                    menu = ctmWellPole; break;
                default:
                    menu = geo.SelectGetCount() > 0 ? ctmCommon : ctmDefault; break;
            }
            menu.Show(this, location);
        }

        private void ctmCommon_Opening(object sender, CancelEventArgs e)
        {
            if (geo == null || !NeedShowMenu)
            {
                e.Cancel = true;
                return;
            }
            int count = geo.SelectGetCount();
            var kind = count == 1 ? (DrawElementType)geo.Select_GetKindOfSelectedElement() : DrawElementType.None;
            editMenuItem.Enabled = kind == DrawElementType.CURVE || kind == DrawElementType.TEXT;
            showCoordinateMenuItem.Enabled = count == 1;
            tsmiMakeGroup.Enabled = count > 1;
            tsmiUnGroup.Enabled = geo.Select_IsGrouped();
            pasteMenuItem.Enabled = pasteToCurrentLayerMenuItem.Enabled = geo.CanPaste();
            foreach (ToolStripItem item in ctmCommon.Items)
            {
                if (item.Tag is MenuItemOption option)
                    item.Visible = !option.NeedElement || (count > 0 && (option.ElementType == DrawElementType.None || option.ElementType == kind));
            }
        }

        private void ctmDefault_Opening(object sender, CancelEventArgs e)
        {
            if (geo == null || !NeedShowMenu)
            {
                e.Cancel = true;
                return;
            }
            bool selected = geo.SelectGetCount() > 0;
            tmiDefaultCut.Enabled = tmiDefaultCopy.Enabled = selected;
            tmiDefaultPaste.Enabled = pasteToCurrentLayer2MenuItem.Enabled = geo.CanPaste();
        }

        private void cutMenuItem_Click(object sender, EventArgs e) => Cutx();
        private void copyMenuItem_Click(object sender, EventArgs e) => Copy();
        private void pasteMenuItem_Click(object sender, EventArgs e) => Paste(0);
        private void pasteToCurrentLayerMenuItem_Click(object sender, EventArgs e) => Paste(1);
        private void pasteToCurrentLayer2MenuItem_Click(object sender, EventArgs e) => Paste(1);
        private void editMenuItem_Click(object sender, EventArgs e) => EditSelectedElement();

        private void showCoordinateMenuItem_Click(object sender, EventArgs e)
        {
            tools[(int)DrawToolType.Select].SigmaDrawer = this;
            tools[(int)DrawToolType.Select].Execute("showcoordinate");
        }

        // 曲线菜单：下一条、追踪、闭合、取消、结束、节点编辑
        private void tsmiCurveNext_Click(object sender, EventArgs e) => ActiveDrawTool.Execute("next");
        private void MergeToolStripMenuItem_Click_1(object sender, EventArgs e) => ActiveDrawTool.Execute("trace");
        private void AutoClosedToolStripMenuItem_Click_1(object sender, EventArgs e) => ActiveDrawTool.Execute("close");
        private void CancelToolStripMenuItem_Click_1(object sender, EventArgs e) => ActiveDrawTool.Execute("cancel");
        // 填充菜单的取消
        private void cancelMenuItem_Click(object sender, EventArgs e) => ActiveDrawTool.Execute("cancel");

        private void EndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActiveDrawTool.Execute("end");
            DrawerEnd?.Invoke();
        }

        private void btnCurveAddNode_Click(object sender, EventArgs e)
        {
            ActiveDrawTool.Execute("AddNode");
            CurveAddNode?.Invoke();
        }

        private void btnCurveDeleteNode_Click(object sender, EventArgs e)
        {
            ActiveDrawTool.Execute("DeleteNode");
            CurveDeleteNode?.Invoke();
        }

        private void btnCurveDeleteMultNode_CheckedChanged(object sender, EventArgs e)
        {
            ActiveDrawTool.Execute(btnCurveDeleteMultNode.Checked ? "DeleteMultNode" : "MoveNode");
        }
        #endregion
    }
}
