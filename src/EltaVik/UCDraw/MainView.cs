/*
 * Hosts one drawing document in a WinForms form, built around a DrawViewer, a LayerTree, a
 * PanelProperty and a Krypton docking manager. Nearly every public member checks its arguments and
 * then forwards to the viewer, its Drawer or its Geo object. Most forwards use the
 * null-conditional operator, so they do nothing, return null or return a sentinel when no viewer
 * exists. Others dereference the viewer directly and need it to be present. The panel-visibility
 * properties keep a cached flag and sync it with docking pages looked up by a string key. Element
 * searches return positions first, then fetch each position as XML and deserialize it into a
 * DrawerElementProperty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;

using EltaVikDrawLib;
using EltaVik.SigmaDrawerStyle;
using SigmaDrawerElement;

using UCDraw;
using UCDraw.UC;
using EltaVik.UCDraw.UC;

namespace EltaVik.UCDraw
{
    public partial class MainView : Form
    {
        /// <summary>
        /// Layer tree control, exposed through LayerTreeControl; InsertLayerCommand adds commands
        /// to it directly rather than going through the viewer.
        /// </summary>
        private LayerTree layerTree;
        private PanelProperty pnlProperty;
        /// <summary>
        /// Central drawing control that almost all data, style, search and edit calls are forwarded
        /// to. Members that use ?. tolerate it being null; the others throw NullReferenceException
        /// when it is absent.
        /// </summary>
        private DrawViewer viewer;
        /// <summary>
        /// Backing store for FileFullName; the property only reads and writes it.
        /// </summary>
        private string fileFullName;
        /// <summary>
        /// Path last passed to the library initialiser by the SymbolPath setter; comparing against
        /// it skips re-initialising when the same path is assigned again.
        /// </summary>
        private string symbolPath;
        private readonly Krypton.Navigator.KryptonPage pageStatistic;
        private EltaVikXY.eViewType mViewType;
        /// <summary>
        /// Element toolbar; ToolElementVisible toggles its visibility and ToolstripElements exposes
        /// it.
        /// </summary>
        private ToolStrip tspElement;
        private ImageList imageListSmall;
        private ToolStripSeparator toolStripSeparator9;
        /// <summary>
        /// Arrange/view toolbar, exposed as ToolstripView.
        /// </summary>
        private ToolStrip tspArrange;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton setProjectionButton;
        private ToolStripButton changeProjectionButton;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem 节点加密ToolStripMenuItem;
        private ToolStripMenuItem 节点冗余ToolStripMenuItem;
        private ToolStripMenuItem 曲线光滑ToolStripMenuItem;
        private ToolStripDropDownButton toolStripDropDownButton3;
        private ToolStripMenuItem 矩形ToolStripMenuItem;
        private ToolStripMenuItem 拾取ToolStripMenuItem;
        private ToolStripDropDownButton toolStripDropDownButton4;
        private ToolStripMenuItem 矩形ToolStripMenuItem1;
        private ToolStripMenuItem 拾取ToolStripMenuItem1;
        private ToolStripSplitButton surfaceProcessStripSplitButton1;
        private ToolStripMenuItem calcVolumeStripMenuItem;
        private ToolStripMenuItem setZOfSurfaceMenuItem;
        private ToolStripSplitButton coordinateSplitButton;
        private ToolStripMenuItem changeCoordinateMenuItem;
        private ToolStripMenuItem xyChangeMenuItem;
        /// <summary>
        /// Docking manager queried and driven by LayerVisible, PropertyVisible and StatisticVisble,
        /// each addressing its page by a fixed string key.
        /// </summary>
        private Krypton.Docking.KryptonDockingManager kryptonDockingManager;
        private ToolStripDropDownButton toolStripDropDownButton5;
        private ToolStripMenuItem tsbClearPointProperty;
        private ToolStripMenuItem tsbSetPointProperty;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem tsbClearCurveProperty;
        private ToolStripMenuItem tsbSetCurveProperty;
        private ToolStripMenuItem tsbCopyImageSelect;
        private ToolStripMenuItem tsbCopyImageAll;
        private ToolStripMenuItem tsbCopyImageWindow;
        public ToolStripButton btnZoomIn;
        public ToolStripButton btnZoomOut;
        public ToolStripButton tsbPan;
        public ToolStripButton tsbViewWindow;
        public ToolStripButton tsbViewAll;
        public ToolStripSeparator toolStripSeparator2;
        public ToolStripButton tsbToolDefault;
        public ToolStripButton tsbSelect;
        public ToolStripSeparator toolStripSeparator3;
        public ToolStripButton tsbCurveAdd;
        public ToolStripButton tsbProportionAdd;
        public ToolStripButton rectangularCSGridButton;
        public ToolStripButton rectangularNetGridButton;
        public ToolStripButton drawRectangleButton;
        public ToolStripButton drawTextButton;
        public ToolStripSeparator toolStripSeparator4;
        public ToolStripButton breakDirectButton;
        public ToolStripButton breakCurveButton;
        public ToolStripButton deleteNormalButton;
        public ToolStripButton deleteInButton;
        public ToolStripButton deleteOutButton;
        public ToolStripButton trimCurveButton;
        public ToolStripButton closeCurveButton;
        public ToolStripButton copybtn;
        public ToolStripButton pastebtn;
        public ToolStripButton cutbtn;
        public ToolStripButton moveCurveNameButton;
        public ToolStripButton linkCurveButton;
        public ToolStripButton reverseCurveButton;
        public ToolStripButton nameToZButton;
        public ToolStripSeparator toolStripSeparator13;
        public ToolStripButton undoButton;
        public ToolStripButton redoButton;
        public ToolStripButton tsbRedraw;
        public ToolStripSplitButton tsbCopyImage;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripButton highLightTipBtn;
        private ToolStripDropDownButton toolStripSplitButton1;
        private ToolStripMenuItem contourMenuItem;
        private ToolStripMenuItem surfaceSmoothMenuItem;
        private ToolStripMenuItem statisticsMenuItem;
        private ToolStripSplitButton extendCurveTSSButton;
        private ToolStripMenuItem setExtendLengthMenuItem;
        private ToolStripMenuItem arcToCurveMenuItem;
        private ToolStripSplitButton findAndReplaceButton;
        private ToolStripMenuItem mathFindMenuItem;
        private ToolStripMenuItem findMenuItem;
        private ToolStripMenuItem replaceMenuItem;
        private ToolStripSplitButton selectButton;
        private ToolStripMenuItem selectAllCurveMenuItem;
        private ToolStripMenuItem selectAllPointMenuItem;
        private ToolStripMenuItem selectAllMenuItem;
        private ToolStripButton undoViewButton;
        private ToolStripButton crossLineButton;
        private ToolStripSplitButton toolStripSplitButton2;
        private ToolStripMenuItem fourCalibrationMenuItem;
        private ToolStripMenuItem twoCalibrationMenuItem;
        private ToolStripDropDownButton fillButton;
        private ToolStripMenuItem fillByPointMenuItem;
        private ToolStripSplitButton otherTSSButton;
        private ToolStripMenuItem zPositiveNegativeMenuItem;
        private ToolStripSplitButton sbtnPointAdd;
        private ToolStripMenuItem fractionPointMenuItem;
        private ToolStripMenuItem crossPointButton;
        private ToolStripMenuItem tsbPointAdd;
        private ExtToolStripSplitButton sbtnEllipse;
        private ToolStripMenuItem btnEllipse;
        private ToolStripMenuItem btnArc;
        private ToolStripMenuItem btnChord;
        private ToolStripMenuItem btnPie;
        private ToolStripMenuItem btnEquilateral;
        private ToolStripButton conditionButton;
        public ToolStripSeparator toolStripSeparator5;
        private ToolStripDropDownButton CurveNameStripSplitButton;
        private ToolStripMenuItem CurveNameSettingMenuItem;
        private ToolStripMenuItem NameToZMenuItem;
        private ToolStripMenuItem ZToNameToolStripMenuItem;
        private ToolStripMenuItem EmptyNameCurveToolStripMenuItem;
        private ToolStripMenuItem BatchCutImageToolStripMenuItem;
        private ToolStripMenuItem batchFileTransformationMenuItem;
        /// <summary>
        /// Save button; its Visible value alone is what the ToolMainVisible getter reports.
        /// </summary>
        private ToolStripButton tsbtnSave;
        private ToolStripButton tsbtnLayerPanel;
        private ToolStripSeparator tssepMain;
        private ToolStripMenuItem tsbEnableMeshPackage;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem tsbtnZColor;
        private Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private Krypton.Docking.KryptonDockableWorkspace kryptonDockableWorkspace;
        private Krypton.Workspace.KryptonWorkspaceCell kryptonWorkspaceCell1;
        private Krypton.Navigator.KryptonPage kryptonPage1;
        private ToolStripButton btnTest;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton btnElementEmblishEnlage;
        private ToolStripButton btnElementEmbleshReduce;
        private ToolStripButton btnScale;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnDrawTop;
        private ToolStripButton btnDrawBottom;
        private ToolStripButton btnDrawFront;
        private ToolStripButton btnDrawBack;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripButton btnAlignLeft;
        private ToolStripButton btnAlignRight;
        private ToolStripButton btnAlignTop;
        private ToolStripButton btnAlignBottom;
        private ToolStripButton btnAlignHorizonCenter;
        private ToolStripButton btnAlignVerticalCenter;
        private ToolStripButton btnMirrorVertical;
        private ToolStripButton btnMirrorHorizon;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSplitButton tsbViewerGrid;
        private ToolStripMenuItem tsbViewerGridSet;
        private ToolStripSeparator toolStripSeparator19;
        private Krypton.Toolkit.KryptonManager kryptonManager;
        private ToolStripButton tsbAntiAlias;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem tsmiCurveNodeDensity;
        private ToolStripMenuItem tsmiCurveRedundancy;
        private ToolStripMenuItem tsmiCurveSmooth;
        private ToolStripMenuItem tsmiConvert2Curve;
        private ToolStripButton btnJoinCurves;
        private ToolStripButton btnFaultBroaden;
        private ToolStripButton btnFaultSimplyfy;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton btnMergeCurve;
        private ToolStripButton btnFaultEdit;

        public event XyStatusEventHandler MouseMoveXYEvent;

        public event MainTipMessageHandler TipMessageHandler;

        public event ButtonStatusChangeEventHanler ButtonStatusChangeEvent;

        public event MainFrameHandle GetLengthAngleEvent;

        /// <summary>
        /// DrawerGotFocus and LayerSelected are delegate properties, not events, so assigning to
        /// them replaces any handlers already attached instead of adding to them.
        /// </summary>
        public System.EventHandler<System.EventArgs> DrawerGotFocus { get; set; }

        public System.EventHandler<System.ComponentModel.PropertyChangedEventArgs> LayerSelected { get; set; }

        public event System.EventHandler<System.EventArgs> ShowStatisticResult;

        public event ChangeControlVisible LayerVisibleChanged;

        public event ChangeControlVisible PanelVisibleChanged;

        public event SaveFileEventHandle BeforeSaveFileEvent;

        public event ToolStatusChangedHandler ToolStatusChandedEvent;

        public event ReloadFileHandler ReloadFileEvent;

        /// <summary>
        /// The getter is null-safe and returns null with no viewer, but the setter dereferences the
        /// viewer and throws if it is missing.
        /// </summary>
        public DrawerMouseMoveEventHandler DrawerOnMouseMoveEvent
        {
            get
            {
                return this.viewer?.DrawerOnMouseMoveEvent;
            }
            set { this.viewer.DrawerOnMouseMoveEvent = value; }
        }

        /// <summary>
        /// Assigning while no viewer exists silently drops the handler, and the getter then returns
        /// null, so this must be set after the viewer is created.
        /// </summary>
        public WaitProgressEventHandler WaitProgressEvent
        {
            get
            {
                return this.viewer?.WaitProgressEvent;
            }
            set
            {
                if (this.viewer != null)
                {
                    this.viewer.WaitProgressEvent = value;
                }
            }
        }

        private FaultEditForm faultEditForm;

        public event FileModifyEventHandle FileModifyEvent;

        /// <summary>
        /// Read-only; the flag behind it is set outside this property.
        /// </summary>
        public bool IsNewDocument
        {
            get { return this.isNewDocument; }
        }

        public LayerTree LayerTreeControl
        {
            get => this.layerTree;
        }

        public PanelProperty PropertyControl
        {
            get => this.pnlProperty;
        }

        public DrawViewer ViewControl
        {
            get => this.viewer;
        }

        public DevExpress.XtraEditors.PanelControl StaticsControl
        {
            get => this.staticsPanel;
        }

        /// <summary>
        /// Gets and sets the current layer by name through the viewer; there is no null guard, so
        /// the viewer must exist.
        /// </summary>
        public string CurrentLayer
        {
            get
            {
                return this.ViewControl.GetCurrentLayer();
            }
            set
            {
                this.ViewControl.SetCurrentLayer(value);
            }
        }

        /// <summary>
        /// When EnableLayerPanel is true, the getter refreshes the cached flag from the docking
        /// manager, so it reflects a page the user closed; otherwise it returns the last assigned
        /// value. For example, with the panel disabled, setting true caches true and the getter
        /// reports true even though no page is shown.
        /// </summary>
        public bool LayerVisible
        {
            get
            {
                if (EnableLayerPanel)
                {
                    this.layerVisible = this.kryptonDockingManager.IsPageShowing("图层");
                }

                return this.layerVisible;
            }
            set
            {
                // The value is cached first so the getter still has something to return when the
                // panel is disabled.
                this.layerVisible = value;
                if (EnableLayerPanel)
                {
                    if (this.layerVisible)
                    {
                        this.kryptonDockingManager.ShowPages("图层");
                        // After showing the page, a dock request is issued so the page returns to
                        // a docked position rather than keeping whatever state it was hidden in.
                        this.kryptonDockingManager.MakeDockedRequest("图层");
                    }
                    else
                    {
                        this.kryptonDockingManager.HidePages("图层");
                    }
                }
            }
        }

        /// <summary>
        /// Same cache-and-sync pattern as LayerVisible, applied to the page keyed by the string
        /// passed to the docking manager here.
        /// </summary>
        public bool PropertyVisible
        {
            get
            {
                if (EnablePropertyPanel)
                {
                    bool b = this.kryptonDockingManager.IsPageShowing("属性");
                    if (b) { this.propertyVisible = true; }
                    else { this.propertyVisible = false; }
                }

                return this.propertyVisible;
            }
            set
            {
                this.propertyVisible = value;
                if (EnablePropertyPanel)
                {
                    if (this.propertyVisible)
                    {
                        this.kryptonDockingManager.ShowPages("属性");
                        // Unlike the layer and statistic pages, showing this page switches its
                        // auto-hidden group into a docked cell instead of making a plain dock
                        // request.
                        this.kryptonDockingManager.SwitchAutoHiddenGroupToDockedCellRequest("属性");
                    }
                    else
                    {
                        this.kryptonDockingManager.HidePages("属性");
                    }
                }
            }
        }

        /// <summary>
        /// Same cache-and-sync pattern as LayerVisible, with a dock request on show; only consulted
        /// against the manager when EnableStatisticPanel is true.
        /// </summary>
        public bool StatisticVisble
        {
            get
            {
                if (EnableStatisticPanel)
                {
                    bool b = this.kryptonDockingManager.IsPageShowing("统计");
                    if (b) { this.statisticVisble = true; }
                    else { this.statisticVisble = false; }
                }

                return this.statisticVisble;
            }
            set
            {
                this.statisticVisble = value;
                if (EnableStatisticPanel)
                {
                    if (this.statisticVisble)
                    {
                        this.kryptonDockingManager.ShowPages("统计");
                        this.kryptonDockingManager.MakeDockedRequest("统计");
                    }
                    else
                    {
                        this.kryptonDockingManager.HidePages("统计");
                    }
                }
            }
        }

        /// <summary>
        /// The getter returns the cached flag rather than tspElement.Visible. WinForms reports
        /// Visible as false while a parent is hidden, so the two can differ before the form is
        /// shown.
        /// </summary>
        public bool ToolElementVisible
        {
            get
            {
                return this.toolElementVisible;
            }
            set
            {
                this.toolElementVisible = value;
                this.tspElement.Visible = value;
            }
        }

        /// <summary>
        /// Reading or assigning the viewer's delegate directly replaces its whole handler list.
        /// With no viewer, the getter yields null and the setter is ignored.
        /// </summary>
        public EventHandler<ElementArgs> SelectedElementChanged
        {
            get
            {
                if (this.viewer == null)
                {
                    return null;
                }

                return this.viewer.SelectedElementChanged;
            }
            set
            {
                if (this.viewer != null)
                {
                    this.viewer.SelectedElementChanged = value;
                }
            }
        }

        /// <summary>
        /// Same forwarding as SelectedElementChanged, for multi-element selection.
        /// </summary>
        public EventHandler<MultiElementArgs> SelectedMultiElements
        {
            get
            {
                if (this.viewer == null)
                {
                    return null;
                }

                return this.viewer.SelectedMultiElements;
            }
            set
            {
                if (this.viewer != null)
                {
                    this.viewer.SelectedMultiElements = value;
                }
            }
        }

        public ToolStrip ToolstripElements
        {
            get { return this.tspElement; }
        }

        public ToolStrip ToolstripView
        {
            get { return this.tspArrange; }
        }

        /// <summary>
        /// The setter changes three items together, but the getter reads only the save button, so
        /// changing the other two items directly is not reflected here.
        /// </summary>
        public bool ToolMainVisible
        {
            get { return this.tsbtnSave.Visible; }
            set
            {
                this.tsbtnSave.Visible = value;
                this.tsbtnLayerPanel.Visible = value;
                this.tssepMain.Visible = value;
            }
        }

        /// <summary>
        /// Returns 0 when no viewer exists, so 0 can mean either "no viewer" or an ID of 0 from the
        /// viewer.
        /// </summary>
        public int ID
        {
            get
            {
                if (this.viewer != null)
                {
                    return this.viewer.ID;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Native handle held by the viewer; needs the viewer to exist.
        /// </summary>
        public IntPtr DrawerXY
        {
            get => this.viewer.DrawerXY;
        }

        public string FileFullName
        {
            get { return fileFullName; }
            set { fileFullName = value; }
        }

        /// <summary>
        /// Only a position greater than zero counts as a selection, so 0 and negative positions
        /// both read as nothing selected.
        /// </summary>
        public bool IsElementSelected
        {
            get
            {
                return this.viewer.SelectedElementPosition > 0;
            }
        }

        /// <summary>
        /// The getter may return null until a path has been set.
        /// </summary>
        public string SymbolPath
        {
            get { return symbolPath; }
            set
            {
                // Assigning null is ignored and keeps the previous path.
                if (value == null)
                {
                }
                else if (!value.Equals(symbolPath))
                {
                    symbolPath = value;
                    string remark = string.Empty;
                    // The library writes a remark through the ref argument; that text is not used
                    // afterwards.
                    EltaVikXY.InitLibrary(symbolPath, ref remark);
                }
            }
        }

        /// <summary>
        /// Forwarded to the viewer the same way as SelectedElementChanged: null without a viewer,
        /// ignored on set.
        /// </summary>
        public CommandExecutionHandler ViewerCommandStart
        {
            get
            {
                return this.viewer?.ViewerCommandStart;
            }
            set
            {
                if (this.viewer != null)
                {
                    this.viewer.ViewerCommandStart = value;
                }
            }
        }

        public CommandExecutionHandler ViewerCommandFinish
        {
            get
            {
                return this.viewer?.ViewerCommandFinish;
            }
            set
            {
                if (this.viewer != null)
                {
                    this.viewer.ViewerCommandFinish = value;
                }
            }
        }

        /// <summary>
        /// 为鼠标事件添加碰撞响应
        /// </summary>
        /// <param name="elementTypes">碰撞发生的图元类型</param>
        /// <param name="eventHandler">鼠标事件响应函数</param>
        public void SetNavigationEvent(List<DrawElementType> elementTypes, ShowNavigationEventHandler eventHandler)
        {
            // Both arguments are validated before the viewer is checked, so null arguments throw
            // even when no viewer exists, while valid arguments with no viewer are a no-op.
            if (elementTypes == null)
            {
                throw new System.ArgumentNullException("elementTypes");
            }

            if (eventHandler == null)
            {
                throw new System.ArgumentNullException("eventHandler");
            }

            this.viewer?.SetNavigationEvent(elementTypes, eventHandler);
        }

        /// <summary>
        /// 获取图层上绘制的所用的图元
        /// </summary>
        /// <param name="layerName"></param>
        /// <returns></returns>
        public List<DrawerElementProperty> GetDataByLayer(string layerName)
        {
            // Returns null, not an empty list, when there is no viewer; callers must tell the two
            // apart.
            if (layerName == null)
            {
                throw new System.ArgumentNullException("layerName");
            }

            return this.viewer?.GetDataByLayer(layerName);
        }

        public List<DrawerElementProperty> LayerGetCurves(string layerName)
        {
            if (layerName == null)
            {
                throw new System.ArgumentNullException("layerName");
            }

            // Forwards to the viewer's GetLayerCurve; like GetDataByLayer, it returns null without
            // a viewer.
            return this.viewer?.GetLayerCurve(layerName);
        }

        public int SelectByNames(string nameData)
        {
            if (nameData == null)
            {
                throw new System.ArgumentNullException("nameData");
            }

            // Dereferences the viewer directly and returns whatever count or code the viewer
            // produces.
            return this.viewer.SelectByNames(nameData);
        }

        /// <summary>
        /// 按名称查找图元
        /// </summary>
        /// <param name="content">图元名称</param>
        /// <param name="matchAll">是否模糊匹配（包含content），false即模糊匹配，true即精确匹配（相等）</param>
        /// <param name="matchCase">是否大小写敏感</param>
        /// <param name="elementType">图元类型（值为0表示所有图元类型）</param>
        /// <param name="editableOnly">仅在可编辑图层中查找</param>
        /// <returns>首个相应图元的地址pos，错误返回-1</returns>
        public int FindElementByName(string content, bool matchAll = false, bool matchCase = false, int elementType = 0, bool editableOnly = true)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content");
            }

            // Passes the caller's matching options through unchanged, including the defaults:
            // substring match, case-insensitive, all element types, editable layers only.
            return this.viewer.FindElementByName(content, matchAll, matchCase, elementType, editableOnly);
        }

        /// <summary>
        /// 将图元Pos转换成图元信息
        /// </summary>
        /// <param name="positions"></param>
        /// <returns></returns>
        public List<Tuple<long, DrawerElementProperty>> PositionsToDrawerElements(List<long> positions)
        {
            // Keeps the input order and pairs each position with its element, or with null when
            // the lookup fails. For example, [5, 9] where 9 cannot be read yields [(5, element),
            // (9, null)]. A null list throws ArgumentNullException from LINQ's Select.
            return positions.Select(pos => Tuple.Create(pos, this.PositionToDrawerElement(pos))).ToList();
        }

        /// <summary>
        /// 按名称查找图元
        /// </summary>
        /// <param name="name">查找的名称</param>
        /// <param name="ignoreCase">是否忽略大小写</param>
        /// <param name="matchWholeWord">是否匹配整个单词</param>
        /// <returns>所有图元的Pos</returns>
        public List<long> SearchElementPositions(string name, bool ignoreCase = false, bool matchWholeWord = false)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            // Searches through the viewer's Geo object; the options here use different names
            // (ignoreCase, matchWholeWord) from FindElementByName's matchAll/matchCase.
            return this.viewer.Geo.SearchElement(name, ignoreCase, matchWholeWord);
        }

        /// <summary>
        /// 按名称查找图元
        /// </summary>
        /// <param name="name">查找的名称</param>
        /// <param name="ignoreCase">是否忽略大小写</param>
        /// <param name="matchWholeWord">是否匹配整个单词</param>
        /// <returns>元组集合（图元的Pos，图元信息）</returns>
        public List<Tuple<long, DrawerElementProperty>> SearchElements(string name, bool ignoreCase = false, bool matchWholeWord = false)
        {
            // Runs in two passes: one search for positions, then one XML fetch and deserialize per
            // position, so cost grows with the number of matches.
            List<long> positions = this.SearchElementPositions(name, ignoreCase, matchWholeWord);
            return this.PositionsToDrawerElements(positions);
        }

        /// <summary>
        /// 将图元Pos转换成图元信息
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        private DrawerElementProperty PositionToDrawerElement(long pos)
        {
            // The viewer fills xml by reference. A failed lookup returns null instead of throwing,
            // which is what lets PositionsToDrawerElements keep unmatched positions in its result.
            string xml = string.Empty;
            if (this.viewer.Geo.Select_GetElementByPosition(ref xml, pos, false))
            {
                return DrawerElementHelp.Deserialize(xml);
            }
            else
            {
                return null;
            }
        }

        public void AddDrawPoint(string layerName, DrawerPoint pt)
        {
            if (layerName == null)
            {
                throw new System.ArgumentNullException("layerName");
            }

            if (pt == null)
            {
                throw new System.ArgumentNullException("pt");
            }

            // Validates both arguments before the null-tolerant forward, so bad input throws even
            // when there is no viewer.
            this.viewer?.AddDrawPoint(layerName, pt);
        }

        public void AddBufferData(string data)
        {
            if (data == null)
            {
                throw new System.ArgumentNullException("data");
            }

            // Both the viewer and its Drawer are null-checked, so this is a no-op when either is
            // missing.
            this.viewer?.Drawer?.AddBufferData(data);
        }

        public int ResetCurveStyle(string curveName, string layerName, CurveView curveStyle)
        {
            if (curveName == null)
            {
                throw new System.ArgumentNullException("curveName");
            }

            if (layerName == null)
            {
                throw new System.ArgumentNullException("layerName");
            }

            if (curveStyle == null)
            {
                throw new ArgumentNullException("curveStyle");
            }

            // Needs the viewer to exist; the int result is passed back unchanged from the viewer.
            int result = this.viewer.ResetCurveStyle(curveName, layerName, curveStyle);

            return result;
        }

        public EltaVik.SigmaDrawerStyle.DrawerStyle GetLayerLayerStyle(string layerName)
        {
            if (layerName == null)
            {
                throw new ArgumentNullException("layerName");
            }

            // The viewer writes each style as serialized text, and an empty string means that part
            // is absent. For example, a layer with only a curve style runs DeserializeCurve and
            // leaves the point part at DrawerStyle's defaults.
            string curveStyle = string.Empty;
            string pointStyle = string.Empty;
            this.viewer.GetLayerStyleData(layerName, ref curveStyle, ref pointStyle);

            DrawerStyle style = new DrawerStyle();
            if (curveStyle != string.Empty)
                style.DeserializeCurve(curveStyle);

            if (pointStyle != string.Empty)
                style.DeserializePoint(pointStyle);

            // Never returns null; a layer with no style data still yields a default DrawerStyle.
            return style;
        }

        /// <summary>
        /// 获取所有被选中的图元
        /// </summary>
        /// <returns></returns>
        public List<DrawerElementProperty> GetSelectedElements()
        {
            // Null when there is no viewer, rather than an empty list.
            return this.viewer?.GetSelectedElements();
        }

        public void SetDrawerMouseLocation(double dx, double dy)
        {
            this.viewer?.SetDrawerMouseLocation(dx, dy);
        }

        public void InsertLayerCommand(string text, EventHandler handler)
        {
            if (text == null)
            {
                throw new System.ArgumentNullException("text");
            }

            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            // Goes to the layer tree rather than the viewer, so it works regardless of viewer
            // state but needs layerTree to be set.
            this.layerTree.InsertCommand(text, handler);
        }

        /// <summary>
        /// 导出当前图面到图片文件
        /// </summary>
        /// <param name="outputFile">输出文件(绝对)路径</param>
        /// <param name="left">numeric 能在输出文件中的绘图的最左值</param>
        /// <param name="top">numeric 能在输出文件中的绘图的最上值</param>
        /// <param name="right">numeric 能在输出文件中的绘图的最右值</param>
        /// <param name="bottom">numeric 能在输出文件中的绘图的最底值</param>
        public void Draw2Image(string outputFile, double left = 0, double top = 0, double right = 0, double bottom = 0)
        {
            // With all bounds left at 0, the zeros are forwarded unchanged and the viewer decides
            // what they mean; outputFile is not checked here.
            this.viewer?.Draw2Image(outputFile, left, top, right, bottom);
        }

        /// <summary>
        /// 添加地震剖面数据
        /// </summary>
        /// <param name="sectionData">剖面数据</param>
        /// <param name="values">数值数组</param>
        /// <returns>视图不存在时返回-1</returns>
        public long AddSeismicSection(string sectionData, float[] values)
        {
            // Returns -1 only when the viewer is missing; the viewer's Drawer is dereferenced
            // without a check.
            if (this.viewer == null) { return -1; }
            else
                return this.viewer.Drawer.AddSeismicSection(sectionData, values);
        }

        public void AddDrawPoints(string layerName, List<DrawerPoint> points)
        {
            // Performs no argument validation and silently returns when there is no viewer.
            if (this.viewer == null) { return; }
            else
                this.viewer.AddDrawPoints(layerName, points);
        }

        public void DeleteDrawPoint(string layerName, string ptName)
        {
            if (layerName == null)
            {
                throw new System.ArgumentNullException("layerName");
            }

            if (ptName == null)
            {
                throw new ArgumentNullException("ptName");
            }

            // Both names are validated first, then removal goes through the viewer's DeletePoint
            // when one exists.
            this.viewer?.DeletePoint(layerName, ptName);
        }

        public void DeleteDrawPoints(string layerName, List<string> ptNames)
        {
            if (layerName == null)
            {
                throw new System.ArgumentNullException("layerName");
            }

            if (ptNames == null)
            {
                throw new ArgumentNullException("ptNames");
            }

            this.viewer?.DeletePoints(layerName, ptNames);
        }

        /// <summary>
        /// Only layerName is checked in this overload; the point list goes to the viewer as given.
        /// </summary>
        public void DeleteDrawPoints(string layerName, List<DrawerPoint> points)
        {
            if (layerName == null)
            {
                throw new System.ArgumentNullException("layerName");
            }

            this.viewer?.DeletePoints(layerName, points);
        }

        /// <summary>
        /// 添加RawCurve
        /// </summary>
        /// <param name="layerName">图层名称</param>
        /// <param name="name">曲线名</param>
        /// <param name="pts">坐标点集合</param>
        public void AddDrawCurve(string layerName, string name, List<PointD> pts)
        {
            if (layerName == null)
            {
                throw new System.ArgumentNullException("layerName");
            }

            if (name == null)
            {
                throw new System.ArgumentNullException("name");
            }

            if (pts == null)
            {
                throw new System.ArgumentNullException("pts");
            }

            // Only the viewer is null-checked here; its Drawer is dereferenced directly when the
            // viewer exists.
            this.viewer?.Drawer.AddCurve(layerName, name, pts);
        }

        /// <summary>
        /// 删除图层
        /// </summary>
        /// <param name="layers">要删除的图层名称</param>
        /// <param name="withSublayer">是否连子图层一起删除</param>
        public void DeleteLayers(List<string> layers, bool withSublayer = false)
        {
            if (layers == null)
            {
                throw new System.ArgumentNullException("layers");
            }

            // Removes the named layers through the viewer; with withSublayer left false, only the
            // listed layers are passed for deletion.
            this.viewer?.DeleteLayer(layers, withSublayer);
        }

        /// <summary>
        /// 设置图层中指定多段线的风格（0，1索引）
        /// </summary>
        /// <param name="layerName">图层的名称</param>
        /// <param name="curveView">线风格</param>
        /// <param name="index">索引位置</param>
        /// <returns></returns>
        public bool SetLayerCurveStyle(string layerName, CurveView curveView, int index)
        {
            if (layerName == null)
            {
                throw new ArgumentNullException("layerName");
            }

            if (curveView == null)
            {
                throw new ArgumentNullException("curveView");
            }

            // Only the lower bound is enforced here; an index past the layer's style slots is left
            // to the viewer.
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            // The viewer method takes its arguments in a different order (style, layer, index)
            // from this method.
            return this.viewer.SetLayerStyle(curveView, layerName, index);
        }

        /// <summary>
        /// 设置图层的点风格
        /// </summary>
        /// <param name="layerName">图层的名称</param>
        /// <param name="pointStyle">点风格</param>
        /// <param name="replace">前提是符号库中无“#”符号时，是否替换同符号，有“#”符号时，按默认文字显示</param>
        /// <returns></returns>
        public bool SetLayerPointStyle(string layerName, DrawerPointStyle pointStyle, bool replace)
        {
            if (layerName == null)
            {
                throw new ArgumentNullException("layerName");
            }

            if (pointStyle == null)
            {
                throw new ArgumentNullException("pointStyle");
            }

            // The point style crosses to the viewer as XML text produced by its own serializer.
            string xml = pointStyle.SerialXml();
            return this.viewer.SetLayerHowtoViewPoint(layerName, xml, replace);
        }

        /// <summary>
        /// 设置符号库搜索路径,启动符号库管理界面
        /// </summary>
        /// <param name="symbolPath">符号库(绝对)路径</param>
        public void ShowSymbolManager(string symbolPath)
        {
            // Only a non-empty path updates SymbolPath, which may reinitialise the library. The UI
            // is then opened with the argument itself, even when it is null or empty, not with the
            // stored path.
            if (!String.IsNullOrEmpty(symbolPath))
                this.SymbolPath = symbolPath;

            SymbolLibInterface.SymbolHelp.ShowSymbolUI(this, symbolPath);
        }

        public int AddDataAsSymble(string data, string symbolName, bool overwrite = false)
        {
            // No argument checks and no null guard; the viewer must exist, and overwrite defaults
            // to false.
            return this.viewer.AddDataAsSymble(data, symbolName, overwrite);
        }
    }
}
