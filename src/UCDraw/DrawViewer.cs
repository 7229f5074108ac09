/*
 * Hosts a drawing canvas (Drawer) between a horizontal and a vertical ruler and two scroll bars,
 * and exposes the canvas and the loaded EltaVikXY document through forwarding methods. The
 * constructor wires the drawer's zoom, pan, paint and mouse events to both rulers, and its scroll
 * requests to this control's handlers; those handlers turn pixel deltas on the bars into world
 * distances via GetRealWidth or GetRealHeight and pass them to eltaVik.Scroll. OpenFile, OpenXy,
 * NewFile and ReloadFile replace eltaVik and rebind the rulers, so most other document methods
 * need one of them to have succeeded first. PreviewPrint swaps the canvas for a print preview
 * inside pnlMain until OnClosePreviewWindow restores it. The triangulation methods read the
 * selected element's points, border and fault lines, build Delaunay or Voronoi geometry with
 * NetTopologySuite or Detria, and write it back to the document as layer text.
 */
using System.Text;
using EltaVik.UCDraw;
using EltaVikDrawLib;
using NetTopologySuite.Geometries;
using NetTopologySuite.Geometries.Implementation;
using NetTopologySuite.Geometries.Utilities;
using NetTopologySuite.Noding;
using NetTopologySuite.Operation.Buffer;
using NetTopologySuite.Operation.Distance;
using NetTopologySuite.Operation.OverlayNG;
using NetTopologySuite.Precision;
using NetTopologySuite.Simplify;
using NetTopologySuite.Triangulate;
using SigmaDrawerElement;
using SigmaDrawerUtil;

namespace UCDraw
{
	public class DrawViewer : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Registry of viewers whose window handle exists: OnHandleCreated adds, OnHandleDestroyed
		/// removes, and Current scans it in that order. It is static, so every DrawViewer in the
		/// process shares it.
		/// </summary>
		private static List<DrawViewer> All = new List<DrawViewer>();

		public event StatusColumnInfo MouseMoveEvent;
		/// <summary>
		/// These are plain delegate fields rather than events. OnChangeLayer, HandleEmptyNameCurve
		/// and GetLengthAngle relay the drawer's callbacks through them, and each call is skipped
		/// while the field is null.
		/// </summary>
		public DrawerViewChangeLayerEvent ChangeLayerEvent;
		public EmptyNameCurveLoadHandler ENCurveLoadHandler;
		public MainViewInfoHandler GetLengthAngleEvent;
		/// <summary>
		/// The document shown in the drawer. It stays null until OpenFile, OpenXy, NewFile or
		/// ReloadFile succeed, and Dispose sets it back to null. Many methods below dereference it
		/// without checking, so they need a loaded document.
		/// </summary>
		EltaVikXY eltaVik = null;
		/// <summary>
		/// Print preview state, created once by InitPrint on the first PreviewPrint. viewFactor
		/// holds the view factors read when the preview opens, and OnClosePreviewWindow hands them
		/// back to the drawer.
		/// </summary>
		PrinterDrawer printerDrawer;
		System.Windows.Forms.PrintPreviewControl printPreview;
		ViewFactor viewFactor;
		/// <summary>
		/// Chosen in the constructor and also pushed to the drawer. WellPole routes scroll bar
		/// setup, bar scrolling and wheel scrolling to the well-pole variants near the end of the
		/// class.
		/// </summary>
		EltaVikXY.eViewType mViewType = EltaVikXY.eViewType.Default;
		/// <summary>
		/// This and the next handler properties forward to the drawer's fields. The getters return
		/// null, and these setters do nothing, while Drawer is null.
		/// </summary>
		public CommandExecutionHandler ViewerCommandStart
		{
			get { return this.Drawer?.DrawerCommandStart; }
			set { if (this.Drawer != null) this.Drawer.DrawerCommandStart = value; }
		}
		public CommandExecutionHandler ViewerCommandFinish
		{
			get { return this.Drawer?.DrawerCommandFinish; }
			set { if (this.Drawer != null) this.Drawer.DrawerCommandFinish = value; }
		}

		public WaitProgressEventHandler WaitProgressEvent
		{
			get { return this.Drawer?.WaitProgressEvent; }
			set { if (this.Drawer != null) this.Drawer.WaitProgressEvent = value; }
		}

		public DrawerElementMovedEventHandler ElementMovedEvent
		{
			get { return this.Drawer?.ElementMovedEvent; }
			set { if (this.Drawer != null) this.Drawer.ElementMovedEvent = value; }
		}

		public DrawerChangedViewWindowEventHandler DrawerChangedViewWindowEvent
		{
			get { return this.Drawer?.DrawerChangedViewWindowEvent; }
			set { this.Drawer.DrawerChangedViewWindowEvent = value; }
		}


		public DrawerMouseMoveEventHandler DrawerOnMouseMoveEvent
		{
			get { return this.Drawer?.DrawerOnMouseMoveEvent; }
			set { this.Drawer.DrawerOnMouseMoveEvent = value; }
		}

		public void SetNavigationEvent(List<EltaVikDrawLib.DrawElementType> elementTypes, ShowNavigationEventHandler eventHandler)
		{
			Drawer?.SetNavigationEvent(elementTypes, eventHandler);
		}

		/// <summary>
		/// Returns the first visible viewer in the order their handles were created, or null when
		/// none is visible. A viewer whose handle was never created, or has been destroyed, is
		/// never returned.
		/// </summary>
		public static DrawViewer Current
		{
			get
			{
				foreach (var v in DrawViewer.All)
				{
					if (v.Visible)
					{
						return v;
					}
				}
				return null;
			}
		}

		public IntPtr DrawerXY
		{
			get { return (IntPtr)drawer1?.DrawerXY; }
		}
		public EventHandler<EventArgs> DrawerGotFocus { get => drawer1?.DrawerGotFocus; set => drawer1.DrawerGotFocus = value; }

		public EventHandler<ElementArgs> SelectedElementChanged 
		{ 
			get => drawer1?.SelectedElementChanged; 
			set { if (drawer1 != null) drawer1.SelectedElementChanged = value; }
		}
		public EventHandler<MultiElementArgs> SelectedMultiElements
		{
			get => drawer1?.SelectedMultiElements;
			set { if (drawer1 != null) drawer1.SelectedMultiElements = value; }
		}
		public int ID { get; }
		/// <summary>
		/// Position of the drawer's selected element, or 0 without a drawer. SelectGetLayerName
		/// treats any value of 0 or less as no selection, and the Select* style methods pass it to
		/// the document as is.
		/// </summary>
		public long SelectedElementPosition { get => drawer1?.SelectedElementPosition ?? 0; }

		public EltaVikXY Geo
		{
			get { return eltaVik; }
			set { eltaVik = value; }
		}

		public Drawer Drawer
		{
			get { return drawer1; }
			set { drawer1 = value; }
		}

		public HRuler HRuler
		{
			get { return hRuler1; }
			set { hRuler1 = value; }
		}

		public VRuler VRuler
		{
			get { return vRuler1; }
			set { vRuler1 = value; }
		}

		private bool bShowGrid = false;
		private double smallScollFactor = 0.02;
		/// <summary>
		/// Scales only the horizontal LargeChange in SetScrollBar. A page of 500 pixels gives
		/// (int)(500 * 0.9 + 0.5) = 450, while the vertical bar uses the page size unchanged.
		/// </summary>
		private double largeScrollFactor = 0.9;
		private int scrollPositionYLast = 0;
		/// <summary>
		/// These requests are set when an arrow is clicked at the end of a bar, after ScrollHori or
		/// ScrollVert have widened that bar's range. SetStateOfControls moves the thumb accordingly
		/// and clears each flag.
		/// </summary>
		private bool needHScrollToEnd = false;
		private bool needHScrollToBegin = false;
		private bool needVScrollToTop = false;
		private bool needVScrollToBottom = false;
		//携带打印数据
		private PrinterStatus printerStatus = null;
		/// <summary>
		/// Copied into each document opened by OpenFile, OpenXy or ReloadFile through
		/// EnableMeshPackage. Setting it later does not touch the document already loaded.
		/// </summary>
		private bool enableMeshPack = true;
		public DrawViewer(EltaVikXY.eViewType vType = EltaVikXY.eViewType.Default)
		{
			this.mViewType = vType;
			// The ID is a random int taken from the first 4 of 10 random bytes. It can therefore
			// be negative, and two viewers are not guaranteed distinct IDs.
			System.Security.Cryptography.RNGCryptoServiceProvider rg = new System.Security.Cryptography.RNGCryptoServiceProvider();
			byte[] rd = new byte[10];
			rg.GetBytes(rd);
			this.ID = BitConverter.ToInt32(rd, 0);
			// InitializeComponent creates drawer1, the rulers and the scroll bars, so every line
			// after it depends on it running first.
			InitializeComponent();
			this.Drawer.mViewType = vType;
			BorderStyle = System.Windows.Forms.BorderStyle.None;
			pnlMain.Refresh();
			// Both rulers read the drawer's visible range through this getter, which lets them
			// label the same world coordinates that the drawer shows.
			hRuler1.InitTransform(drawer1.GetRangeGetter());
			vRuler1.InitTransform(drawer1.GetRangeGetter());

			// Each ruler follows the pointer and redraws on zoom in, zoom out, view all, pan and
			// paint. PreviewPrint and OnClosePreviewWindow remove and re-add only the MouseMove
			// handlers. That works because delegates to the same method and target compare equal.
			drawer1.MouseMove += new MouseEventHandler(hRuler1.ProcessMouseMove);
			drawer1.DrawerZoomIn += new DrawerZoomHandler(hRuler1.Zoom);
			drawer1.DrawerZoomOut += new DrawerZoomHandler(hRuler1.Zoom);
			drawer1.DrawerViewAll += new DrawerZoomHandler(hRuler1.Zoom);

			drawer1.DrawerViewPan += new DrawerViewPanHander(hRuler1.ReDraw);
			drawer1.DrawerOnPaint += new DrawerOnPaintHandler(hRuler1.ReDraw);


			drawer1.MouseMove += new MouseEventHandler(vRuler1.ProcessMouseMove);
			drawer1.DrawerZoomIn += new DrawerZoomHandler(vRuler1.Zoom);
			drawer1.DrawerZoomOut += new DrawerZoomHandler(vRuler1.Zoom);
			drawer1.DrawerViewAll += new DrawerZoomHandler(vRuler1.Zoom);
			drawer1.DrawerViewPan += new DrawerViewPanHander(vRuler1.ReDraw);
			drawer1.DrawerOnPaint += new DrawerOnPaintHandler(vRuler1.ReDraw);
			drawer1.DrawerPrintPreview += new DrawerPrintPreviewHandler(this.PreviewPrint);
			// A view change caused by synchronizing with another drawer only needs the rulers
			// repainted; the scroll bars are left as they are.
			drawer1.DrawerChangedViewBySynchronizeEvent += (object drawer, EventArgs e) =>
			{
				vRuler1.Invalidate();
				hRuler1.Invalidate();
			};
			// The drawer asks this control to recompute bar ranges, to scroll by key or page, and
			// to scroll by mouse wheel. Each handler picks the well-pole variant when mViewType is
			// WellPole.
			drawer1.SetScrollBar += new EventHandler<EventArgs>(SetScrollBar);
			drawer1.DrawerScroll += new DrawerScrollHandler(ScrollScreenAndBar);
			drawer1.DrawerWheel += new DrawerWheelHandler(ScrollByWheel);

			drawer1.ENCurveLoadHandler += new DrawerEmptyNameCurveHandler(HandleEmptyNameCurve);
			drawer1.ChangeLayerEvent += new DrawerChangeLayerEvent(OnChangeLayer);
			//---关联计算距离和角度业务回调 p84
			drawer1.GetLengthAngleEvent += new DrawerViewHandler(GetLengthAngle);

		}
		public void SetDrawerMouseLocation(double dx, double dy)
		{
			drawer1?.SetMouseLocation(dx, dy);
		}
		public bool Export2Image(string fileFullPath)
		{
			return this.Drawer.Export2Image(fileFullPath);
		}
		public void ShareFile()
		{
			this.Drawer.ShareFile();
		}
		public void GetLengthAngle(string info)
		{
			GetLengthAngleEvent?.Invoke(info);
		}
		public void CurveExcuteDensity()
		{
			this.Drawer?.CurveExcuteDensity();
		}

		/// <summary>
		/// Returns 0 without a drawer; otherwise the drawer's own count is returned.
		/// </summary>
		public int CurveConnect(bool deleteOrignalCurves = false)
		{
			if (this.Drawer == null) return 0;
			return this.Drawer.CurveConnect(deleteOrignalCurves);
		}

		public void CurveRedundancy()
		{
			this.Drawer?.CurveRedundancy();
		}

		public void AddDrawCurve(string layerName, string name, System.Collections.Generic.List<PointD> pts)
		{
			if (this.Drawer == null) return;

			this.Drawer.AddCurve(layerName, name, pts);

		}

		public long AddSeismicSection(string sectionData, float[] values)
		{
			return this.Drawer.AddSeismicSection(sectionData, values);
		}
		public void DeleteSectionAll()
		{
			this.Drawer.DeleteSeismicSection();
		}
		public bool DeleteSeismicSection(long pos)
		{
			return this.Drawer.DeleteSeismicSection(pos);
		}

		public int DeleteElement(string layerName, string eleName)
		{
			return this.Drawer.DeleteElement(layerName, eleName);
		}

		public int DeletePoint(string layerName, string eleName)
		{
			return this.Drawer.DeletePoint(layerName, eleName);
		}

		/// <summary>
		/// Deletes by name one at a time. The count returned by each DeletePoint is discarded, so
		/// callers get no total.
		/// </summary>
		public void DeletePoints(string layerName, List<string> eleNames)
		{
			foreach (var name in eleNames)
			{
				this.Drawer.DeletePoint(layerName, name);
			}
		}

		public void DeletePoints(string layerName, List<DrawerPoint> pts)
		{
			this.Drawer.DeletePoints(layerName, pts);
		}

		/// <summary>
		/// The body runs once: printerStatus stays non-null afterwards, so later calls reuse the
		/// same preview control, which stays in pnlMain, hidden between previews. A zoomFactor of 1
		/// is only the starting value until PreviewPrint reads the real factors.
		/// </summary>
		private void InitPrint()
		{
			if (null != printerStatus) return;
			viewFactor = new ViewFactor();
			viewFactor.zoomFactor = 1;
			printerStatus = new PrinterStatus();
			printPreview = new PrintPreviewControl { Dock = DockStyle.Fill }; // fills the place of the hidden drawer
			printerDrawer = new PrinterDrawer(printerStatus, printPreview);
			pnlMain.Controls.Add(printPreview);
			// Escape on the preview goes back to the map.
			printPreview.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) OnClosePreviewWindow(s, e); };
		}
		public void CutX()
		{
			drawer1?.Cutx();
		}

		public void Copy()
		{
			drawer1?.Copy();
		}

		public void Paste()
		{
			drawer1?.Paste(0);
		}

		/// <summary>
		/// Copies the current window as an image and then shows the clipboard sketch. Without a
		/// drawer, both calls are skipped.
		/// </summary>
		public void ImageCutWindow()
		{
			drawer1?.ImageCutWindow();
			drawer1?.ShowClipboardSketch();
		}

		/// <summary>
		/// The image size is read before the dialog so the dialog can offer scales for it. When the
		/// dialog is cancelled, nothing is copied and no sketch is shown.
		/// </summary>
		public void ImageCutAll()
		{
			Size size = drawer1.GetCutAllImageSize();
			using (var fImageCutAll = new FromImageCutAll(size))
			{
				if (fImageCutAll.ShowDialog() == DialogResult.OK)
				{
					int scale = fImageCutAll.SelectedScale;
					drawer1?.ImageCutAll(scale);
					drawer1?.ShowClipboardSketch();
				}
			}
		}

		/// <summary>
		/// The toggle starts from the drawing's own grid state, which the grid dialog, Ctrl+G and
		/// DisplayBackgroundGrid also set.
		/// </summary>
		public void SwitchGrid()
		{
			// The new state comes from the document, so bShowGrid only remembers the last value
			// this method set. eltaVik must be loaded, or this line throws.
			bShowGrid = !this.eltaVik.SigmaView_IsShowBKGrid();
			this.eltaVik.SigmaView_ShowBKGrid(bShowGrid ? 1 : 0);
			this.drawer1.ReDraw();
		}

		public void DisplayBackgroundGrid(bool show)
		{
			this.eltaVik.SigmaView_ShowBKGrid(show ? 1 : 0);
			this.drawer1.ReDraw();
		}

		public void EnableHeighLight(bool enable)
		{
			drawer1?.EnableHeighLight(enable);
		}

		public void Redraw()
		{
			drawer1?.ReDraw();
		}

		public int Undo()
		{
			return (int)drawer1?.Undo();
		}

		public int Redo()
		{
			return (int)drawer1?.Redo();
		}

		public EltaVikXY GetEltaVik()
		{
			
				return eltaVik;
			
		}
		public EltaVikXY EltaVik
		{
			get { return eltaVik; }
		}

		public void SelectAll()
		{
			drawer1?.SelectAll();
		}

		public void SelectAllPoint()
		{
			drawer1?.SelectAllPoint();
		}

		public void SelectAllCurve()
		{
			drawer1?.SelectAllCurve();
		}
		public void ToolRestore()
		{
			drawer1?.RestoreTool(DrawToolType.Default);
		}

		public void RestoreToolDefault()
		{
			drawer1?.RestoreToolDefault();
		}

		public DrawToolType ActiveTool
		{
			set
			{
				drawer1.ActiveTool = value;
			}
			get
			{
				return drawer1.ActiveTool;
			}
		}

		public bool EnableMeshPack
		{
			get
			{
				return this.enableMeshPack;
			}
			set
			{
				this.enableMeshPack = value;
			}
		}

		public ViewOperationKind GetViewOperationKind()
		{
			return drawer1.ViewOpKind;
		}
		public void SetViewOperationKind(ViewOperationKind kind)
		{
			drawer1.SetViewOperationKind(kind);
		}

		private void SetStateOfControls()
		{
			// The end value Maximum - LargeChange + 1 is the highest position a user can drag a
			// WinForms bar to. With Maximum 1000 and LargeChange 450, the thumb lands at 551.
			if (needHScrollToEnd)
			{
				//这里有点特殊~
				scrollH.Value = scrollH.Maximum - scrollH.LargeChange + 1;
				needHScrollToEnd = false;
			}
			if (needHScrollToBegin)
			{
				scrollH.Value = scrollH.Minimum;
				needHScrollToBegin = false;
			}
			if (needVScrollToBottom)
			{
				//这里有点特殊~
				int nValue = scrollV.Maximum - scrollV.LargeChange + 1;
				// With a LargeChange of 0 the formula gives Maximum + 1. That is clamped, because
				// setting Value above Maximum throws.
				if (nValue > scrollV.Maximum)
					nValue = scrollV.Maximum;
				scrollV.Value = nValue;
				needVScrollToBottom = false;
			}
			if (needVScrollToTop)
			{
				scrollV.Value = scrollV.Minimum;
				needVScrollToTop = false;
			}
		}
		/// <summary>
		/// Registering here rather than in the constructor means Current only sees viewers that
		/// have a live window.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			DrawViewer.All.Add(this);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			// The viewer is removed before the base call, so Current cannot return a viewer whose
			// handle is being destroyed.
			DrawViewer.All.Remove(this);
			base.OnHandleDestroyed(e);
		}

		private void Application_Idle(object sender, EventArgs e)
		{
			SetStateOfControls();
		}

		//交换文件格式。和底层交互
		public bool ReloadFile()
		{
			// A null result from the drawer returns false and leaves the previous document and
			// ruler bindings in place. Any exception is written to the console and also returns
			// false. Mesh packing is reapplied and the drawer redrawn only on success.
			try
			{
				var reloaded = this.drawer1.ReloadFile();
				if (reloaded == null)
				{
					return false;
				}
				eltaVik = reloaded;
				hRuler1.InitGeo(eltaVik);
				vRuler1.InitGeo(eltaVik);
			}
			catch (Exception e)
			{
				System.Console.WriteLine(e.Message);
				return false;
			}
			finally
			{
				//打开完成
			}
			if (eltaVik == null)
			{
				return false;
			}
			else
			{
				// Mesh packing is reapplied after every reload, open or attach, because each of
				// these replaces eltaVik with a new object.
				Geo.EnableMeshPackage(EnableMeshPack, false);
				this.Redraw();
				return true;
			}
		}
		/// <summary>
		/// Returns false when the drawer yields no EltaVikXY. In that case the viewer keeps its
		/// previous document and the rulers their binding.
		/// </summary>
		public bool OpenFile(string filePath, EltaVikXY.eViewType vType = EltaVikXY.eViewType.Default)
		{
			// Mesh packing is applied before the rulers are bound. Unlike ReloadFile, this method
			// does not call Redraw itself.
			try
			{
				var opened = this.drawer1.OpenFile(filePath, vType);
				if (opened == null)
				{
					return false;
				}
				eltaVik = opened;
				eltaVik.EnableMeshPackage(this.enableMeshPack, false);
				hRuler1.InitGeo(eltaVik);
				vRuler1.InitGeo(eltaVik);
			}
			catch (Exception e)
			{
				System.Console.WriteLine(e.Message);
				return false;
			}
			finally
			{
				//打开完成
			}
			if (eltaVik == null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public void ClearGeo()
		{
			this.drawer1.ClearGeo();
		}

		public bool OpenXy(IntPtr pxy)
		{
			try
			{
				// If the drawer returns null here, eltaVik is already null when EnableMeshPackage
				// is called. The resulting exception is caught and false is returned, with no
				// document referenced.
				eltaVik = this.drawer1.OpenXy(pxy);
				eltaVik.EnableMeshPackage(this.enableMeshPack, false);
				hRuler1.InitGeo(eltaVik);
				vRuler1.InitGeo(eltaVik);
			}
			catch (Exception e)
			{
				System.Console.WriteLine(e.Message);
				return false;
			}
			finally
			{
				//打开完成
			}
			if (eltaVik == null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// Ignored while no document is loaded. Each component must be 0 to 255, as Color.FromArgb
		/// throws ArgumentException otherwise.
		/// </summary>
		public void SetBackColor(int r, int g, int b)
		{
			if (eltaVik == null) return;
			this.drawer1.ViewBackColor = Color.FromArgb(r, g, b);
		}

		public void SetSymbolView(bool isSymbolView)
		{
			if (eltaVik == null) return;
			this.eltaVik.SetSymbolView(isSymbolView);
		}
		/// <summary>
		/// Returns false without a document; otherwise returns the document's own save result.
		/// </summary>
		public bool SaveFile(string fileName)
		{
			if (eltaVik == null)
			{
				return false;
			}
			else
			{
				return eltaVik.SaveDocument(fileName);
			}
		}

		/// <summary>
		/// Writes a PDF with the given margins and page options; the option integers are passed to
		/// the document unchanged.
		/// </summary>
		public bool SaveFile(string fileName, Double leftMargin, Double rightMargin, Double topMargin, Double bottomMargin, int paperSizeType, int pdfAHType, int pdfPapertDirectionType)
		{
			if (eltaVik == null)
			{
				return false;
			}
			else
			{
				return eltaVik.SavePdfDocument(fileName, leftMargin, rightMargin, topMargin, bottomMargin, paperSizeType, pdfAHType, pdfPapertDirectionType);
			}
		}

		/// <summary>
		/// Passed to every NewFile call, so callers set its fields before creating a document.
		/// </summary>
		public EltaVikWellPoleXY.NewWellInfo mNewWellInfo = new EltaVikWellPoleXY.NewWellInfo();
		public bool NewFile(string fileName, EltaVikXY.eViewType vType = EltaVikXY.eViewType.Default)
		{
			// When drawer1 is null, the message box is shown and the next call throws, which the
			// catch turns into false. NewFile does not apply EnableMeshPack; a later ReloadFile
			// does.
			try
			{
				if (this.drawer1 == null)
				{
					System.Windows.Forms.MessageBox.Show("drawer1 == null");
				}
				var created = this.drawer1.NewFile(fileName, mNewWellInfo, vType);
				if (created == null)
				{
					return false;
				}
				eltaVik = created;
				hRuler1.InitGeo(eltaVik);
				vRuler1.InitGeo(eltaVik);
			}
			catch (Exception e)
			{
				System.Console.WriteLine(e.Message);
				return false;
			}
			finally
			{
				//打开完成
			}
			if (eltaVik == null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// Renders through the drawer's document; with no drawer or no document nothing happens.
		/// The bounds default to 0.
		/// </summary>
		public void Draw2Image(string outputFile, double left = 0, double top = 0, double right = 0, double bottom = 0)
		{
			this.drawer1?.Geo?.Draw2Image(outputFile, left, top, right, bottom);
		}
		public bool SetPointZColor()
		{
			return this.drawer1.SetPointZColor();
		}
		public string GetLayers(bool withStatus = false)
		{
			return eltaVik != null ? eltaVik.GetLayers(withStatus) : string.Empty;
		}

		/// <summary>
		/// InitPrint must run first, because the following lines use printerStatus, printerDrawer
		/// and printPreview. The canvas, rulers and scroll panels are hidden so the preview fills
		/// pnlMain, and the rulers stop receiving mouse moves. The current view factors are saved
		/// in viewFactor for OnClosePreviewWindow. drawer1.Geo must be loaded.
		/// </summary>
		public void PreviewPrint()
		{
			InitPrint();
			vRuler1.Hide();
			hRuler1.Hide();
			pnlScrollV.Hide();
			pnlScrollH.Hide();
			drawer1.Hide();
			printerStatus.Init(drawer1.Geo);
			printerDrawer.Init(drawer1.Geo);
			drawer1.MouseMove -= new MouseEventHandler(hRuler1.ProcessMouseMove);
			drawer1.MouseMove -= new MouseEventHandler(vRuler1.ProcessMouseMove);
			// Switching to Anchor takes the drawer out of Fill docking; OnClosePreviewWindow sets
			// Dock back.
			drawer1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
			drawer1.Geo.GetViewFactors(ref viewFactor);
			printPreview.Visible = true;
			LayoutPreviewPrintCtrl();
			// The page is made now: Mono shows a printing status window meanwhile, which takes the focus.
			printPreview.Update();
			printPreview.Focus();

		}
		/// <summary>
		/// Mirrors PreviewPrint step by step: it shows the rulers and bars, re-adds the ruler mouse
		/// handlers, and restores docking and the saved view. It then returns focus to the canvas.
		/// It relies on PreviewPrint having run, since printPreview and viewFactor are created
		/// there.
		/// </summary>
		public void OnClosePreviewWindow(Object sender, EventArgs e)
		{
			vRuler1.Show();
			hRuler1.Show();
			pnlScrollV.Show();
			pnlScrollH.Show();
			printPreview.Visible = false;
			drawer1.MouseMove += new MouseEventHandler(hRuler1.ProcessMouseMove);
			drawer1.MouseMove += new MouseEventHandler(vRuler1.ProcessMouseMove);
			// PreviewPrint's Anchor took the drawer out of the docking: back between the rulers
			drawer1.Dock = DockStyle.Fill;
			drawer1.RecoverView(viewFactor);
			drawer1.Show();
			drawer1.Focus();
		}
		protected void LayoutPreviewPrintCtrl()
		{
			printerDrawer.Redraw();
		}

		/// <summary>
		/// Only redraws the preview page while it is visible. DrawViewer_SizeChanged handles normal
		/// resizing of the canvas.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (printPreview == null || !printPreview.Visible)
			{
				return;
			}
			LayoutPreviewPrintCtrl();
		}

		public int SelectByNames(string nameData)
		{
			return this.Drawer.SelectByNames(nameData);
		}

		public int FindElementByName(string content, bool matchAll = false, bool matchCase = false, int elementType = 0, bool editableOnly = true)
		{
			return this.Drawer.FindElementByName(content, matchAll, matchCase, elementType, editableOnly);
		}

		public string GetCurrentLayer()
		{
			return eltaVik != null ? eltaVik.GetCurrentLayer() : string.Empty;
		}

		public void SetCurrentLayer(string layerName)
		{
			eltaVik?.SetCurrentLayer(layerName);
		}

		/// <summary>
		/// This and the other layer style methods below follow one pattern: the document applies
		/// the change, and redraw is enabled only when it reports success, so the change appears. A
		/// false result leaves the redraw flag as it was.
		/// </summary>
		public bool RemoveCurveStyle(string layerName, int index)
		{
			if (this.eltaVik.RemoveCurveStyle(layerName, index))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}

		public bool SetLayerHowtoViewPoint(string layerName, string data, bool replace)
		{
			if (this.eltaVik.SetLayerHowtoViewPoint(layerName, data, replace))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}

		public bool SetLayerStyle(global::EltaVik.SigmaDrawerStyle.CurveView curveStyle, string layerName, int propertyIndex)
		{
			// Every substring true and false in the XML is rewritten to 1 and 0 as plain text
			// before it is sent. propertyIndex is 1-based: an index of 1 edits style slot 0.
			string data = curveStyle.SerialXml();
			data = data.Replace("true", "1");
			data = data.Replace("false", "0");
			return SetLayerHowtoViewCurve(layerName, data, (propertyIndex - 1));
		}


		public bool SetLayerHowtoViewCurve(string layerName, string data, int index)
		{
			if (this.eltaVik.SetLayerHowtoViewCurve(layerName, data, index))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}


		public bool SetLayerMoveUpCurveStyle(string layerName, int index)
		{
			if (this.eltaVik.SetLayerMoveUpCurveStyle(layerName, index))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}

		public bool SetLayerMoveDownCurveStyle(string layerName, int index)
		{
			if (this.eltaVik.SetLayerMoveDownCurveStyle(layerName, index))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}

		public bool CreateLayerCurveStyle(string layerName, CurveStyleType type, string data)
		{
			if (this.eltaVik.CreateLayerCurveStyle(layerName, type, data))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}

		public bool AddLayerCurveStyle(string layerName, CurveStyleType type, string data)
		{
			if (this.eltaVik.AddLayerCurveStyle(layerName, type, data))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}

		public bool CreateLayerPointStyle(string layerName, string data)
		{
			if (this.eltaVik.CreateLayerPointStyle(layerName, data))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}

		public void AddDrawPoints(string layerName, List<DrawerPoint> pts)
		{
			this.Drawer.AddPoints(layerName, pts);
		}

		public void AddDrawPoint(string layerName, DrawerPoint drawPoint)
		{
			this.Drawer?.AddPoint(layerName, drawPoint);
		}

		/**
       * <summary>删除当前图层下所有点样式,恢复缺省点样式</summary>
       * <param name="layerName">图层名]</param>
       * <returns>成功 true, 失败 false</returns>
       */
		public bool RemovePointStyle(string layerName)
		{
			if (this.eltaVik.RemovePointStyle(layerName))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}


		/// <summary>
		/// Unlike the style methods, redraw is enabled whatever the document did.
		/// </summary>
		public void SetLayerState(string layerName, LayerStatus status)
		{
			this.eltaVik.SetLayerState(layerName, status);
			this.eltaVik.EnableRedraw(true);

		}

		/**
		* <summary>获取图层导数据</summary>
		* <param name="name">图层名</param>
		* <param name="faultLayerStr">断层图层名，以分号分隔</param>
		* <param name="boundaryLayerStr">应力边界图层名，以分号分隔</param>
		* <param name="wellLayerStr">井对齐图层名，以分号分隔</param>
		* <returns>成功 导出的数据</returns>
		*/
		public IntPtr GetLayerData(string name, string faultLayerStr, string boundaryLayerStr, string wellLayerStr)
		{
			// Each list is split on semicolons and compared exactly with name, case included, and
			// the three flags are independent. For name F1 with faultLayerStr F1;F2 and the other
			// lists empty, only bFaultLayer becomes true. An empty list, or an empty entry from a
			// trailing semicolon, matches only an empty name.
			IntPtr xyData = IntPtr.Zero;
			string[] bs = boundaryLayerStr.Split(';');
			string[] fs = faultLayerStr.Split(';');
			string[] ws = wellLayerStr.Split(';');
			bool bFaultLayer = false;
			bool bBoundaryLayer = false;
			bool bWellLayer = false;
			foreach (string s in bs)
			{
				if (s == name)
				{
					bBoundaryLayer = true;
					break;
				}
			}
			foreach (string s in fs)
			{
				if (s == name)
				{
					bFaultLayer = true;
					break;
				}
			}
			foreach (string s in ws)
			{
				if (s == name)
				{
					bWellLayer = true;
					break;
				}
			}
			xyData = eltaVik.GetLayerData(name, bBoundaryLayer, bFaultLayer, bWellLayer);
			return xyData;
		}

		public void ProcessMeshFaultArea(IntPtr pRoot, IntPtr pMainMesh)
		{
			this.eltaVik.ProcessMeshFaultArea(pRoot, pMainMesh);
		}

		public void ProcessMeshBoundary(IntPtr pRoot, IntPtr pMainMesh)
		{
			this.eltaVik.ProcessMeshBoundary(pRoot, pMainMesh);
		}

		public void SetVtkDataNodeChecked(IntPtr pNodeData, bool isChecked)
		{
			this.eltaVik.SetVtkDataNodeChecked(pNodeData, isChecked);
		}

		public void SetVtkDataNodeHide(IntPtr pNodeData, bool isHide)
		{
			this.eltaVik.SetVtkDataNodeHide(pNodeData, isHide);
		}

		public void AddVtkDataNodeChild(IntPtr pParent, IntPtr pChild)
		{
			this.eltaVik.AddVtkDataNodeChild(pParent, pChild);
		}

		public int AddDataAsSymble(string data, string symbolName, bool overwrite = false)
		{
			return this.Drawer.Geo.AddDataAsSymble(data, symbolName, overwrite);
		}

		/// <summary>
		/// Returns 0 when the dialog is not confirmed. Otherwise the document joins curves using
		/// the dialog's maximum error and same-name option, and its result is returned.
		/// </summary>
		public int AutoJoinCurves()
		{
			FrmJoinCurves frm = new FrmJoinCurves();
			if (frm.ShowDialog(this) != DialogResult.OK) return 0;
			double maxerror = frm.MaxError;
			bool bsamename = frm.OnlySameName;
			return this.Drawer.Geo.Curve_AutoJoin(maxerror, bsamename);
		}
		//----------scoll bar related-------begin
		private void SetScrollBar(object sender, EventArgs e)
		{
			if (mViewType == EltaVikXY.eViewType.WellPole)
			{
				this.SetScrollBarForWellPole(sender, e);
			}
			else
			{
				if (eltaVik == null) return;
				ScrollArgs scArgs = e as ScrollArgs;

				int vMax = 0;
				int vMin = 0;
				int vChange = 0;

				int hMax = 0;
				int hMin = 0;
				int hChange = 0;
				// The refs come back in the order horizontal max, vertical max, horizontal page,
				// vertical page, horizontal position, vertical position. The min values are used
				// as thumb positions below.
				eltaVik.SetScrollBar(ref hMax, ref vMax, ref hChange, ref vChange, ref hMin, ref vMin);


				if (hMax < 100)
					hMax = 100;
				if (vMax < 100)
					vMax = 100;

				if (hMin == 0)
				{
				}
				else
				{
					scrollH.Visible = true;
				}

				if (vMin == 0)
				{
				}
				else
				{
					scrollV.Visible = true;
				}

				// For example, a document range of 300 on an 800 pixel wide screen becomes Maximum
				// 800, page 800 and position 0.
				if (hMax < scArgs.ScreenRect.Width)
				{
					hMax = scArgs.ScreenRect.Width;
					hChange = hMax;
					hMin = 0;
				}

				if (vMax < scArgs.ScreenRect.Height)
				{
					vMax = scArgs.ScreenRect.Height;
					vChange = vMax;
					vMin = 0;
				}

				int hScrollMaxWidth = hMax;
				int vScrollMaxHeight = vMax;

				scrollH.Minimum = 0;
				scrollH.Maximum = hScrollMaxWidth;
				scrollH.LargeChange = (int)(hChange * largeScrollFactor + 0.5);
				scrollH.SmallChange = (int)(hChange * 0.2 + 0.5);

				// Value is assigned only when the position lies between 0 and Maximum, because an
				// out-of-range Value throws.
				if (hMin >= scrollH.Minimum && !(hMin > scrollH.Maximum))
				{
					scrollH.Value = hMin;
				}

				scrollV.Minimum = 0;
				scrollV.Maximum = vScrollMaxHeight;
				scrollV.LargeChange = vChange;
				scrollV.SmallChange = (int)(vChange * 0.2 + 0.5);

				if (vMin >= scrollV.Minimum && !(vMin > scrollV.Maximum))
				{
					scrollV.Value = vMin;
				}
				// Listeners are told the visible area may have moved after every range update.
				this.drawer1.ScreenLocationChanged?.Invoke();
			}
		}
		//-------图层回调---p49.txt
		public void FindAddLayer(string strLayerName, bool doActive = true)
		{
			this.eltaVik.FindAddLayer(strLayerName, doActive);
		}
		public void LayerRename(string oldName, string newName)
		{
			this.eltaVik.LayerRename(oldName, newName);
		}
		public void DeleteLayer(List<string> layers, bool withSubLayer = false)
		{
			this.eltaVik.DeleteLayer(layers.ToArray(), withSubLayer);
		}
		public bool DeleteLayerEmpty()
		{
			bool b = this.eltaVik.DeleteLayerEmpty();
			return b;
		}

		public bool GetLayerStyleData(string layerName, ref string curveStyle, ref string pointStyle)
		{
			bool ret = this.eltaVik.GetLayerStyleData(layerName, ref curveStyle, ref pointStyle);
			return ret;
		}

		private void Viewer_Scroll(object sender, ScrollEventArgs e)
		{
			// EndScroll only closes a gesture whose earlier events already moved the view, so it
			// is skipped. The handlers receive NewValue - OldValue as a pixel delta. The drawer is
			// marked as changed only when a handler reports that it scrolled.
			if (e.Type == ScrollEventType.EndScroll)
				return;

			if (eltaVik == null) return;
			if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
			{
				if (Viewer_ScrollHori(sender, e))
					drawer1.IsViewStatusChanged = true;
			}
			else if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
			{
				if (Viewer_ScrollVert(sender, e))
					drawer1.IsViewStatusChanged = true;
			}
			scrollPositionYLast = VerticalScroll.Value;
			this.drawer1.ScreenLocationChanged?.Invoke();
		}

		private bool Viewer_ScrollHori(object sender, ScrollEventArgs e)
		{
			if (mViewType == EltaVikXY.eViewType.WellPole)
			{
				return this.ScrollHoriForWellPole((int)e.ScrollOrientation, (int)e.Type, e.NewValue - e.OldValue);
			}
			else
			{
				return this.ScrollHori((int)e.ScrollOrientation, (int)e.Type, e.NewValue - e.OldValue);
			}

		}

		/// <summary>
		/// Converts a pixel delta into a world distance in proportion to the canvas width: 50
		/// pixels on a 500 pixel canvas showing 2000 world units give 2000 * 50 / 500 = 200. A zero
		/// delta means an arrow was clicked at the end of the bar. In that case the range grows by
		/// one SmallChange on that side, the view moves that far, and the thumb is sent to the new
		/// end later. nType carries ScrollEventType values, 0 for SmallDecrement and 1 for
		/// SmallIncrement; a zero delta with any other type returns false.
		/// </summary>
		private bool ScrollHori(int nOrientation, int nType, int nValue)
		{
			int maxscrollvalue = scrollH.Maximum - scrollH.Minimum;
			int nClientWidth = drawer1.Width;
			double realValue = eltaVik.GetRealWidth(nValue);
			double realClientWidth = eltaVik.GetRealWidth(nClientWidth);
			double nDeltaK = 0;
			if (Math.Abs(nValue) < 0.01) // 相等
			{
				if (nType == 1)//right
				{
					nValue = scrollH.SmallChange;

					scrollH.Maximum = scrollH.Maximum + nValue;

					double dValue = (1.0 * nValue / nClientWidth);
					nDeltaK = realClientWidth * dValue;

					needHScrollToEnd = true;
				}
				else if (nType == 0)//left
				{
					nValue = -scrollH.SmallChange;

					scrollH.Minimum = scrollH.Minimum + nValue;

					double dValue = (1.0 * nValue / nClientWidth);
					nDeltaK = realClientWidth * dValue;

					needHScrollToBegin = true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				double nk = 1.0 * nValue / nClientWidth;
				nDeltaK = realClientWidth * nk;
			}

			// Horizontal deltas go to the document with their sign, whereas ScrollVert negates its
			// delta.
			eltaVik.Scroll(nOrientation, nDeltaK);
			drawer1.EnableRedraw = true;
			drawer1.Invalidate();
			return true;
		}

		/// <summary>
		/// Sets the thumb only. Assigning Value from code does not raise Scroll, so the view does
		/// not move.
		/// </summary>
		public void Scroll2(int scrollValue)
		{
			this.scrollH.Value = scrollValue;
		}

		private bool Viewer_ScrollVert(object sender, ScrollEventArgs e)
		{
			if (mViewType == EltaVikXY.eViewType.WellPole)
			{
				return this.ScrollVertForWellPole((int)e.ScrollOrientation, (int)e.Type, e.NewValue - e.OldValue);
			}
			else
			{
				return this.ScrollVert((int)e.ScrollOrientation, (int)e.Type, e.NewValue - e.OldValue);
			}

		}
		/// <summary>
		/// Uses the same conversion as ScrollHori, but against the canvas height: 30 pixels on a
		/// 300 pixel canvas showing 1500 world units move the view 150 units. Arrow clicks at
		/// either end widen the range by SmallChange.
		/// </summary>
		private bool ScrollVert(int nOrientation, int nType, int nValue)
		{
			int maxscrollvalue = scrollV.Maximum - scrollV.Minimum;
			int nClientHieght = drawer1.Height;

			double realHeight = eltaVik.GetRealHeight(nClientHieght);

			double nDeltaK = 0;
			if (Math.Abs(nValue) < 0.01) // 相等
			{
				if (nType == 1)//down
				{
					nValue = scrollV.SmallChange;

					scrollV.Maximum += nValue;
					double nk = (1.0 * nValue / nClientHieght);
					nDeltaK = realHeight * nk;
					needVScrollToBottom = true;
				}
				else if (nType == 0)//up
				{
					nValue = -scrollV.SmallChange;

					scrollV.Minimum += nValue;
					double nk = (1.0 * nValue / nClientHieght);
					nDeltaK = realHeight * nk;

					needVScrollToTop = true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				double nk = (1.0 * nValue / nClientHieght);
				nDeltaK = realHeight * nk;
			}

			// The vertical delta is negated before it reaches the document, so a growing bar value
			// and a positive world shift point in opposite directions.
			eltaVik.Scroll(nOrientation, -nDeltaK);
			drawer1.EnableRedraw = true;
			drawer1.Invalidate();
			return true;
		}

		public void RefreshProperty()
		{
			this.drawer1?.RefreshProperty();
		}
		/// <summary>
		/// Moves one SmallChange per wheel notch and never stops at the end: the bar's Maximum or
		/// Minimum is pushed out so the new Value stays valid. The world shift uses the same
		/// proportion as ScrollVert, so a SmallChange of 60 on a 300 pixel canvas showing 1500
		/// units moves 300 units. Orientation 1 is ScrollOrientation.VerticalScroll.
		/// </summary>
		private void ScrollByWheel(bool bUp)
		{
			if (mViewType == EltaVikXY.eViewType.WellPole)
			{
				ScrollByWheelForWellPole(bUp);
				return;
			}
			if (eltaVik == null) return;
			int preSetValue = scrollV.SmallChange;

			if (!bUp)
			{
				if (scrollV.Value + preSetValue > scrollV.Maximum)
				{
					scrollV.Maximum = scrollV.Value + preSetValue;
				}
				scrollV.Value = scrollV.Value + preSetValue;
			}
			else
			{
				if ((scrollV.Value - preSetValue) < scrollV.Minimum)
				{
					scrollV.Minimum = scrollV.Value - preSetValue;
				}
				scrollV.Value = scrollV.Value - preSetValue;
			}

			int nClientHieght = drawer1.Height;
			double realHeight = eltaVik.GetRealHeight(nClientHieght);
			double nk = ((double)preSetValue / (double)nClientHieght);
			double nDeltaK = realHeight * nk;
			if (bUp)
				eltaVik.Scroll(1, nDeltaK);
			else
				eltaVik.Scroll(1, -nDeltaK);

			drawer1.EnableRedraw = true;
			drawer1.Invalidate();
			drawer1.ScreenLocationChanged?.Invoke();
		}

		public void GridGenerateContour()
		{
			drawer1?.GridGenerateContour();
		}

		public void GridSmooth()
		{
			drawer1?.GridSmooth();
		}

		public void GridStatics()
		{
			drawer1.GridStatics();
		}

		/// <summary>
		/// Both mesh builders are awaited, so callers continue only after the drawer's task
		/// completes.
		/// </summary>
		public async Task CreateMeshByDataAsync()
		{
			await drawer1.CreateMeshByDataAsync();
		}

		public async Task CreateMeshByImageAsync()
		{
			await drawer1.CreateMeshByImageAsync();
		}

		public void ZoomIn()
		{
			drawer1.ZoomIn();
		}

		public void ZoomOut()
		{
			drawer1.ZoomOut();
		}

		public void ViewAll()
		{
			drawer1.ViewAll();
		}

		public void Extend(RectangleF rect)
		{
			drawer1.Extend(rect, 2);
		}

		public void InitlizePaint(RectangleF rect)
		{
			drawer1.InitlizePaint(rect);
		}
		private void Viewer_Resize(object sender, EventArgs e)
		{
		}

		public void ReDrawWindow()
		{
			drawer1.ReDrawWindow();
		}

		/// <summary>
		/// Relays the drawer's focus notification to the handler stored through the DrawerGotFocus
		/// property, which reads it back from drawer1.
		/// </summary>
		private void drawer1_DrawerGotFocus(object sender, EventArgs e)
		{
			if (DrawerGotFocus != null)
				DrawerGotFocus(sender, e);
		}

		public int CreateVoronoi()
		{
			return this.eltaVik.CreateVoronoi();
		}

		/// <summary>
		/// Builds Voronoi cells from the selected element's sample points. CreateTrangleBuilder
		/// supplies the triangulation, the fault lines and the site list. Sites lying inside a
		/// nearly closed fault are dropped, and only cells whose site survived are written. Each
		/// cell becomes a named polyline with a random colour in a new layer inserted before the
		/// selected element. Returns the number of cells written, or 0 when nothing is selected or
		/// triangulation fails; CreateTrangleBuilder's exceptions reach the caller.
		/// </summary>
		public int CreateVoronoi2()
		{
			long[] elementpos;
			this.eltaVik.SelectGetElementPositions(out elementpos);
			if (elementpos == null || elementpos.Length == 0) return 0;
			var pos = elementpos[0];
			GeometryFactory gf = NetTopologySuite.NtsGeometryServices.Instance.CreateGeometryFactory();
			Polygon polyBorder = null;
			ConformingDelaunayBuilder cdtb = null;
			List<LineString> lstFault = null;
			List<Coordinate> sites = null;
			List<string> siteNames = null;
			int ncount = this.CreateTrangleBuilder(ref cdtb, ref polyBorder, ref lstFault, ref sites, ref siteNames, gf);
			if (ncount == 0) return 0;
			var subdivision = cdtb.GetSubdivision();
			var voronoiCells = subdivision.GetVoronoiDiagram(gf);
			// Sites and names are parallel lists, so both are removed at the same index. index--
			// then re-examines the item that moved into that slot.
			foreach (var line in lstFault)
			{
				for (int index = 0; index < sites.Count; index++)
				{
					var coor = sites[index];
					if (ptInRange(line.Coordinates, coor, gf))
					{
						sites.RemoveAt(index);
						siteNames.RemoveAt(index);
						index--;
					}
				}
			}
			List<Polygon> polys = new List<Polygon>();
			List<string> polyNames = new List<string>();
			foreach (Geometry geom in voronoiCells.Geometries)
			{
				var geo = (Polygon)geom;
				// NetTopologySuite stores the generating site coordinate in each cell's UserData,
				// so cells are matched back to sites by exact X and Y.
				var cor = (Coordinate)geo.UserData;
				int index = sites.FindIndex(it => it.X == cor.X && it.Y == cor.Y);
				if (index < 0) continue;
				polyNames.Add(siteNames[index]);
				polys.Add(geo);
			}
			// Channels are drawn from 50 to 209, since Random.Next excludes its upper bound, so
			// cells are neither black nor white.
			Random random = new Random();
			var layerHeadName = "Layer M Voronoi\r\n";
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(layerHeadName);
			for (int index = 0; index < polys.Count; index++)
			{
				int color = ColorTranslator.ToWin32(Color.FromArgb(random.Next(50, 210), random.Next(50, 210), random.Next(50, 210)));
				// A HowToViewCurve block with the cell colour precedes each polyline, and an empty
				// HowToViewCurve block follows it. The Pline line carries the site name.
				sb.AppendLine($"HowToViewCurve\r\nProperty 0 {color} {(color + 0xff000000)} 0 0 20.000000 30.000000 10\r\nSolid\r\nProperty 0 {color} {(color + 0xff000000)} 0 0 20.000000 30.000000 10\r\nSolid\r\nNoDraw\r\n\r\n");
				var polygon = polys[index];
				sb.AppendLine("Pline." + polyNames[index]);
				foreach (var coor in polygon.Coordinates)
				{
					sb.AppendLine($"{coor.X},{coor.Y}");
				}
				sb.AppendLine();
				sb.AppendLine("HowToViewCurve");
				sb.AppendLine();
			}
			string content = sb.ToString();
			this.eltaVik.InsertBufferDataBefore(content, pos);
			return polys.Count;
		}
		/// <summary>
		/// Treats the line as closed when the gap between its ends is at most 10 percent of its
		/// length. A 100 unit line with an 8 unit gap counts and is closed by repeating its first
		/// point, while a 15 unit gap returns false. Covers also accepts points on the outline.
		/// </summary>
		bool ptInRange(IEnumerable<Coordinate> coors, Coordinate coor, GeometryFactory gf)
		{
			var p0 = coors.First();
			var p1 = coors.Last();
			var dist = DistanceOp.Distance(gf.CreatePoint(p0), gf.CreatePoint(p1));
			var lineString = new LineString(coors.ToArray());
			var dist1 = lineString.Length;
			if (dist > dist1 * 0.1) return false;
			Polygon polygon = null;
			if (p0.X != p1.X || p0.Y != p1.Y)
			{
				var cors = new Coordinate[coors.Count() + 1];
				coors.ToArray().CopyTo(cors, 0);
				cors[cors.Length - 1] = cors[0];
				polygon = gf.CreatePolygon(cors);
			}
			else
			{
				polygon = gf.CreatePolygon(coors.ToArray());
			}
			return polygon.Covers(gf.CreatePoint(coor));

		}
		/// <summary>
		/// Shared setup for CreateVoronoi2 and CreateDelaunay. It requires a selected Dmt element,
		/// and throws Exception when there is no selection, the element has another type, or no
		/// sample points are found. Sample points are deduplicated by exact X and Y, keeping the
		/// first name. The selected element's outline is the border, and the fault elements in its
		/// range become constraints. Returns the triangle count, or 0 after showing the error when
		/// triangulation fails; polyBorder is closed on return.
		/// </summary>
		private int CreateTrangleBuilder(ref ConformingDelaunayBuilder cdtb, ref Polygon polyBorder, ref List<LineString> lstFault, ref List<Coordinate> sites, ref List<string> siteNames, GeometryFactory gf)
		{
			long[] elementpos;
			this.eltaVik.SelectGetElementPositions(out elementpos);
			if (elementpos == null || elementpos.Length == 0) throw new Exception("未选择数据");
			var pos = elementpos[0];
			string selectElementData = this.eltaVik.GetElementByPosition(pos, false);
			DrawerElementProperty eleProp = DrawerElementHelp.Deserialize(selectElementData);
			if (eleProp == null || eleProp.ElementType != DrawElementType.Dmt) throw new Exception("未选择数据文件");
			sites = new List<Coordinate>();
			siteNames = new List<string>();
			// Only the Point elements in this result are used as sites.
			string ptData = this.eltaVik.GetElementsByRange(pos, string.Empty, 1);
			if (string.IsNullOrEmpty(ptData)) throw new Exception("没有数据样点");
			DrawerElementHelp eleHelp = new DrawerElementHelp();
			List<DrawerElementProperty> points = eleHelp.DeserializeList(ptData);
			foreach (var pt in points)
			{
				if (pt.ElementType == DrawElementType.Point)
				{
					var ptEle = pt.Element as DrawerPoint;
					int ncoorpos = sites.FindIndex(it => it.X == ptEle.X && it.Y == ptEle.Y);
					if (ncoorpos < 0)
					{
						sites.Add(new Coordinate(ptEle.X, ptEle.Y));
						siteNames.Add(ptEle.Name);
					}
				}
			}
			var borderPline = eleProp.Element as DrawerPline;
			var coordinatesBorder = new List<Coordinate>();
			System.IO.TextReader reader = new System.IO.StringReader(borderPline.Coordinate);
			string s = string.Empty;
			while ((s = reader.ReadLine()) != null)
			{
				string[] XYInfo = s.Split(',');
				double x = Convert.ToDouble(XYInfo[0]);
				double y = Convert.ToDouble(XYInfo[1]);
				coordinatesBorder.Add(new Coordinate(x, y));
			}
			lstFault = new List<LineString>();
			// Elements returned for this layer filter are parsed the same way, and only those of
			// type Fault are kept.
			string strFaults = this.eltaVik.GetElementsByRange(pos, "断层", 2);
			if (!string.IsNullOrEmpty(strFaults))
			{
				var faults = eleHelp.DeserializeList(strFaults);
				foreach (var fault in faults)
				{
					if (fault.ElementType != DrawElementType.Fault) continue;
					var faultPline = fault.Element as DrawerPline;
					System.IO.TextReader readerFault = new System.IO.StringReader(faultPline.Coordinate);
					List<Coordinate> coorFault = new List<Coordinate>();
					s = string.Empty;
					while ((s = readerFault.ReadLine()) != null)
					{
						if (string.IsNullOrEmpty(s)) continue;
						string[] XYInfo = s.Split(',');
						double x = Convert.ToDouble(XYInfo[0]);
						double y = Convert.ToDouble(XYInfo[1]);
						coorFault.Add(new Coordinate(x, y));
					}
					lstFault.Add(gf.CreateLineString(coorFault.ToArray()));
				}
			}
			var multiPoint = gf.CreateMultiPointFromCoords(sites.ToArray());
			var linestrs = new List<LineString>();
			LineString lsBorder = gf.CreateLineString(coordinatesBorder.ToArray());
			linestrs.Add(lsBorder);
			// Faults shorter than 0.1 percent of the border length are ignored: with a 10000 unit
			// border, any fault under 10 units is skipped.
			double dConstraintError = lsBorder.Length * 0.001;
			foreach (var fault in lstFault)
			{
				double len = fault.Length;
				if (len < dConstraintError) continue;
				Geometry objGeo = fault;
				//看首尾距离是否小于10%长度
				double distEndPoints = fault.StartPoint.Distance(fault.EndPoint);
				// A fault whose ends are closer than 10 percent of its length is turned into a
				// polygon. The start point is added only when the ends differ.
				if (distEndPoints / len - 0.1 < 0)
				{
					List<Coordinate> coor = new List<Coordinate>(fault.Coordinates);
					if (distEndPoints != 0.0)
					{
						coor.Add(new Coordinate(fault.StartPoint.Coordinate));
					}
					objGeo = gf.CreatePolygon(coor.ToArray());
				}
				// GeometryFixer may return lines, polygons or their multi forms. Each is flattened
				// into line strings, so every constraint is linear; a result of any other type
				// adds nothing.
				var pp = new GeometryFixer(objGeo);
				Geometry geoRes = pp.GetResult();
				var multiLineRes = geoRes as MultiLineString;
				if (multiLineRes != null)
				{
					foreach (var g in multiLineRes)
					{
						linestrs.Add((LineString)g);
					}
					continue;
				}

				var lineRes = geoRes as LineString;
				if (lineRes != null)
				{
					linestrs.Add(lineRes);
					continue;
				}
				var polyRes = geoRes as Polygon;
				if (polyRes != null)
				{
					linestrs.Add(gf.CreateLineString(polyRes.Coordinates));
					continue;
				}
				var multPolyRes = geoRes as MultiPolygon;
				if (multPolyRes != null)
				{
					foreach (var g in multPolyRes)
					{
						linestrs.Add(gf.CreateLineString(g.Coordinates));
					}
					continue;
				}
				var linearRingRes = geoRes as LinearRing;
				if (linearRingRes != null)
				{
					linestrs.Add(gf.CreateLineString(linearRingRes.Coordinates));
					continue;
				}
			}

			var multLineConstraints = gf.CreateMultiLineString(linestrs.ToArray());
			cdtb = new ConformingDelaunayBuilder();
			cdtb.SetSites(multiPoint);
			cdtb.Constraints = multLineConstraints;
			// Snapping tolerance of the builder, in coordinate units.
			cdtb.Tolerance = 0.01;
			GeometryCollection geoResult = null;
			string errMessage = string.Empty;
			try
			{
				// Constraint enforcement failures are caught so their message can be shown; other
				// exceptions propagate.
				geoResult = cdtb.GetTriangles(gf);
			}
			catch (ConstraintEnforcementException ex)
			{
				errMessage = ex.Message ?? "";
			}

			if (geoResult == null || geoResult.IsEmpty)
			{
				MessageBox.Show(this, errMessage, "生成失败");
				return 0;
			}
			if (!coordinatesBorder[0].Equals2D(coordinatesBorder[coordinatesBorder.Count - 1]))
			{
				coordinatesBorder.Add(coordinatesBorder[0]);
			}
			polyBorder = gf.CreatePolygon(coordinatesBorder.ToArray());
			return geoResult.Count;
		}

		/// <summary>
		/// CreateTrangleBuilder has already triangulated once to check the input, and the builder
		/// is asked again here for the triangles to write. A triangle is kept when its centroid is
		/// inside the border and outside every nearly closed fault. Each kept triangle is written
		/// as a Pline in a new Delaunay layer. The count returned covers all triangles, including
		/// those skipped.
		/// </summary>
		public int CreateDelaunay()
		{
			StringBuilder layerText = new StringBuilder();
			layerText.AppendLine("Layer M Delaunay");
			GeometryFactory gf = NetTopologySuite.NtsGeometryServices.Instance.CreateGeometryFactory();
			Polygon polyBorder = null;
			ConformingDelaunayBuilder cdtb = null;
			List<LineString> lstFault = null;
			List<Coordinate> sites = null;
			List<string> siteNames = null;
			int ncount = this.CreateTrangleBuilder(ref cdtb, ref polyBorder, ref lstFault, ref sites, ref siteNames, gf);
			if (ncount == 0) return 0;
			GeometryCollection geoResult = null;
			string errMessage = string.Empty;
			try
			{
				geoResult = cdtb.GetTriangles(gf);
			}
			catch (ConstraintEnforcementException ex)
			{
				errMessage = ex.Message ?? "";
			}
			if (geoResult == null || geoResult.IsEmpty)
			{
				MessageBox.Show(this, errMessage, "生成失败");
				return 0;
			}

			List<Polygon> circlePolys = new List<Polygon>();
			foreach (var line in lstFault)
			{
				// isLineRing's 7.5 percent gap rule decides which faults count as closed areas.
				// Those faults are closed and turned into polygons for the centroid test.
				if (!isLineRing(line)) continue;
				List<Coordinate> coordinates = new List<Coordinate>(line.Coordinates);
				if (!coordinates[0].Equals2D(coordinates[coordinates.Count - 1]))
				{
					coordinates.Add(coordinates[0]);
				}
				circlePolys.Add(gf.CreatePolygon(coordinates.ToArray()));
			}
			foreach (var tg in geoResult)
			{
				var coordinates = new List<Coordinate>();
				// The centroid is taken from the triangle's closed outline treated as a line; for
				// a triangle it still lies inside.
				var trangle = gf.CreateLineString(tg.Coordinates);
				var center = trangle.Centroid;
				if (!polyBorder.Contains(center)) continue;
				bool isInCircle = false;
				foreach (var c in circlePolys)
				{
					if (!c.Contains(center)) continue;
					isInCircle = true;
					break;
				}
				if (isInCircle) continue;
				layerText.AppendLine("Pline");
				//！！！因为VTK绘图时会少掉一个坐标点，所以写数据文件的时候多写一遍第一个点，只是为了画图还原显示
				foreach (var coor in tg.Coordinates)
				{
					layerText.AppendLine($"{coor.X},{coor.Y}");
				}
				layerText.AppendLine($"{tg.Coordinates[0].X},{tg.Coordinates[0].Y}");
				layerText.AppendLine(string.Empty);
			}
			string txt = layerText.ToString();
			this.eltaVik.AddBufferData(txt);
			return geoResult.Count;
		}

		/// <summary>
		/// A Detria-based alternative with the border as outline and faults as polygon constraints.
		/// It returns 0 without a message when nothing usable is selected. Fault areas inside the
		/// border are used whole. Faults crossing the border are clipped to a slightly shrunken
		/// border, and their crossing points are inserted into the border line. The union of all
		/// fault polygons is indexed into the point list and triangulated, and each triangle is
		/// written as a closed Pline in a new Delaunay layer; the result is the triangle count.
		/// </summary>
		public int CreateDelaunayConstraint()
		{
			long[] elementpos;
			this.eltaVik.SelectGetElementPositions(out elementpos);
			if (elementpos == null || elementpos.Length == 0) return 0;
			var pos = elementpos[0];
			string selectElementData = this.eltaVik.GetElementByPosition(pos, false);
			DrawerElementProperty eleProp = DrawerElementHelp.Deserialize(selectElementData);
			if (eleProp == null || eleProp.ElementType != DrawElementType.Dmt) return 0;
			var points = new List<Detria.Vec2>();
			string ptData = this.eltaVik.GetElementsByRange(pos, string.Empty, 1);
			if (string.IsNullOrEmpty(ptData)) return 0;
			DrawerElementHelp eleHelp = new DrawerElementHelp();
			List<DrawerElementProperty> lsPts = eleHelp.DeserializeList(ptData);
			foreach (var pt in lsPts)
			{
				if (pt.ElementType == DrawElementType.Point)
				{
					var ptEle = pt.Element as DrawerPoint;
					int ncoorpos = points.FindIndex(it => it.x == ptEle.X && it.y == ptEle.Y);
					if (ncoorpos < 0)
					{
						points.Add(new Detria.Vec2(ptEle.X, ptEle.Y));
					}
				}
			}

			// A fixed precision model is used, so constructed geometry is rounded to one grid.
			GeometryFactory gf = NetTopologySuite.NtsGeometryServices.Instance.CreateGeometryFactory(new PrecisionModel(9007199254740992.0), 0);
			var borderPline = eleProp.Element as DrawerPline;
			var coordinatesBorder = new List<Coordinate>();
			System.IO.TextReader reader = new System.IO.StringReader(borderPline.Coordinate);
			string s = string.Empty;
			while ((s = reader.ReadLine()) != null)
			{
				string[] XYInfo = s.Split(',');
				double x = Convert.ToDouble(XYInfo[0]);
				double y = Convert.ToDouble(XYInfo[1]);
				coordinatesBorder.Add(new Coordinate(x, y));
			}
			if (coordinatesBorder[0].X != coordinatesBorder[coordinatesBorder.Count - 1].X
			|| coordinatesBorder[0].Y != coordinatesBorder[coordinatesBorder.Count - 1].Y)
				coordinatesBorder.Add(coordinatesBorder[0]);
			Polygon polyBorder = gf.CreatePolygon(coordinatesBorder.ToArray());
			var dBorderWidth = polyBorder.EnvelopeInternal.Width;
			// All snapping, buffering and simplifying use width / 20000: a border 40000 units wide
			// gives 2 units.
			var dConstraintError = dBorderWidth / 20000.0;
			// One segment per quadrant keeps the buffered fault outlines coarse, with few vertices
			// to add as constraints.
			BufferParameters bufParaFault = new BufferParameters
			{
				QuadrantSegments = 1,
				EndCapStyle = EndCapStyle.Round,
				JoinStyle = JoinStyle.Mitre,
				MitreLimit = dConstraintError,
				IsSingleSided = false
			};
			// This is the border shrunk inward by the tolerance. Crossing faults are clipped
			// against it, so their constraint polygons stay off the outline.
			Polygon polyBorderBuffer = (Polygon)polyBorder.Buffer(-dConstraintError);
			var lineBorder = gf.CreateLineString(coordinatesBorder.ToArray());
			// Locates fault vertices against the unshrunk border to find those lying exactly on
			// it.
			var indexerPoia = new NetTopologySuite.Algorithm.Locate.IndexedPointInAreaLocator(polyBorder);
			List<Geometry> polyConstraints = new List<Geometry>();
			var faults = this.eltaVik.GetElementsByRange(pos, "断层", 2);
			if (!string.IsNullOrEmpty(faults))
			{
				var arrFaults = eleHelp.DeserializeList(faults);
				foreach (var fault in arrFaults)
				{
					if (fault.ElementType != DrawElementType.Fault) continue;
					var faultPline = fault.Element as DrawerPline;
					System.IO.TextReader readerFault = new System.IO.StringReader(faultPline.Coordinate);
					List<Coordinate> coorFault = new List<Coordinate>();
					s = string.Empty;
					while ((s = readerFault.ReadLine()) != null)
					{
						if (string.IsNullOrEmpty(s)) continue;
						string[] XYInfo = s.Split(',');
						double x = Convert.ToDouble(XYInfo[0]);
						double y = Convert.ToDouble(XYInfo[1]);
						coorFault.Add(new Coordinate(x, y));
					}
					var lineFault = gf.CreateLineString(coorFault.ToArray());
					Polygon polyFault = null;
					// Open faults become thin buffered polygons. Faults that isLineRing treats as
					// closed are closed and repaired; when repair splits them, the parts are
					// merged back at shared vertices and the first result is kept.
					if (!isLineRing(lineFault))
					{
						var buffer = lineFault.Buffer(dConstraintError, bufParaFault);
						if (buffer is Polygon) polyFault = buffer as Polygon;
					}
					else
					{
						coorFault.Add(coorFault[0]);
						polyFault = gf.CreatePolygon(coorFault.ToArray());
						var fixer = NetTopologySuite.Geometries.Utilities.GeometryFixer.Fix(polyFault);
						if (fixer is Polygon)
						{
							polyFault = fixer as Polygon;
						}
						else
						{
							if (fixer is MultiPolygon)
							{
								var polys = MergeMultipleAtSharedVertex(fixer as MultiPolygon);
								if (polys.Count > 0) polyFault = polys[0];
							}
						}
					}
					// Simplification can split a polygon; in that case only the first part is
					// kept.
					var simplifyPoly = TopologyPreservingSimplifier.Simplify(polyFault, dConstraintError);
					if (simplifyPoly is Polygon)
					{
						polyFault = simplifyPoly as Polygon;
					}
					else if (simplifyPoly is MultiPolygon)
					{
						polyFault = ((MultiPolygon)simplifyPoly)[0] as Polygon;
					}
					if (polyBorder.Contains(polyFault))
					{
						var coordinates = new List<Coordinate>(polyFault.Coordinates);
						bool bContainsBorder = false;
						// Vertices on the border outline are removed. The ring is closed again if
						// the removed vertex was the first point.
						for (int index = 0; index < coordinates.Count; index++)
						{
							if (indexerPoia.Locate(coordinates[index]) == NetTopologySuite.Geometries.Location.Boundary)
							{
								bContainsBorder = true;
								coordinates.RemoveAt(index);
								index--;
							}
						}
						if (bContainsBorder)
						{
							if (!coordinates[0].Equals2D(coordinates[coordinates.Count - 1]))
							{
								coordinates.Add(coordinates[0]);
							}
							polyConstraints.Add(gf.CreatePolygon(coordinates.ToArray()));
						}
						else
						{
							polyConstraints.Add(polyFault);
						}

					}
					else
					{
						// Each point where the original fault line crosses the border line is
						// inserted into lineBorder, so the outline gets a vertex there.
						var itsct = lineBorder.Intersection(lineFault);
						if (itsct.IsEmpty) continue;
						var itsctPoints = itsct as MultiPoint;
						if (itsctPoints != null)
						{
							foreach (var p in itsctPoints)
							{
								lineBorder = splitLineAtPoint(lineBorder, p.Coordinate);
							}
						}
						else
						{
							var oImsct = itsct as NetTopologySuite.Geometries.Point;
							if (oImsct != null)
							{
								lineBorder = splitLineAtPoint(lineBorder, oImsct.Coordinate);
							}
						}
						// The clipped part may be a polygon or several. Each part becomes a
						// separate constraint, and other results are dropped.
						var itsctObj = polyFault.Intersection(polyBorderBuffer);
						var itsctPoly = itsctObj as Polygon;
						if (itsctPoly != null)
						{
							polyConstraints.Add(itsctPoly);
						}
						else
						{
							var itsctMulPoly = itsctObj as MultiPolygon;
							if (itsctMulPoly != null)
							{
								foreach (var p in itsctMulPoly)
								{
									polyConstraints.Add(p);
								}
							}
						}

					}


				}
			}
			// Overlapping fault polygons are merged so that constraint outlines do not cross each
			// other.
			var safeUnionResult = safeUnion(polyConstraints);
			var constraintIndexPointsContainer = new List<List<int>>();
			foreach (var geo in safeUnionResult)
			{
				// createIndexLine appends unknown vertices to points, so all constraints and the
				// border are indexed before SetPoints hands the list to Detria.
				List<int> ptsGeoIndex = createIndexLine(geo, points);
				constraintIndexPointsContainer.Add(ptsGeoIndex);
			}
			List<int> indexBorder = createIndexLine(lineBorder, points);
			var dete = new Detria.Triangulation();
			dete.SetPoints(points);
			dete.AddOutline(indexBorder);
			foreach (var ptsGeoIndex in constraintIndexPointsContainer)
				dete.AddPolylineAutoDetectType(ptsGeoIndex);
			// On failure, Detria's error text goes to the console and 0 is returned; nothing is
			// added to the document.
			if (!dete.Triangulate(true))
			{
				System.Console.WriteLine(dete.Error.ErrorMessage);
				return 0;
			}
			StringBuilder sb = new StringBuilder();
			var triangles = dete.EnumerateTriangles(true).ToArray();
			sb.AppendLine("Layer M Delaunay");
			foreach (var tri in triangles)
			{
				// Triangle corners are indices into points, which now includes the vertices
				// appended for the border and the constraints. The first corner is repeated to
				// close the Pline.
				var ptX = points[tri.x];
				var ptY = points[tri.y];
				var ptZ = points[tri.z];
				sb.AppendLine("Pline");
				sb.AppendLine(ptX.ToString());
				sb.AppendLine(ptY.ToString());
				sb.AppendLine(ptZ.ToString());
				sb.AppendLine(ptX.ToString());
				sb.AppendLine();
			}
			string txt = sb.ToString();
			this.eltaVik.AddBufferData(txt);
			return triangles.Length;
		}
		/// <summary>
		/// Folds the list into one geometry by pairwise union, left to right. When a union throws
		/// TopologyException, the incoming polygon is buffered by 0 and snapped to a 0.001 grid;
		/// PrecisionModel scale 1000 turns 12.34567 into 12.346. It is then unioned with OverlayNG
		/// instead. A MultiPolygon result is split into its parts, a single input is returned as
		/// is, and an empty or null list gives an empty list.
		/// </summary>
		private List<Polygon> safeUnion(List<Geometry> polygons)
		{
			if (polygons == null || polygons.Count == 0) return new List<Polygon> { };
			if (polygons.Count == 1) return new List<Polygon> { polygons[0] as Polygon };
			var resultPolygons = new List<Polygon>();
			var union = polygons[0];
			for (int i = 1; i < polygons.Count; i++)
			{
				try
				{
					union = union.Union(polygons[i]);
				}
				catch (TopologyException ex)
				{

					// fallback: 修复输入并重试
					var fixedPoly = polygons[i].Buffer(0);
					var precisionModel = new PrecisionModel(1000); // 可根据需求调整精度
					var reducedGeom = GeometryPrecisionReducer.Reduce(fixedPoly, precisionModel);
					union = NetTopologySuite.Operation.OverlayNG.OverlayNG.Overlay(union, reducedGeom, NetTopologySuite.Operation.Overlay.SpatialFunction.Union);
				}
			}


			// 如果最终结果是 MultiPolygon，拆分为多个 Polygon
			if (union is MultiPolygon multiPoly)
			{
				return multiPoly.Geometries.Cast<Polygon>().ToList();
			}
			resultPolygons.Add(union as Polygon);
			return resultPolygons;
		}
		/// <summary>
		/// Joins two polygons that touch at a vertex into one ring. Both exterior rings are made
		/// counter-clockwise and rotated so that the first vertex of poly1 found in poly2 comes
		/// first. Then poly1's ring is followed by poly2's, without its first point. Repeated
		/// points are removed and the ring is closed if needed. Throws InvalidOperationException
		/// when no vertex is shared.
		/// </summary>
		public static Polygon MergeAtSharedVertex(Polygon poly1, Polygon poly2)
		{
			// 1. 对齐方向（统一为逆时针）
			var coords1 = poly1.ExteriorRing.Coordinates;
			var coords2 = poly2.ExteriorRing.Coordinates;
			if (!NetTopologySuite.Algorithm.Orientation.IsCCWArea(coords1)) Array.Reverse(coords1);
			if (!NetTopologySuite.Algorithm.Orientation.IsCCWArea(coords2)) Array.Reverse(coords2);

			// 2. 找到共享顶点
			var sharedCoord = coords1.FirstOrDefault(c1 =>
				 coords2.Any(c2 => c1.Equals2D(c2)));
			if (sharedCoord == null)
				throw new InvalidOperationException("两多边形无共享顶点。");

			// 3. 旋转坐标使共享顶点在起始位置
			int index1 = Array.FindIndex(coords1, c => c.Equals2D(sharedCoord));
			int index2 = Array.FindIndex(coords2, c => c.Equals2D(sharedCoord));
			CoordinateArrays.Scroll(coords1, index1);
			CoordinateArrays.Scroll(coords2, index2);

			// 4. 合并顶点序列并去重
			var mergedCoords = coords1.Concat(coords2.Skip(1)).ToArray();
			mergedCoords = CoordinateArrays.RemoveRepeatedPoints(mergedCoords);
			if (!mergedCoords[0].Equals2D(mergedCoords[mergedCoords.Length - 1]))
			{
				mergedCoords = mergedCoords.Concat(new[] { mergedCoords[0] }).ToArray();
			}
			// 5. 生成新多边形
			var factory = NetTopologySuite.NtsGeometryServices.Instance.CreateGeometryFactory();
			var ring = factory.CreateLinearRing(mergedCoords);
			var result = factory.CreatePolygon(ring);

			return result;
		}
		/// <summary>
		/// Uses exact 2D equality on exterior vertices; every pair is compared.
		/// </summary>
		private static bool PolygonsShareVertex(Polygon a, Polygon b)
		{
			return a.ExteriorRing.Coordinates.Any(c1 => b.ExteriorRing.Coordinates.Any(c2 => c1.Equals2D(c2)));
		}

		// 处理多个多边形的合并
		public static List<Polygon> MergeMultipleAtSharedVertex(IEnumerable<Geometry> polygons)
		{
			var polys = polygons.ToList();
			var used = new bool[polys.Count];
			var result = new List<Polygon>();

			for (int i = 0; i < polys.Count; i++)
			{
				if (used[i]) continue;

				var queue = new Queue<int>();
				queue.Enqueue(i);
				used[i] = true;

				var merged = polys[i] as Polygon;

				while (queue.Any())
				{
					var current = queue.Dequeue();
					for (int j = 0; j < polys.Count; j++)
					{
						if (used[j]) continue;

						var other = polys[j] as Polygon;

						if (PolygonsShareVertex(merged, other))
						{
							merged = MergeAtSharedVertex(merged, other);
							used[j] = true;
							queue.Enqueue(j);
						}
					}
				}

				result.Add(merged);
			}

			return result;
		}
		/// <summary>
		/// Inserts splitPoint into the line where it falls on a segment. A point already within
		/// 0.000001 of a vertex leaves the line unchanged. Otherwise segment ends are rounded to a
		/// 0.000001 grid. The point must lie strictly inside a segment's bounding box, and its
		/// cross product with the segment must be at most 0.001 in size; it is then added right
		/// after that segment's start. For segment (0,0)-(10,10) and point (4,4), the cross product
		/// is 10*4 - 10*4 = 0, so the point is inserted.
		/// </summary>
		private static LineString splitLineAtPoint(LineString line, Coordinate splitPoint)
		{
			var coords = line.Coordinates.ToList();
			int index = coords.FindIndex(c => c.Equals2D(splitPoint, tolerance: 0.000001));
			if (index != -1) return line;
			// 强制精度对齐
			var precisionModel = new PrecisionModel(1000000);
			var splitPointPrecise = new Coordinate(
				(precisionModel).MakePrecise(splitPoint.X),
				(precisionModel).MakePrecise(splitPoint.Y));

			var newCoords = new List<Coordinate>();
			for (int i = 0; i < coords.Count - 1; i++)
			{
				newCoords.Add(coords[i]);

				// 使用精确坐标比较
				Coordinate p1 = new Coordinate(
					precisionModel.MakePrecise(coords[i].X),
					precisionModel.MakePrecise(coords[i].Y)
				);
				Coordinate p2 = new Coordinate(
					precisionModel.MakePrecise(coords[i + 1].X),
					precisionModel.MakePrecise(coords[i + 1].Y)
				);

				bool isOnSegment = splitPoint.X > Math.Min(p1.X, p2.X) &&
											 splitPoint.X < Math.Max(p1.X, p2.X) &&
											 splitPoint.Y > Math.Min(p1.Y, p2.Y) &&
											 splitPoint.Y < Math.Max(p1.Y, p2.Y);

				if (!isOnSegment) continue;

				var dx1 = p2.X - p1.X;
				var dy1 = p2.Y - p1.Y;
				var dx2 = splitPoint.X - p1.X;
				var dy2 = splitPoint.Y - p1.Y;
				var cross = (dx1 * dy2) - (dy1 * dx2);

				const double epsilon = 0.001;
				var orientation = Math.Abs(cross) <= epsilon
					? NetTopologySuite.Algorithm.OrientationIndex.Collinear
					: (cross > 0 ? NetTopologySuite.Algorithm.OrientationIndex.Left
											 : NetTopologySuite.Algorithm.OrientationIndex.Right);

				if (orientation == NetTopologySuite.Algorithm.OrientationIndex.Collinear)
				{
					newCoords.Add(splitPoint);
				}
			}
			newCoords.Add(coords.Last());

			return new LineString(newCoords.ToArray());
		}
		/// <summary>
		/// Maps each coordinate of geoSource to its index in ptsDest by exact X and Y, appending
		/// coordinates that are not found. An index equal to the previous one is skipped, so
		/// repeated consecutive vertices give one entry. For example, vertices A, B, B, C, A, with
		/// A at 3, C at 5 and B new at 10, give 3, 10, 5, 3.
		/// </summary>
		private List<int> createIndexLine(Geometry geoSource, List<Detria.Vec2> ptsDest)
		{
			List<int> lstIndex = new List<int>();
			int initialIndex = -1;
			var coordinates = geoSource.Coordinates;
			for (int i = 0; i < coordinates.Length; i++)
			{
				var coor = coordinates[i];
				int nIndex = ptsDest.FindIndex(it => it.x == coor.X && it.y == coor.Y);
				if (nIndex < 0)
				{
					ptsDest.Add(new Detria.Vec2(coor.X, coor.Y));
					initialIndex = ptsDest.Count - 1;
					lstIndex.Add(initialIndex);
					continue;
				}
				if (nIndex == initialIndex)
					continue;
				lstIndex.Add(nIndex);
				initialIndex = nIndex;
			}
			return lstIndex;
		}
		/// <summary>
		/// A line counts as a ring when its ends are closer than 7.5 percent of its length. A 200
		/// unit line with a 14 unit gap qualifies; one with a 16 unit gap does not.
		/// </summary>
		private bool isLineRing(LineString line)
		{
			double distEndPoints = line[0].Distance(line[line.Count - 1]);
			double len = line.Length;
			if (distEndPoints < len * 0.075) return true;
			return false;
		}
		private void HandleEmptyNameCurve(string xmlOfEmptyNameCurves)
		{
			this.ENCurveLoadHandler?.Invoke(xmlOfEmptyNameCurves);
		}

		/// <summary>
		/// Applies the edit to the element at SelectedElementPosition, and enables redraw only when
		/// the document reports success.
		/// </summary>
		public bool SetElementProperty(string elementData, bool state, double zmin, double zmax)
		{
			if (this.eltaVik.SelectSetElement(elementData, this.SelectedElementPosition, state, zmin, zmax))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}

		public bool SetTextsElementProperty(string elementData)
		{
			if (this.eltaVik.SelectTextsSetElement(elementData))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}

		public bool SelectWriteTemplate(string outputFile)
		{
			if (eltaVik == null)
			{
				return false;
			}
			else
			{
				return eltaVik.SelectWriteTemplate(outputFile);
			}
		}

		public bool SelectRemoveCurveStyle(int index)
		{
			if (this.eltaVik.SelectRemoveCurveStyle(this.SelectedElementPosition, index))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}

		public bool SelectRemovePointStyle()
		{
			if (this.eltaVik.SelectRemovePointStyle(this.SelectedElementPosition))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}

		public bool SelectMoveUpCurveStyle(int index)
		{
			if (this.eltaVik.SelectMoveUpCurveStyle(this.SelectedElementPosition, index))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}

		public bool SelectMoveDownCurveStyle(int index)
		{
			if (this.eltaVik.SelectMoveDownCurveStyle(this.SelectedElementPosition, index))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}

		public bool SelectCreateCurveStyle(CurveStyleType type, string data)
		{
			if (this.eltaVik.SelectCreateCurveStyle(this.SelectedElementPosition, type, data))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}

		public int RenameElement(string oldName, string newName, string layerName)
		{
			return eltaVik.RenameElement(oldName, newName, layerName);
		}

		/// <summary>
		/// The selection is refreshed only when the document reports a positive result.
		/// </summary>
		public int ResetCurveStyle(string curveName, string layerName, global::EltaVik.SigmaDrawerStyle.CurveView curveStyle)
		{
			string strData = curveStyle.SerialXml();
			int ret = eltaVik.ResetCurveStyle(curveName, layerName, (int)curveStyle.StyleType, strData);
			if (ret > 0)
			{
				this.Drawer.UpdateElementSelected();
			}
			return 0;
		}

		public bool SelectCreatePointStyle(string data)
		{
			if (this.eltaVik.SelectCreatePointStyle(this.SelectedElementPosition, data))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}


		/// <summary>
		/// A position of 0 or less means nothing is selected. layer is set to empty, and the
		/// document is not asked.
		/// </summary>
		public bool SelectGetLayerName(out string layer)
		{
			if (this.SelectedElementPosition <= 0)
			{
				layer = string.Empty;
				return false;
			}
			return this.eltaVik.SelectGetLayerName(this.SelectedElementPosition, out layer);
		}

		public bool SelectSetLayerByName(string layer)
		{
			if (this.eltaVik.SelectSetLayerByName(this.SelectedElementPosition, layer))
			{
				this.eltaVik.EnableRedraw(true);
				return true;
			}
			return false;
		}

		//显示和隐藏映射十字线
		public void EnableCrossLine(bool enable)
		{
			this.drawer1.EnableCrossLine = enable;
		}

		private void DrawViewer_SizeChanged(object sender, EventArgs e)
		{
			ReDrawWindow();
		}

		/// <summary>
		/// Keyboard-style scrolling: arrows move 30 pixels, and pages move the height from
		/// CalculateVOffset. The bar value is changed first, and the view then follows through
		/// ScrollHori or ScrollVert with type 2, which takes the proportional branch for any
		/// non-zero delta. Left and Up return at once when the bar is at its minimum. Right and
		/// Down pin the bar to Maximum when the step would pass it, and then leave the view where
		/// it is.
		/// </summary>
		private void ScrollScreenAndBar(ScrollKind kind)
		{
			int delta = 30;
			//0 水平左 1水平右 2 垂直上 3 垂直下 
			if (kind == ScrollKind.Left)
			{
				if (scrollH.Minimum == scrollH.Value)
				{
					return;
				}
				int nValue = scrollH.Value - delta;
				if (nValue < scrollH.Minimum)
				{
					nValue = scrollH.Minimum;
				}
				else
				{
					scrollH.Value = nValue;
					ScrollHori(0, 2, -delta);
				}
			}
			else if (kind == ScrollKind.Right)
			{
				int nValue = scrollH.Value + delta;
				if (nValue > scrollH.Maximum)
				{
					scrollH.Value = scrollH.Maximum;
				}
				else
				{
					scrollH.Value = nValue;
					ScrollHori(0, 2, delta);
				}
			}
			else if (kind == ScrollKind.Up)
			{
				if (scrollV.Minimum == scrollV.Value)
				{
					return;
				}
				int nValue = scrollV.Value - delta;
				if (nValue < scrollV.Minimum)
				{
					nValue = scrollV.Minimum;
				}
				scrollV.Value = nValue;
				ScrollVert(1, 2, -delta);
			}
			else if (kind == ScrollKind.Down)
			{
				int nValue = scrollV.Value + delta;
				if (nValue > scrollV.Maximum)
				{
					scrollV.Value = scrollV.Maximum;
				}
				else
				{
					scrollV.Value = nValue;
					ScrollVert(1, 2, delta);
				}
			}
			else if (kind == ScrollKind.PageDown)
			{
				// A page step does nothing once the bar is already at the matching end.
				if (scrollV.Value == scrollV.Maximum)
				{
					return;
				}
				// 转换成真实长度
				double offsetWorld;
				int nOffsetScreen;
				CalculateVOffset(out offsetWorld, out nOffsetScreen);
				int nValue = scrollV.Value + nOffsetScreen;
				if (nValue > scrollV.Maximum)
				{
					nValue = scrollV.Maximum;
				}
				scrollV.Value = nValue;
				ScrollVert(1, 2, nOffsetScreen);
			}
			else if (kind == ScrollKind.PageUp)
			{
				if (scrollV.Value == scrollV.Minimum)
				{
					return;
				}
				double offsetWorld;
				int nOffsetScreen;
				CalculateVOffset(out offsetWorld, out nOffsetScreen);
				int nValue = scrollV.Value - nOffsetScreen;
				if (nValue < scrollV.Minimum)
				{
					nValue = scrollV.Minimum;
				}
				scrollV.Value = nValue;
				ScrollVert(1, 2, -nOffsetScreen);
			}
		}
		/// <summary>
		/// 一个PageDown或PageUp的高度,不足一个时，以实际大小为准。
		/// </summary>
		private void CalculateVOffset(out double offsetW, out int offsetS)
		{
			offsetW = 0;
			offsetS = 0;
			double realHeightMax = Math.Abs(eltaVik.GetRealHeight(scrollV.Maximum));
			if (realHeightMax < 1)
			{
				return;
			}
			double realHeightView = Math.Abs(eltaVik.GetRealHeight(drawer1.Height));
			double dHeight = scrollV.Maximum * realHeightView / realHeightMax;
			offsetS = (int)dHeight;
			offsetW = realHeightView;
		}
		//----------scoll bar related-------end

		private void OnChangeLayer(string eventKind)
		{
			this.ChangeLayerEvent?.Invoke(eventKind);
		}
		/// <summary>
		/// Prefers the drawer's own status text; otherwise asks the document for the coordinate
		/// text at the pointer. With neither, MouseMoveEvent is not raised.
		/// </summary>
		private void drawer1_MouseMove(object sender, MouseEventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(drawer1.MouseMoveInfo))
			{
				this.MouseMoveEvent?.Invoke(drawer1.MouseMoveInfo);
			}
			else
			{
				string info = string.Empty;
				if (eltaVik != null)
				{
					eltaVik.GetMouseMoveXY(e.X, e.Y, ref info);
					this.MouseMoveEvent?.Invoke(info);
				}
			}
		}

		public void InsertCommonCommand(string text, EventHandler handler, bool needElement = true, DrawElementType elementType = DrawElementType.None)
		{
			this.drawer1?.InsertCommonCommand(text, handler, needElement, elementType);
		}

		public List<DrawerElementProperty> GetDataByLayer(string layerName)
		{
			return drawer1?.GetDataByLayer(layerName);
		}

		public List<DrawerElementProperty> GetLayerCurve(string layerName)
		{
			return drawer1?.GetLayerCurve(layerName);
		}

		public List<DrawerElementProperty> GetSelectedElements()
		{
			return drawer1?.GetSelectedElements();
		}

		public void ViewExtendCenter()
		{
			this.drawer1.ViewExtendCenter();
		}


		public void ViewExtendWidth()
		{
			this.drawer1.ViewExtendWidth();
		}


		//井口锁定功能下的垂直滚动条滚动处理
		private bool ScrollVertForWellPole(int nOrientation, int nType, int nValue)
		{
			EltaVikWellPoleXY geoWellPole = (EltaVikWellPoleXY)this.drawer1.Geo;
			if (geoWellPole.IsLockWellHead())
			{
				geoWellPole.ScrollVForLockWellHead(nType, scrollV.Value, scrollV.LargeChange, scrollV.SmallChange,
					scrollV.Minimum, scrollV.Maximum);

				return true;
			}
			int nClientHieght = drawer1.Height;
			double realHeight = eltaVik.GetRealHeight(nClientHieght);
			double nDeltaK = 0;
			int nCurBottom = scrollV.Value + scrollV.LargeChange;
			if (nType == 1)//down
			{
				nValue = scrollV.SmallChange;
				int nSettingValue = nValue;
				if (nCurBottom + nValue > scrollV.Maximum)
				{
					nSettingValue = scrollV.Maximum - nCurBottom;
				}
				if (nSettingValue < 0) nSettingValue = 0;
				scrollV.Value += nSettingValue;

				double nk = (1.0 * nSettingValue / nClientHieght);
				nDeltaK = realHeight * nk;

				needVScrollToBottom = true;
			}
			else if (nType == 0)//up
			{
				nValue = -scrollV.SmallChange;
				int nSettingValue = nValue;
				if (scrollV.Value + nValue < scrollV.Minimum)
				{
					nSettingValue = scrollV.Minimum - scrollV.Value;
				}
				if (nSettingValue > 0) nSettingValue = 0;
				scrollV.Value += nSettingValue;
				double nk = (1.0 * nSettingValue / nClientHieght);
				nDeltaK = realHeight * nk;

			}
			else
			{
				double nk = (1.0 * nValue / nClientHieght);
				nDeltaK = realHeight * nk;
			}

			eltaVik.Scroll(nOrientation, -nDeltaK);
			drawer1.EnableRedraw = true;
			drawer1.Invalidate();
			return true;

		}


		/// <summary>
		/// Horizontal counterpart without a well-head case. Arrow steps are clamped so the page end
		/// stays within Maximum and the value stays at or above Minimum, and the world shift keeps
		/// its sign as in ScrollHori.
		/// </summary>
		private bool ScrollHoriForWellPole(int nOrientation, int nType, int nValue)
		{
			int nClientWidth = drawer1.Width;
			double realValue = eltaVik.GetRealWidth(nValue);
			double realClientWidth = eltaVik.GetRealWidth(nClientWidth);
			double nDeltaK = 0;
			int nCurBottom = scrollH.Value + scrollH.LargeChange;
			if (nType == 1)//right
			{

				nValue = scrollH.SmallChange;

				int nSettingValue = nValue;
				if (nCurBottom + nValue > scrollH.Maximum)
				{
					nSettingValue = scrollH.Maximum - nCurBottom;
				}
				if (nSettingValue < 0) nSettingValue = 0;
				scrollH.Value += nSettingValue;
				double dValue = (1.0 * nSettingValue / nClientWidth);
				nDeltaK = realClientWidth * dValue;
			}
			else if (nType == 0)//left
			{
				nValue = -scrollH.SmallChange;
				int nSettingValue = nValue;
				if (scrollH.Value + nValue < scrollH.Minimum)
				{
					nSettingValue = scrollH.Minimum - scrollH.Value;
				}
				if (nSettingValue > 0) nSettingValue = 0;
				scrollH.Value += nSettingValue;
				double dValue = (1.0 * nSettingValue / nClientWidth);
				nDeltaK = realClientWidth * dValue;

			}
			else
			{
				double nk = (1.0 * nValue / nClientWidth);
				nDeltaK = realClientWidth * nk;
			}
			eltaVik.Scroll(nOrientation, nDeltaK);
			drawer1.EnableRedraw = true;
			drawer1.Invalidate();
			return true;

		}

		/// <summary>
		/// With the well head locked, the document scrolls by a signed SmallChange and the bar
		/// follows, clamped as in ScrollVertForWellPole. Otherwise, when the map is taller than the
		/// screen, the bar and the view move by the clamped step, as in ScrollByWheel. When the
		/// whole map height fits, only the view moves, limited by the distance between the map edge
		/// and the screen edge, and the bar stays put.
		/// </summary>
		private void ScrollByWheelForWellPole(bool bUp)
		{
			if (eltaVik == null) return;
			EltaVikWellPoleXY geoWellPole = (EltaVikWellPoleXY)this.eltaVik;
			if (geoWellPole.IsLockWellHead())
			{
				int preSetValue = scrollV.SmallChange;
				if (!bUp)
				{
					preSetValue = -scrollV.SmallChange;
				}
				geoWellPole.MouseWheelForLockWellHead(0, preSetValue, 0, 0);
				preSetValue = scrollV.SmallChange;

				if (!bUp)
				{
					int nCurBottom = scrollV.Value + scrollV.LargeChange + scrollV.SmallChange;
					if (nCurBottom > scrollV.Maximum)
					{
						preSetValue = scrollV.Maximum - (scrollV.Value + scrollV.LargeChange);
					}
					if (preSetValue < 0) preSetValue = 0;
					scrollV.Value += preSetValue;
				}
				else
				{
					preSetValue = -scrollV.SmallChange;
					int nSettingValue = scrollV.Value - scrollV.SmallChange;
					if (nSettingValue < scrollV.Minimum)
					{
						preSetValue = scrollV.Minimum - scrollV.Value;
						if (preSetValue > 0) preSetValue = 0;
					}
					scrollV.Value += preSetValue;
				}
			}
			else
			{
				double left = 0;
				double top = 0;
				double right = 0;
				double bottom = 0;
				Geo.GetMapRange(ref left, ref top, ref right, ref bottom);
				Rectangle rect = drawer1.ClientRectangle;
				double realLeft = 0;
				double realTop = 0;
				double realRight = 0;
				double realBottom = 0;
				Geo.GetScreenReal(rect.Left, rect.Top, rect.Right, rect.Bottom, ref realLeft, ref realTop, ref realRight, ref realBottom);
				bool bAllShow = false;
				// bAllShow is true when the map's world height is smaller than the height the
				// canvas shows.
				if ((top - bottom) < realTop - realBottom)
				{
					bAllShow = true;
				}
				int preSetValue = scrollV.SmallChange;
				if (!bAllShow)
				{
					if (!bUp)
					{
						int nCurBottom = scrollV.Value + scrollV.LargeChange + preSetValue;
						if (nCurBottom > scrollV.Maximum)
						{
							preSetValue = scrollV.Maximum - (scrollV.Value + scrollV.LargeChange);
						}
						if (preSetValue < 0) preSetValue = 0;
						scrollV.Value += preSetValue;
					}
					else
					{
						preSetValue = -preSetValue;
						int nSettingValue = scrollV.Value + preSetValue;
						if (nSettingValue < scrollV.Minimum)
						{
							preSetValue = scrollV.Minimum - scrollV.Value;
							if (preSetValue > 0) preSetValue = 0;
						}
						scrollV.Value += preSetValue;
					}
					int nClientHieght = drawer1.Height;
					double realHeight = eltaVik.GetRealHeight(nClientHieght);
					double nk = ((double)preSetValue / (double)nClientHieght);
					double nDeltaK = realHeight * nk;
					eltaVik.Scroll(1, -nDeltaK);
					drawer1.EnableRedraw = true;
					drawer1.Invalidate();
					drawer1.ScreenLocationChanged?.Invoke();
					return;
				}
				if (bUp)
				{
					double realShift = Geo.GetRealHeight(scrollV.SmallChange);
					if (bottom + realShift < realBottom)
					{
						realShift = realBottom - bottom;
					}
					// The up shift is capped at zero and the down shift floored at zero, so a
					// limit pointing the other way yields no movement.
					if (realShift > 0)
						realShift = 0;
					eltaVik.Scroll(1, realShift);
				}
				else
				{
					double realShift = -Geo.GetRealHeight(scrollV.SmallChange);
					if (top + realShift > realTop)
					{
						realShift = realTop - top;
					}
					if (realShift < 0)
						realShift = 0;
					eltaVik.Scroll(1, realShift);
				}
				drawer1.EnableRedraw = true;
				drawer1.Invalidate();
				drawer1.ScreenLocationChanged?.Invoke();
			}

		}
		//------井口锁定滚动条scoll bar related-------begin
		private void SetScrollBarForWellPole(object sender, EventArgs e)
		{
			if (eltaVik == null) return;
			ScrollArgs scArgs = e as ScrollArgs;
			int vMax = 0;
			int vMin = 0;
			int vChange = 0;

			int hMax = 0;
			int hMin = 0;
			int hChange = 0;
			eltaVik.SetScrollBar(ref hMax, ref vMax, ref hChange, ref vChange, ref hMin, ref vMin);

			if (hMax < 100)
				hMax = 100;
			if (vMax < 100)
				vMax = 100;

			if (hMin == 0)
			{
			}
			else
			{
				scrollH.Visible = true;
			}

			if (vMin == 0)
			{
			}
			else
			{
				scrollV.Visible = true;
			}
			Console.WriteLine($"set scroll bar vmax= {vMax}, vmin = {hMax}, vpos = {vMin}");
			if (hMax < scArgs.ScreenRect.Width)
			{
				// For example, a range of 300 on an 800 pixel screen becomes Maximum 320 with a
				// page of 320, so the thumb still fills the track.
				hMax += 20;
				hChange = hMax;
				hMin = 0;
			}

			if (vMax < scArgs.ScreenRect.Height)
			{
				vMax = scArgs.ScreenRect.Height;
				vChange = vMax;
				vMin = 0;
			}

			int hScrollMaxWidth = hMax;
			int vScrollMaxHeight = vMax;

			scrollH.Minimum = 0;
			scrollH.Maximum = hScrollMaxWidth;
			scrollH.LargeChange = (int)(hChange * largeScrollFactor + 0.5);
			scrollH.SmallChange = (int)(hChange * 0.2 + 0.5);

			if (hMin >= scrollH.Minimum && !(hMin > scrollH.Maximum))
			{
				scrollH.Value = hMin;
			}
			EltaVikWellPoleXY geoWellPole = (EltaVikWellPoleXY)this.eltaVik;
			if (geoWellPole.IsLockWellHead())
			{
				int nDefault = 0;
				int nVMax = 0;
				int nVChange = 0;
				int nVMin = 0;
				geoWellPole.SetScrollBarVRangeForLockWellHead(ref nVMax, out nVChange, out nVMin);
				scrollV.Minimum = 0;
				scrollV.Maximum = nVMax;
				scrollV.LargeChange = nVChange;
				scrollV.SmallChange = (int)(nVChange * 0.2 + 0.5);

				if (nVMin >= scrollV.Minimum && !(nVMin > scrollV.Maximum))
				{
					scrollV.Value = nVMin;
				}
			}
			else
			{
				scrollV.Minimum = 0;
				scrollV.Maximum = vMax;
				scrollV.LargeChange = vChange;
				scrollV.SmallChange = (int)(vChange * 0.2 + 0.5);
				if (vMin >= scrollV.Minimum && !(vMin > scrollV.Maximum))
				{
					scrollV.Value = vMin;
				}
			}
			if (this.drawer1.ScreenLocationChanged != null)
			{
				this.drawer1.ScreenLocationChanged();
			}
		}
		//------井口锁定滚动条scoll bar related-------end

		public void SetLockWellHead()
		{
			this.drawer1.SetLockWellHead();

			this.drawer1.ResetScrollbar();
		}


		/// <summary>
		/// The drawing is released even when disposing is false, and eltaVik is set to null so a
		/// second Dispose does not release it again.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (eltaVik != null)
			{
				eltaVik.Dispose();
				eltaVik = null;
			}

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Panel pnlScrollV;
		private System.Windows.Forms.VScrollBar scrollV;
		private System.Windows.Forms.Panel pnlScrollH;
		private System.Windows.Forms.HScrollBar scrollH;
		private System.Windows.Forms.Label lblBottomRight;
		private Drawer drawer1;
		private VRuler vRuler1;
		private HRuler hRuler1;

		/// <summary>
		/// Docked controls are laid out in reverse order of Controls.Add. The scroll panels
		/// therefore take the bottom and right edges first, then the rulers take the top and left
		/// of what remains, and drawer1, added first with Fill, gets the rest. Both bars start with
		/// Maximum 1 until SetScrollBar sets real ranges, and both raise Viewer_Scroll.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlMain = new System.Windows.Forms.Panel();
			this.drawer1 = new UCDraw.Drawer();
			this.vRuler1 = new UCDraw.VRuler();
			this.hRuler1 = new UCDraw.HRuler();
			this.pnlScrollV = new System.Windows.Forms.Panel();
			this.scrollV = new System.Windows.Forms.VScrollBar();
			this.pnlScrollH = new System.Windows.Forms.Panel();
			this.scrollH = new System.Windows.Forms.HScrollBar();
			this.lblBottomRight = new System.Windows.Forms.Label();
			this.pnlMain.SuspendLayout();
			this.pnlScrollV.SuspendLayout();
			this.pnlScrollH.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.Color.White;
			this.pnlMain.Controls.Add(this.drawer1);
			this.pnlMain.Controls.Add(this.vRuler1);
			this.pnlMain.Controls.Add(this.hRuler1);
			this.pnlMain.Controls.Add(this.pnlScrollV);
			this.pnlMain.Controls.Add(this.pnlScrollH);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(524, 329);
			this.pnlMain.TabIndex = 8;
			// 
			// drawer1
			// 
			this.drawer1.ActiveTool = UCDraw.DrawToolType.Default;
			this.drawer1.BackColor = System.Drawing.Color.White;
			this.drawer1.Bmp = null;
			this.drawer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.drawer1.DrawerOperation = DrawOperation.None;
			this.drawer1.DrawFileName = "";
			this.drawer1.EnableCrossLine = false;
			this.drawer1.EnableRedraw = true;
			this.drawer1.Geo = null;
			this.drawer1.IsTextInputing = false;
			this.drawer1.Location = new System.Drawing.Point(20, 20);
			this.drawer1.Margin = new System.Windows.Forms.Padding(0);
			this.drawer1.Name = "drawer1";
			this.drawer1.NeedShowMenu = true;
			this.drawer1.PaintingImage = null;
			this.drawer1.SelectedElementPosition = ((long)(0));
			this.drawer1.Size = new System.Drawing.Size(487, 292);
			this.drawer1.SymbolViewFlag = false;
			this.drawer1.TabIndex = 6;
			this.drawer1.ViewBackColor = System.Drawing.Color.White;
			this.drawer1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.drawer1_MouseMove);
			// 
			// vRuler1
			// 
			this.vRuler1.BackColor = System.Drawing.Color.White;
			this.vRuler1.Dock = System.Windows.Forms.DockStyle.Left;
			this.vRuler1.Location = new System.Drawing.Point(0, 20);
			this.vRuler1.Margin = new System.Windows.Forms.Padding(0);
			this.vRuler1.MinimumSize = new System.Drawing.Size(20, 0);
			this.vRuler1.Name = "vRuler1";
			this.vRuler1.Size = new System.Drawing.Size(20, 292);
			this.vRuler1.TabIndex = 8;
			// 
			// hRuler1
			// 
			this.hRuler1.AutoSize = true;
			this.hRuler1.BackColor = System.Drawing.Color.White;
			this.hRuler1.Dock = System.Windows.Forms.DockStyle.Top;
			this.hRuler1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
			this.hRuler1.Location = new System.Drawing.Point(0, 0);
			this.hRuler1.Margin = new System.Windows.Forms.Padding(0);
			this.hRuler1.MinimumSize = new System.Drawing.Size(0, 20);
			this.hRuler1.Name = "hRuler1";
			this.hRuler1.Size = new System.Drawing.Size(507, 20);
			this.hRuler1.TabIndex = 7;
			// 
			// pnlScrollV
			// 
			this.pnlScrollV.Controls.Add(this.scrollV);
			this.pnlScrollV.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlScrollV.Location = new System.Drawing.Point(507, 0);
			this.pnlScrollV.Margin = new System.Windows.Forms.Padding(0);
			this.pnlScrollV.Name = "pnlScrollV";
			this.pnlScrollV.Size = new System.Drawing.Size(17, 312);
			this.pnlScrollV.TabIndex = 4;
			// 
			// scrollV
			// 
			this.scrollV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollV.LargeChange = 2;
			this.scrollV.Location = new System.Drawing.Point(0, 0);
			this.scrollV.Maximum = 1;
			this.scrollV.Name = "scrollV";
			this.scrollV.Size = new System.Drawing.Size(17, 312);
			this.scrollV.TabIndex = 4;
			this.scrollV.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Viewer_Scroll);
			// 
			// pnlScrollH
			// 
			this.pnlScrollH.Controls.Add(this.scrollH);
			this.pnlScrollH.Controls.Add(this.lblBottomRight);
			this.pnlScrollH.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlScrollH.Location = new System.Drawing.Point(0, 312);
			this.pnlScrollH.Margin = new System.Windows.Forms.Padding(0);
			this.pnlScrollH.Name = "pnlScrollH";
			this.pnlScrollH.Size = new System.Drawing.Size(524, 17);
			this.pnlScrollH.TabIndex = 5;
			// 
			// scrollH
			// 
			this.scrollH.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollH.LargeChange = 2;
			this.scrollH.Location = new System.Drawing.Point(0, 0);
			this.scrollH.Maximum = 1;
			this.scrollH.Name = "scrollH";
			this.scrollH.Size = new System.Drawing.Size(507, 17);
			this.scrollH.TabIndex = 0;
			this.scrollH.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Viewer_Scroll);
			// 
			// lblBottomRight
			// 
			this.lblBottomRight.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblBottomRight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblBottomRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblBottomRight.Location = new System.Drawing.Point(507, 0);
			this.lblBottomRight.Name = "lblBottomRight";
			this.lblBottomRight.Size = new System.Drawing.Size(17, 17);
			this.lblBottomRight.TabIndex = 1;
			// 
			// DrawViewer
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pnlMain);
			this.Name = "DrawViewer";
			this.Size = new System.Drawing.Size(524, 329);
			this.SizeChanged += new System.EventHandler(this.DrawViewer_SizeChanged);
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			this.pnlScrollV.ResumeLayout(false);
			this.pnlScrollH.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion

		/// <summary>
		/// Ignored without a document.
		/// </summary>
		public void EltaVik_SetDocumentModified(bool modified) => eltaVik?.Sigma_SetDocumentModified(modified);
		/// <summary>
		/// After the document undoes a view change, the drawer is told so its dependents refresh.
		/// Returns false when there is no document or the document reports failure.
		/// </summary>
		public bool EltaVik_UndoView()
		{
			bool done = eltaVik != null && eltaVik.EltaVik_UndoView();
			if (done) drawer1.ViewChanged();
			return done;
		}
		/// <summary>
		/// Returns false without a document.
		/// </summary>
		public bool EltaVik_GetLayerSort() => eltaVik != null && eltaVik.Sigma_GetLayerSort();
		public void EltaVik_LayerSort(bool byType) => eltaVik?.Sigma_LayerSort(byType);
    }
}
