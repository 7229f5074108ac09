/*
 * Hosts a drawing surface as a WinForms user control and routes mouse, menu and timer activity to
 * a table of drawing tools. The constructor turns on double-buffered self-painting, builds one
 * tool instance per DrawToolType slot and creates the range, selection and view helpers. Switching
 * tools goes through the ActiveTool setter: it ends the previous tool, may record a new default
 * tool, sends the new tool's item type to Geo and then starts that tool. Once the control loads, a
 * 20 ms timer keeps calling SynchronizeView while Geo is set. Outside updates to the mouse
 * position and view status are throttled through a SlowDownTimer before they touch Geo. Many
 * public delegate properties let the host react to selection, zoom, command and paint events.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.MemoryMappedFiles;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;
using EltaVik.Model;
using EltaVik.SigmaDrawerElement;
using EltaVik.SigmaDrawerUtil;
using EltaVik.UCDraw;
using EltaVik.UCDraw.Custom;
using EltaVik.UCDraw.Drawtool;
using EltaVik.UCDraw.DrawToolUcDraw;
using EltaVikDrawLib;
using ColumnSuite.Utils.Message;
using EltaVikDrawLib.Base;
using EltaVikDrawLib.DrawtLib;
using EltaVikDrawLib.EltaVikXYOperation;
using EltaVikDrawLib.SigmaDrawerElement;
using EltaVikDrawLib.SigmaDrawerElement.Base;
using EltaVikDrawLib.SigmaDrawerElement.ElementProperty;
using EltaVikDrawLib.SigmaDrawerStyle;
using EltaVikDrawLib.SigmaDrawerUtil;
using ColumnSuite.Forms;
using ColumnSuite.Resources;
using ColumnSuite.Resources.Common;
using static EltaVikDrawLib.EltaVikLib;
using EltaVikDrawLib.EltaVikXYOperation.WellPoleUtils;
using EltaVikDrawLib.SigmaDrawerUtil.WndProcess;
using System.Linq;
using EltaVik.UCDraw.Drawtool.TmpWellPole;
using SigmaDrawerElement;

namespace UCDraw
{
    public partial class Drawer : UserControl
    {
        public Drawer()
        {
            // UserPaint together with AllPaintingInWmPaint makes the control do all of its own
            // painting inside WM_PAINT, with no separate background erase. OptimizedDoubleBuffer
            // sends that painting through an off-screen buffer, which reduces flicker during
            // redraws.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);

            InitializeComponent();

            // Stays disabled until InvokeSelectedChanged reports a selected element of type
            // ESurface.
            surfaceMenuItem.Enabled = false;

            // These four line-type items are grouped so that item_Click can treat them as one
            // radio group, where checking one clears the other three.
            lineTypeMenuItems = new ToolStripMenuItem[] { straightLineMenuItem, splineMenuItem, rightAngleMenuItem, dragSegmentMenuItem };

            foreach (var item in lineTypeMenuItems)
            {
                item.Click += item_Click;
            }

            drawerRangeGetter = new RangeGetter(this);
            editSelector = new EditSelector(this);
            MouseWheel += Drawer_MouseWheel;
            viewOperation = new ViewOperation(this);

            // The array length equals the number of enum members, so indexing with a cast
            // DrawToolType stays in range only while the enum values run from zero with no gaps.
            // Any member not assigned below keeps a null slot.
            int toolTypeCount = Enum.GetValues(typeof(DrawToolType)).Length;
            tools = new DrawTool[toolTypeCount];

            // Each tool is created once here and reused for every later activation. The ActiveTool
            // setter reassigns SigmaDrawer and calls Start on the same instance each time it
            // becomes active.
            tools[(int)DrawToolType.Default] = new DrawToolDefault();
            tools[(int)DrawToolType.Select] = new DrawToolSelect();
            tools[(int)DrawToolType.Pointer] = new DrawToolPointer();

            tools[(int)DrawToolType.ViewWindow] = new DrawToolViewWindow();

            tools[(int)DrawToolType.DotDraw] = new DrawToolPoint();
            tools[(int)DrawToolType.CrossPointDraw] = new DrawToolCrossPoint();
            tools[(int)DrawToolType.CurveDraw] = new DrawToolCurve();
            tools[(int)DrawToolType.Proportion] = new DrawToolProportion();
            tools[(int)DrawToolType.RectangularCSGridDraw] = new DrawToolRectangularCSGrid();
            tools[(int)DrawToolType.RectangularNetGridDraw] = new DrawToolRectangularNetGrid();

            tools[(int)DrawToolType.RectangleDraw] = new DrawToolRectangle();
            tools[(int)DrawToolType.EllipseDraw] = new DrawToolEllipse();
            tools[(int)DrawToolType.ArcDraw] = new DrawToolArc();
            tools[(int)DrawToolType.ChordDraw] = new DrawToolChord();
            tools[(int)DrawToolType.PieDraw] = new DrawToolPie();
            tools[(int)DrawToolType.CircleDraw] = new DrawToolEquilateral();
            tools[(int)DrawToolType.TextDraw] = new DrawToolText();

            tools[(int)DrawToolType.BreakDraw] = new DrawToolBreakDirect();
            tools[(int)DrawToolType.BreakPickup] = new DrawToolBreak();
            tools[(int)DrawToolType.Delete] = new DrawToolDelete();
            tools[(int)DrawToolType.DeleteIn] = new DrawToolDeleteIn();
            tools[(int)DrawToolType.DeleteOut] = new DrawToolDeleteOut();
            tools[(int)DrawToolType.CurveExtend] = new DrawToolExtendCurve();
            tools[(int)DrawToolType.CurveTrim] = new DrawToolTrimCurve();
            tools[(int)DrawToolType.CurveClose] = new DrawToolCloseCurve();
            tools[(int)DrawToolType.CurveMoveName] = new DrawToolMoveCurveName();
            tools[(int)DrawToolType.LinkCurve] = new DrawToolLinkCurve();
            tools[(int)DrawToolType.MergeCurve] = new DrawToolMergeCurve();
            tools[(int)DrawToolType.ReverseCurve] = new DrawToolReverseCurve();
            tools[(int)DrawToolType.CurveNameToZ] = new DrawToolNameToZ();
            tools[(int)DrawToolType.CurveZToName] = new DrawToolZToName();
            tools[(int)DrawToolType.CurveEmptyName] = new DrawToolFindCurveOfEmptyName();
            tools[(int)DrawToolType.CopyRangeAsImage] = new DrawToolCopyRangeAsImage();

            tools[(int)DrawToolType.LeftAlignment] = new DrawToolLeftAlignment();
            tools[(int)DrawToolType.RighttAlignment] = new DrawToolRightAlignment();
            tools[(int)DrawToolType.TopAlignment] = new DrawToolTopAlignment();
            tools[(int)DrawToolType.BottomAlignment] = new DrawToolBottomAlignment();
            tools[(int)DrawToolType.HCenterAlignment] = new DrawToolHCenterAlignment();
            tools[(int)DrawToolType.VCenterAlignment] = new DrawToolVCenterAlignment();

            tools[(int)DrawToolType.DisplayOrderTop] = new DrawToolDisplayOrderTop();
            tools[(int)DrawToolType.DisplayOrderBottom] = new DrawToolDisplayOrderBottom();
            tools[(int)DrawToolType.DisplayOrderFront] = new DrawToolDisplayOrderFront();
            tools[(int)DrawToolType.DisplayOrderBack] = new DrawToolDisplayOrderBack();

            tools[(int)DrawToolType.HorizontalMirror] = new DrawToolHorizontalMirror();
            tools[(int)DrawToolType.VerticalMirror] = new DrawToolVerticalMirror();

            tools[(int)DrawToolType.EditCurveNode] = new DrawToolEditCurveNode();
            tools[(int)DrawToolType.EditWellBranchCurve] = new DrawToolEditWellBranchCurve(); //配骨架工具
            tools[(int)DrawToolType.CurveSmooth] = new DrawToolCurveSmooth();

            tools[(int)DrawToolType.RangeCutOut] = new DrawToolCutOutByRect();
            tools[(int)DrawToolType.PointCutout] = new DrawToolCutOutByPickup();
            tools[(int)DrawToolType.RangeCutIn] = new DrawToolCutInByRect();
            tools[(int)DrawToolType.PointCutin] = new DrawToolCutInByPickup();
            tools[(int)DrawToolType.SurfaceVolume] = new DrawToolCalculateSurfaceVolume();
            tools[(int)DrawToolType.SurfaceZSet] = new DrawToolSurfaceSetZValue();
            tools[(int)DrawToolType.EditGridPoint] = new DrawToolEditGridPoint();

            tools[(int)DrawToolType.PointPropertyClear] = new DrawToolPointPropertyClear();
            tools[(int)DrawToolType.PointPropertySet] = new DrawToolPointPropertySet();
            tools[(int)DrawToolType.CurvePropertyClear] = new DrawToolCurvePropertyClear();
            tools[(int)DrawToolType.CurvePropertySet] = new DrawToolCurvePropertySet();
            tools[(int)DrawToolType.HighLightTip] = new DrawToolHighLightTip();
            tools[(int)DrawToolType.ArcToCurve] = new DrawToolArcToCurve();
            tools[(int)DrawToolType.CurveZFromSurface] = new DrawToolCurveZFromSurface();
            tools[(int)DrawToolType.CalibrationTwo] = new DrawToolCalibrationTwo();
            tools[(int)DrawToolType.CalibrationFour] = new DrawToolCalibrationFour();
            tools[(int)DrawToolType.Filling] = new DrawToolFilling();
            tools[(int)DrawToolType.SolidLink] = new DrawToolSolidLink();
            tools[(int)DrawToolType.SolidAuto] = new DrawToolSolidAuto();

            //改正负号
            tools[(int)DrawToolType.PositiveNegativeSign] = new DrawToolPositiveNegativeSign();
            tools[(int)DrawToolType.DeleteInEx] = new DrawToolDeletionCondition();
            tools[(int)DrawToolType.SaveAsSymbol] = new DrawToolSaveAsSymbol();
            tools[(int)DrawToolType.FractionPoint] = new DrawToolFractionPoint();
            tools[(int)DrawToolType.CurveNameSetting] = new DrawToolCurveNameSetting();
            tools[(int)DrawToolType.CurveBroaden] = new DrawToolCurveBroaden();
            tools[(int)DrawToolType.FaultSimplify] = new DrawToolFaultSymply();
            tools[(int)DrawToolType.ContourName] = new DrawToolContourName();
            tools[(int)DrawToolType.CopyRangeAsImageEx] = new DrawToolCopyRangeAsImageEx();
            tools[(int)DrawToolType.PolygonToImage] = new DrawToolCopyPolygonAsImage();
            tools[(int)DrawToolType.WellGroup] = new DrawToolWellGroup();
            tools[(int)DrawToolType.WellGroupEdit] = new DrawToolWellGroupEdit();
            tools[(int)DrawToolType.Measure] = new DrawToolMeasure();
            tools[(int)DrawToolType.Eraser] = new DrawToolEraser();

            //剖面绘制
            tools[(int)DrawToolType.WellPole] = new DrawToolWellPole();
            tools[(int)DrawToolType.WellSection] = new DrawToolWellSection();

            // The drawer gets its Graphics and owner later, in OnHandleCreated, because
            // CreateGraphics needs a window handle that does not exist yet at this point.
            gdiDrawer = new GdiDrawer();
        }

        /// <summary>
        /// 按键事件响应
        /// </summary>
        /// <param name="nVirtKey"></param>
        /// <returns></returns>
        [DllImport("user32.dll", CharSet = CharSet.Unicode, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetKeyState(int nVirtKey);

        

        /// <summary>
        /// Filled by SetNavigationEvent, which appends to this list on every call. Calling it twice
        /// with the same types leaves duplicates in the list.
        /// </summary>
        private List<DrawElementType> navigationTypes = new List<DrawElementType>();
        private bool enableRedraw = false;
        private string drawFileName = string.Empty;
        private bool isNewFile = true;
        private bool bShowBKGrird = false;
        private ViewOperation viewOperation = null;

        private FindReplaceDialog findReplaceDlg = null;
        /// <summary>
        /// The callee fills resMenuItemMap, which maps an int to a label and click handler pair,
        /// and sets iMenuNum. Both are passed by ref so the caller sees the filled results.
        /// </summary>
        public delegate void DeletateGetWellPoleDocContextMenu(ref Dictionary<int, KeyValuePair<string, EventHandler>> resMenuItemMap, ref int iMenuNum);
        public DeletateGetWellPoleDocContextMenu m_GetWellPoleDocContextMenu = null;

        // 当前是否显示路况视图
        private bool symbolViewFlag = false;

        /// <summary>
        /// 判断文档是否更改
        /// </summary>
        private bool isViewStatusChanged = false;

        private ToolStripMenuItem[] lineTypeMenuItems;
        private ViewFactor viewFactor;
        private RangeGetter drawerRangeGetter;
        private EditSelector editSelector;
        private Point2D firstPoint;
        private GdiDrawer gdiDrawer;
        /// <summary>
        /// Restored into activeTool by CancelViewPan, which bypasses the ActiveTool setter.
        /// </summary>
        private DrawToolType lastTool;
        /// <summary>
        /// Index into tools for the current tool. Change it through ActiveTool so that End and
        /// Start run on the tools and Geo gets the new item type.
        /// </summary>
        private DrawToolType activeTool;
        private DrawTool[] tools;
        private System.Windows.Forms.Timer timer;
        private SlowDownTimer slowTimer;
        private WellPoleWndCallback mWndCallback;

        /// <summary>
        /// SetMouseLocation, SetViewStatus and DrawerXY use this without a null check, so it has to
        /// be assigned before any of them runs.
        /// </summary>
        private EltaVikXY geo = null;
        private RectangleD mapRange = RectangleD.Empty;
        private bool enableCrossLine = false;
        /// <summary>
        /// Starts as Select and changes only when ActiveTool is set to Select, Default or
        /// WellGroupEdit. RestoreTool, RestoreToolDefault and the Finsih pseudo-tool all return to
        /// this value.
        /// </summary>
        private DrawToolType defaultTool = DrawToolType.Select;
        private Color viewBackColor = Color.White;
        /// <summary>
        /// Starts at (-1,-1), the same point that EnableCrossLine passes to DrawCrossLine.
        /// SetMouseLocation later stores a clamped screen position here.
        /// </summary>
        private Point ptMousePreview = new Point(-1, -1);
        private DrawerToolTip toolTip = new DrawerToolTip();
        private MemoryMappedFile mmfMousePos = null;
        private MemoryMappedViewAccessor accessorMousePos = null;
        private MemoryMappedFile mmfViewStatus = null;
        private MemoryMappedViewAccessor accessorViewStatus = null;
        /// <summary>
        /// Holds the position that SetMouseLocation derives by removing Geo's origin and scale from
        /// the incoming coordinates.
        /// </summary>
        private double mouseX = 0d;
        private double mouseY = 0d;
        public EltaVikXY.eViewType mViewType;
        private bool bOnContextMenu = false;
        private Bitmap paintingImage = null;
        private ViewOperationKind viewKindBeforeSpace;
        private bool isKeyHolding = false;
        private FormSecAutoArea SecAutoAreaForm = null;
        private SelectionMode currentInternalMode = SelectionMode.None;
        private IContainer components = null;

        private ContextMenuStrip ctmCurve;
        private ToolStripMenuItem tsmiCurveNext;
        private ToolStripMenuItem MergeToolStripMenuItem;
        private ToolStripMenuItem AutoClosedToolStripMenuItem;
        private ToolStripMenuItem StatusToolStripMenuItem;
        private ToolStripMenuItem straightLineMenuItem;
        private ToolStripMenuItem CancelToolStripMenuItem;
        private ToolStripMenuItem EndToolStripMenuItem;
        private ContextMenuStrip ctmCommon;
        private ToolStripMenuItem showCoordinateMenuItem;
        private ToolStripMenuItem cutMenuItem;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem pasteMenuItem;
        private ContextMenuStrip ctmDefault;
        private ToolStripMenuItem tmiDefaultCopy;
        private ToolStripMenuItem tmiDefaultPaste;
        private ToolStripMenuItem tmiDefaultCut;
        private ToolStripMenuItem editMenuItem;
        private ContextMenuStrip ctmOkCancel;
        private ToolStripMenuItem confirmCaptureMenuItem;
        private ToolStripMenuItem cancelCaptureMenuItem;
        private ToolStripMenuItem splineMenuItem;
        private ToolStripMenuItem surfaceMenuItem;
        private ToolStripMenuItem contourMenuItem;
        private ToolStripMenuItem surfaceSmoothMenuItem;
        private ToolStripMenuItem statisticsMenuItem;
        private ToolStripMenuItem saveAsMenuItem;
        private ToolStripMenuItem editGridNodeMenuItem;
        private ToolStripMenuItem editGridNormalizationMenuItem;
        private ToolStripMenuItem editGenerationBoundaryMenuItem;
        private ToolStripMenuItem editGridExpansionMenuItem;
        private ToolStripMenuItem onlySaveHaveDataPointMenuItem;
        private ToolStripMenuItem editColorCodeIntervalMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem changeTypeMenuItem;
        private ToolStripMenuItem changeToCurrentLayerMenuItem;
        private ToolStripMenuItem setCurrentLayerMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem displaOrderTopMenuItem;
        private ToolStripMenuItem displayOrderBottomMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem pasteToCurrentLayerMenuItem;
        private ToolStripMenuItem pasteToCurrentLayer2MenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem aboutObjectMenuItem;
        private ToolStripMenuItem rightAngleMenuItem;
        private ContextMenuStrip ctmFilling;
        private ToolStripMenuItem cancelMenuItem;
        private ToolStripMenuItem endMenuItem;
        private ToolStripMenuItem tsmiCurveSetRefer;
        private ToolStripMenuItem btnCurveAddNode;
        private ToolStripMenuItem btnCurveDeleteNode;
        private ToolStripMenuItem tsmiMakeGroup;
        private ToolStripMenuItem tsmiUnGroup;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolSeperatorCommon;
        private ToolStripMenuItem tsmiCancelAll;
        private ToolStripMenuItem btnCurveDeleteMultNode;
        private ToolStripMenuItem tmiSelectRange;
        private ToolStripMenuItem tsmiRebuitMesh;
        private ToolStripMenuItem tsmiGridVolumn;
        private ToolStripMenuItem tsmiGridSetZ;
        private ToolStripMenuItem tmiSelectSameProperty;
        private ToolStripMenuItem tsmiWellGroupData;
        private ToolStripMenuItem SetVtkMainMeshMenuItem;
        private ToolStripMenuItem LegendAddToolStripMenuItem;
        private ToolStripMenuItem tsmiWellgroupClone;
        private ToolStripMenuItem DisperseMetaEmf;
        private ContextMenuStrip ctmWellPole;
        private ToolStripMenuItem ToolStripMenuItemAddWellTrack;
        private ContextMenuStrip ctmWellTrack;
        private ToolStripMenuItem ToolStripMenuItemWellTrackDel;
        private ToolStripMenuItem ToolStripMenuItemWellTrackAdd;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem ToolStripMenuItemMergerLeftTrack;
        private ToolStripMenuItem ToolStripMenuItemMergeRightTrack;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem ToolStripMenuItemEditTrackData;
        private ContextMenuStrip ctmWellGroupTrack;
        private ToolStripMenuItem toolStripMenuItemGroupTrackDel;
        private ToolStripMenuItem toolStripMenuItemGroupTrackAdd;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem toolStripMenuItemGroupTrackMergeLeft;
        private ToolStripMenuItem toolStripMenuItemGroupTrackMergeRight;
        private ContextMenuStrip ctmWellObjInTrack;
        private ToolStripMenuItem ToolStripMenuItemDelWellObjInTrack;
        private ContextMenuStrip contextMenuStripPictureInTrack;
        private ToolStripMenuItem ToolStripMenuItemDelPictureInTrack;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem ToolStripMenuItemImportPicutreInTrack;
        private ToolStripMenuItem WellTestingColumnSelectRange;
        private ToolStripMenuItem WellSelectRange;
        private ToolStripMenuItem dragSegmentMenuItem;
        private ToolStripMenuItem SecReservesArea;

        /// <summary>
        /// 是否显示右键菜单
        /// </summary>
        public bool NeedShowMenu { get; set; } = true;

        /// <summary>
        /// 判断是否是文本输入状态
        /// </summary>
        public bool IsTextInputing { get; set; } = false;

        public bool RecoverMode { get; set; } = false;

        public int DrawerOperation { get; set; } = 0;

        public Point ImgLocation { get; set; } = new Point(0, 0);

        public EltaVikDrawLib.EltaVikWellPoleXY.NewWellInfo mNewWellInfo = new EltaVikDrawLib.EltaVikWellPoleXY.NewWellInfo();
        #region 属性
        /// <summary>定制函数，用户自己编写</summary>
        public EventHandler<MultiElementArgs> SelectedMultiElements { get; set; }
        /// <summary>定制函数，用户自己编写</summary>
        public DrawerElementMovedEventHandler ElementMovedEvent;
        /// <summary>定制函数，用户自己编写</summary>
        public EventHandler<List<DrawerElementProperty>> ElementsMovedEvent;
        /// <summary>定制函数，用户自己编写</summary>
        public EventHandler<ElementArgs> SelectedElementChanged { get; set; }
        /// <summary>定制函数，用户自己编写</summary>
        public event EventHandler<EventArgs> SetScrollBar;
        /// <summary>定制函数，用户自己编写</summary>
        public DrawerMouseMoveEventHandler DrawerOnMouseMoveEvent;
        /// <summary>定制函数，用户自己编写</summary>
        public EventHandler<EventArgs> DrawerGotFocus { get; set; }
        /// <summary>定制函数，用户自己编写</summary>
        public DrawerEndHandler DrawerEnd { get; set; }
        /// <summary>定制函数，用户自己编写</summary>
        public RedrawedEventHandler RedrawedEvent { get; set; }
        /// <summary>定制函数，用户自己编写</summary>
        public DrawerChangedViewWindowEventHandler DrawerChangedViewWindowEvent;
        /// <summary>定制函数，用户自己编写</summary>
        public DrawerChangedViewBySynchronizeEventHandler DrawerChangedViewBySynchronizeEvent;
        public DrawerScreenLocationChangedHandler ScreenLocationChanged { get; set; }
        public DrawerNeedOverlay NeedOverlayEvent { get; set; }

        public DrawerZoomHandler DrawerZoomIn { get; set; }
        public DrawerZoomHandler DrawerZoomOut { get; set; }
        public DrawerZoomHandler DrawerViewAll { get; set; }
        public DrawerCurveAddNodeHandler CurveAddNode { get; set; }
        public DrawerCurveDeleteNodeHandler CurveDeleteNode { get; set; }
        public DrawerPrintPreviewHandler DrawerPrintPreview { get; set; }
        public DrawerScrollHandler DrawerScroll { get; set; }
        public DrawerWheelHandler DrawerWheel { get; set; }
        public CommandExecutionHandler DrawerCommandStart { get; set; }
        public CommandExecutionHandler DrawerCommandFinish { get; set; }
        public DrawerViewPanHander DrawerViewPan { get; set; }
        public DrawerChangeLayerEvent ChangeLayerEvent { get; set; }
        public DrawerMouseDownHandler MouseDownHandler { get; set; }
        public DrawerEmptyNameCurveHandler ENCurveLoadHandler { get; set; }
        public DrawerViewHandler GetLengthAngleEvent { get; set; }
        public DrawerOnPaintHandler DrawerOnPaint { get; set; }
        public ShowNavigationEventHandler ShowNavigationEvent { get; set; }
        public WaitProgressEventHandler WaitProgressEvent { get; set; }
        public SetVtkMainMeshHandler SetVtkMainMeshEvent { get; set; }
        public Bitmap Bmp { get; set; }

        /// <summary>
        /// 鼠标移动时的摸个提示信息
        /// </summary>
        public string MouseMoveInfo { get; set; }

        /// <summary>
        /// A plain flag exposed to the host. Nothing in this class sets it besides the property's
        /// own setter.
        /// </summary>
        public bool IsViewStatusChanged
        {
            get { return isViewStatusChanged; }
            set { isViewStatusChanged = value; }
        }

        /// <summary>比如定义矩形绘制区域，显示时使用辅助资源对象</summary>
        public GdiDrawer AssistDrawer { get => gdiDrawer; }

        /// <summary>绘制器配置参数</summary>
        public DrawerConfig Configuration { get => DrawerConfig.Instance; }
        #endregion

        #region 通用方法
        /// <summary>
        /// ToArray copies the incoming list, so later changes to the caller's list do not reach
        /// navigationTypes. A null list throws here. The handler replaces any earlier one instead
        /// of being chained to it.
        /// </summary>
        public void SetNavigationEvent(List<DrawElementType> elementTypes, ShowNavigationEventHandler eventHandler)
        {
            navigationTypes.AddRange(elementTypes.ToArray());
            ShowNavigationEvent = eventHandler;
        }

        /// <summary>
        /// Returns a reference to the field itself, so a caller can assign a new RangeGetter
        /// through the returned ref and the drawer will use it.
        /// </summary>
        public ref RangeGetter GetRangeGetter()
        {
            return ref drawerRangeGetter;
        }

        public RangeGetter DrawerRangeGetter
        {
            get => drawerRangeGetter;
            set => drawerRangeGetter = value;
        }

        /// <summary>
        /// 是否允许重绘
        /// </summary>
        public bool EnableRedraw
        {
            get => enableRedraw;
            set
            {
                enableRedraw = value;
            }
        }
        /// <summary>
        /// 是否允许显示十字线
        /// </summary>
        public bool EnableCrossLine
        {
            get
            {
                return enableCrossLine;
            }
            set
            {
                enableCrossLine = value;
                // Drawing happens only after OnHandleCreated has attached a Graphics. Before that
                // point, the flag is just stored. Enabling draws the cross line at (-1,-1) over
                // the full client size, and disabling calls DrawOldCrossLine over the same area.
                if (gdiDrawer != null && gdiDrawer.G != null)
                {
                    if (enableCrossLine)
                        gdiDrawer.DrawCrossLine(new Point(-1, -1), 0, 0, Width, Height);
                    else
                        gdiDrawer.DrawOldCrossLine(0, 0, Width, Height);
                }
            }
        }

        public RectangleD MapRange
        {
            get => mapRange;
            set => mapRange = value;
        }

        public EltaVikXY Geo
        {
            get => geo;
            set
            {
                geo = value;
            }
        }

        /// <summary>
        /// Reads the handle straight from Geo, so reading this property while Geo is null throws
        /// NullReferenceException.
        /// </summary>
        public IntPtr DrawerXY
        {
            get => geo.GetDrawerXy();
        }

        public bool SymbolViewFlag
        {
            get
            {
                return symbolViewFlag;
            }
            set
            {
                symbolViewFlag = value;
            }
        }

        public Color ViewBackColor
        {
            get
            {
                return viewBackColor;
            }
            set
            {
                viewBackColor = value;
                // Only the R, G and B channels reach Geo, so alpha is dropped. If Geo is still
                // null, the color is only kept in the field.
                if (geo != null)
                    geo.SetViewBackcolor(viewBackColor.R, viewBackColor.G, viewBackColor.B);
            }
        }
        /// <summary>当前绘图工具</summary>
        public DrawTool ActiveDrawTool { get { return tools[(int)ActiveTool]; } }
        /// <summary>当前工具类型</summary>
        public DrawToolType ActiveTool
        {
            get { return activeTool; }
            set
            {
                // Returns early while the tool table is not built yet, for example if this setter
                // runs before the constructor has filled tools.
                if(tools == null)
                {
                    return;
                }
                // Setting the current tool again does nothing: there is no redraw and no End or
                // Start, so the tool keeps its in-progress state.
                if (activeTool == value)
                    return;
                Console.WriteLine("ActiveTool Get ReDraw");
                ReDraw();
                DrawToolType prevType = activeTool;
                activeTool = value;
                // Finsih is not a real tool. It means "go back to the default tool". prevType
                // still holds the tool being left, so that tool still gets End below.
                if (value == DrawToolType.Finsih)
                {
                    activeTool = defaultTool;
                }
                // This tool needs the position of the selected polygon before it starts, so the
                // position is read from Geo here. Geo is not null-checked at this step.
                if (activeTool == DrawToolType.PolygonToImage)
                {
                    long polPosition = Geo.SelectGetPolygon();
                    (tools[(int)activeTool] as DrawToolCopyPolygonAsImage).PolygonPosition = polPosition;
                }
                // End runs after activeTool already points at the new tool, so code inside End
                // that reads ActiveTool sees the new one.
                if (tools[(int)prevType] != null)
                    tools[(int)prevType].End();

                // The check is on value, not activeTool. Passing Finsih therefore never changes
                // defaultTool. For example, after ActiveTool = WellGroupEdit, a later
                // RestoreTool() returns to WellGroupEdit instead of Select.
                if (value == DrawToolType.Select || value == DrawToolType.Default || value == DrawToolType.WellGroupEdit)
                    defaultTool = value;

                // If Geo is null, the setter returns after the old tool has ended and activeTool
                // has changed. The new tool is then not started and gets no SigmaDrawer.
                DrawItemType itemType = tools[(int)activeTool].ItemType;
                if (Geo == null)
                    return;
                // Pan and window tools return before SetItem, SigmaDrawer and Start, so this
                // setter never starts them.
                if (itemType == DrawItemType.ITEM_VIEW_PAN || itemType == DrawItemType.ITEM_VIEW_WINDOW)
                    return;
                Geo.SetItem((int)itemType);

                // SigmaDrawer is set before Start, so Start can already use this drawer.
                tools[(int)activeTool].SigmaDrawer = this;
                tools[(int)activeTool].Start();
            }
        }

        /// <summary>
        /// 工具执行完成，自动恢复之前工具
        /// </summary>
        /// <param name="typeSender">传入工具类型，是当前类型才恢复之前工具</param>
        public void RestoreTool(DrawToolType typeSender = DrawToolType.Default)
        {
            // A call from a tool that is no longer active does nothing. With the default argument,
            // the switch happens only when the Default tool is currently active.
            if (typeSender == activeTool)
                ActiveTool = defaultTool;
        }

        public void RestoreToolDefault()
        {
            // Unlike RestoreTool, this switches whichever tool is active, but only when it differs
            // from defaultTool, so the setter's redraw is not triggered for nothing.
            if (activeTool != defaultTool)
                ActiveTool = defaultTool;
        }

        public void EnableHeighLight(bool enable)
        {
            // Each call flips the highlight tool's Enable flag from its current state, so two
            // calls in a row bring back the original setting.
            if (tools[(int)DrawToolType.HighLightTip] is DrawToolHighLightTip hTip)
                hTip.Enable = !hTip.Enable;
        }

        /// <summary>
        /// 根据设置的插数点数方式完成曲线插值
        /// 比作用是密化单条随机曲线的点数
        /// </summary>
        public void CurveExcuteDensity()
        {
            // Delegates to a static helper that works on this drawer's current state.
            DrawToolCurveDensityNode.ExcuteDensity(this);
        }
        /// <summary>
        /// 首尾相连
        /// </summary>
        /// <param name="deleteOrignalCurves">是否删除被连接的源曲线</param>
        /// <returns>0-失败 1-连线成功 2-首尾相连 3-闭合成功</returns>
        public int CurveConnect(bool deleteOrignalCurves)
        {
            // Passes the drawer and the delete flag through and returns the helper's result code
            // unchanged.
            return DrawToolCurveConnect.Excute(this, deleteOrignalCurves);
        }
        public void CurveRedundancy()
        {
            // Delegates to a static helper that works on this drawer's current state.
            DrawToolCurveRedundancy.ExcuteRedundancy(this);
        }

        long selectedElementPosition = 0;



        public void ShowTipInfo(string tipInfo, Point postion)
        {
            // Shows the text 22 pixels below the given point so that it sits under the cursor, for
            // 5000 ms. Active is set afterwards so that HideTipInfo can switch the tooltip off by
            // clearing it.
            toolTip.Show(tipInfo, this, postion.X, postion.Y + 22, 5000);
            toolTip.Active = true;
        }

        public void HideTipInfo()
        {
            // Deactivating the tooltip hides it without changing the text that was last shown.
            toolTip.Active = false;
        }

        public void CommandStart(DrawToolType toolType)
        {
            // Raised only when a host handler is attached, so a drawer without a host listener
            // runs commands silently.
            if (DrawerCommandStart != null)
                DrawerCommandStart(toolType);
        }

        public void CommandFinish(DrawToolType toolType)
        {
            // Same rule as CommandStart: nothing is raised unless a handler is attached.
            if (DrawerCommandFinish != null)
                DrawerCommandFinish(toolType);
        }

        public void CancelViewPan()
        {
            // Writes the field directly, so the tools get no End or Start, no redraw happens, and
            // Geo keeps the item type of the pan tool.
            activeTool = lastTool;
        }

        public string DrawFileName
        {
            get => drawFileName;
            set => drawFileName = value;
        }
        #endregion

        private void Drawer_Load(object sender, EventArgs e)
        {
            // A WinForms timer ticks on the UI thread. With a 20 ms interval that is at most about
            // 50 SynchronizeView calls per second, and only while Geo is set.
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 20;
            timer.Tick += Timer_Tick;
            timer.Start();

            // SetMouseLocation and SetViewStatus go through this instance, so they need Load to
            // have run first. Before that, slowTimer is still null.
            slowTimer = new SlowDownTimer(1);
        }

        private void ContextMenuStrip_Opened(object sender, EventArgs e)
        {
            // Records that a context menu is open. Nothing in this class resets the flag.
            bOnContextMenu = true;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (geo != null)
                SynchronizeView();
        }

        /// <summary>
        /// An idle handler with an empty body.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
        }

        #region 处理鼠标位置共享
        public void SetMouseLocation(double dx, double dy)
        {
            // The incoming point is converted back through Geo's origin and scale. For example,
            // dx=150, OrgX=100, ScaleX=2 gives mouseX=25. dy=80, OrgY=100, ScaleY=2 gives mouseY =
            // -(80-100)/2 = 10, because the y term has its sign flipped.
            slowTimer.Invoke(this, () =>
            {
                mouseX = (dx - geo.GetOrgX()) / geo.GetScaleX();
                mouseY = -(dy - geo.GetOrgY()) / geo.GetScaleY();

                //计算当前的屏幕坐标Point
                int screenX = (int)geo.GetScreenX(dx);
                int screenY = (int)geo.GetScreenY(dy);

                //安全检查，防止坐标超出控件的范围
                screenX = Math.Max(0, Math.Min(screenX, this.Width - 1));
                screenY = Math.Max(0, Math.Min(screenY, this.Height - 1));

                ptMousePreview.X = screenX;
                ptMousePreview.Y = screenY;
            }
            );
        }

        public void SetViewStatus(double left, double top, double scaleX, double scaleY)
        {
            // The new view goes into Geo first, so the scrollbar, the ruler and the redraw that
            // follow all work from the updated origin and scale.
            slowTimer.Invoke(this, () =>
            {
                geo.SetViewStatus(left, top, scaleX, scaleY);
                ResetScrollbar();
                ResetRuler();
                ReDraw();
            }
            );
        }

        /// <summary>
        /// Forwards the length and angle text only when a host handler is attached.
        /// </summary>
        private void getLengthAngle(string info)
        {
            if (GetLengthAngleEvent != null)
                GetLengthAngleEvent(info);
        }
        #endregion

        /// <summary>
        /// Called when [pick point].
        /// </summary>
        public Action<string, string, int> PointPickedAction;

        public CacheHDC GetCacheHDC()
        {
            // Wraps whatever Bmp currently holds. If the host has not assigned Bmp, the cache gets
            // null.
            CacheHDC cache = new CacheHDC(Bmp);
            return cache;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // base.OnHandleCreated runs first so the handle exists before CreateGraphics. If the
            // handle is recreated, this runs again and gives gdiDrawer a new Graphics for the new
            // window.
            base.OnHandleCreated(e);
            {
                gdiDrawer.G = CreateGraphics();
                gdiDrawer.Owner = this;
            }
        }

        private void item_Click(object sender, EventArgs e)
        {
            // Clicking an item that is already checked returns at once, so the active tool does
            // not run the same line-type command twice.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null || item.Checked)
                return;
            // The item's Tag holds the command string for the active tool. A null or empty Tag
            // skips Execute, but the check marks below are still moved to this item.
            var comm = item.Tag?.ToString();
            if (!string.IsNullOrEmpty(comm))
            tools[(int)activeTool].Execute(comm);

            // Leaves exactly one item of the line-type group checked: the one that was clicked.
            foreach (var menuItem in lineTypeMenuItems)
            {
                menuItem.Checked = menuItem == item;
            }
        }

        /// <summary>
        /// Called when [element selected].
        /// </summary>
        public void InvokeSelectedChanged(DrawerElementProperty elementData, long position)
        {
            // The position is stored even when the selection is cleared. In that case handlers get
            // null event args instead of an ElementArgs.
            SelectedElementPosition = position;
            if (elementData == null)
            {
                surfaceMenuItem.Enabled = false;
                SelectedElementChanged?.Invoke(this, null);
                return;
            }
            SelectedElementChanged?.Invoke(this, new ElementArgs(elementData, position));

            // The surface menu is enabled only when the selected element is of type ESurface.
            // Every other type, and a cleared selection, disables it.
            if (elementData.ElementType == DrawElementType.ESurface)
            {
                surfaceMenuItem.Enabled = true;
            }
            else
            {
                surfaceMenuItem.Enabled = false;
            }
        }
    }
}
