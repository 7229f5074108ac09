/*
 * Hosts one drawing document inside a docking layout: a drawing viewer fills the central
 * workspace, a layer tree docks on the left, a statistics grid docks at the bottom, a property
 * panel sits auto-hidden on the right, and two tool strips run across the top. The constructor
 * builds the docked pages and assigns the viewer, layer tree, property panel and grid fields. The
 * Load handler then links them: layer-tree statistic events fill the grid, viewer command start
 * and finish events set toolbar checks, and viewer selection and layer events refresh the property
 * panel. Public file and Tool* methods forward to the viewer, its Drawer or its Geo object. Open,
 * reload, new, merge, import and export also rebuild the layer tree afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using EltaVik.SigmaDrawerStyle;
using EltaVik.SigmaDrawerUtil;
using UCDraw.Print;
using UCDraw.Tool;

using Krypton.Toolkit;
using Krypton.Docking;
using Krypton.Navigator;
using Krypton.Workspace;

namespace UCDraw.UC
{
    /// <summary>
    /// 主窗口视图
    /// </summary>
    public class MainViewNew : Form
    {
        /// <summary>
        /// Raised from two places with different senders. When the viewer gains focus, the viewer's
        /// own sender is passed through. When a layer is selected, the sender is the layer name
        /// string. Handlers must not assume a fixed sender type.
        /// </summary>
        public event EventHandler<EventArgs> DrawerGotFocus;

        /// <summary>
        /// Raised at the end of every Load*Data method, even when the XML was empty. A
        /// DataControlArgs carries the title of the statistic that was loaded, so listeners can
        /// show the grid under that caption.
        /// </summary>
        public event EventHandler<EventArgs> ShowStatisticResult;

        public event ChangeControlVisible LayerVisibleChanged;

        public event ChangeControlVisible PanelVisibleChanged;

        /// <summary>
        /// SaveFile calls this first. A handler that sets Cancel on the CancelEventArgs makes
        /// SaveFile return true without writing anything, so callers see a cancelled save as
        /// success.
        /// </summary>
        public event EltaVik.UCDraw.SaveFileEventHandle BeforeSaveFileEvent;
        /// <summary>
        /// A plain delegate field rather than an event, so outside code can assign it with = and
        /// replace earlier subscribers. ShowMouseInfo invokes it with the coordinate text the
        /// viewer reports on mouse move.
        /// </summary>
        public EltaVik.UCDraw.XyStatusEventHandler MouseMoveXYEvent;
        /// <summary>
        /// Invoked by ShowTipMessage only when set; with no subscriber the tip text is dropped.
        /// </summary>
        public MainTipMessageHandler TipMessageHandler;
        /// <summary>
        /// Receives the length and angle text that the viewer raises, forwarded through
        /// GetLengthAngle.
        /// </summary>
        public MainFrameHandle GetLengthAngleEvent;
        /// <summary>
        /// Raised on layer selection. PropertyChangedEventArgs.PropertyName carries the layer name
        /// with the Layer:\ prefix removed.
        /// </summary>
        public EventHandler<PropertyChangedEventArgs> LayerSelected;
        private int widthNavLeft = 0;
        private int _widthGroupRight;

        /// <summary>
        /// Load prepends Layer:\ to this value to preselect a node, so it is kept without that
        /// prefix. LoadLayerTree overwrites it with the viewer's current layer each time the tree
        /// is rebuilt.
        /// </summary>
        public string CurrentLayer { get; set; }

        private int _count = 1;
        private int heightNavBottom = 0;
        private string _FileFullName;
        private LayerTree layerTree;
        private PanelProperty pnlProperty;
        private DrawViewer viewer;
        private KryptonPage pageStatistic;

        private NavigatorMode _mode = NavigatorMode.BarTabGroup;
        private bool _LayerVisible = true;

        /// <summary>
        /// Only stores the flag. No control is shown or hidden here, unlike ToolElementVisible.
        /// </summary>
        public bool LayerVisible
        {
            get { return this._LayerVisible; }
            set
            {
                this._LayerVisible = value;
            }
        }

        private bool _PropertyVisible = true;
        public bool PropertyVisible
        {
            get { return this._PropertyVisible; }
            set
            {
                this._PropertyVisible = value;
            }
        }

        private bool statisticVisble = true;
        public bool StatisticVisble
        {
            get { return this.statisticVisble; }
            set
            {
                this.statisticVisble = value;
            }
        }

        private bool _ToolElementVisible = true;
        /// <summary>
        /// The setter also shows or hides the element tool strip. Load applies the stored value to
        /// the strip again, so a value set before the form loads still takes effect.
        /// </summary>
        public bool ToolElementVisible
        {
            get { return this._ToolElementVisible; }
            set
            {
                this._ToolElementVisible = value;
                this.tspElement.Visible = value;
            }
        }

        /// <summary>
        /// 绘图区上方的操作工具栏
        /// </summary>
        public ToolStrip ToolstripElements { get { return tspElement; } }

        /// <summary>
        /// 绘图区上方的排版工具栏
        /// </summary>
        public ToolStrip ToolstripView { get { return tspArrange; } }
        /// <summary>
        /// Returns 0 when no viewer exists; otherwise it passes through the viewer's ID.
        /// </summary>
        public int ID
        {
            get
            {
                if (this.viewer != null)
                {
                    return this.viewer.ID;
                }
                return 0;
            }
        }

        public string FileFullName { get => _FileFullName; set => _FileFullName = value; }
        /// <summary>
        /// OpenFile passes this value as both size arguments to SetZColorDefault when setZColor is
        /// requested. The default is 25.
        /// </summary>
        public double ZColorWidth { get; set; } = 25;

        /// <summary>
        /// 是否选中元素
        /// </summary>
        public bool IsElementSelected
        {
            // True only when the viewer reports a selected element position above zero. A position
            // of 0 or less counts as no selection.
            get
            {
                return viewer.SelectedElementPosition > 0;
            }
        }

        /// <summary>
        /// 将绘图数据绘制到当前视图窗口
        /// </summary>
        /// <param name="layerName">待绘制的图层名</param>
        /// <param name="pts">绘图点</param>
        public void AddDrawPoints(string layerName, List<SigmaDrawerElement.DrawerPoint> pts)
        {
            // Quietly ignores the call when no viewer exists, so points are dropped rather than
            // raising an exception.
            if (this.viewer == null) { return; }
            this.viewer.Drawer.AddPoints(layerName, pts);
        }

        /// <summary>
        /// 设置相应层的点形状
        /// </summary>
        /// <param name="layerName">层名</param>
        /// <param name="pointStyle">点形状</param>
        public void SetLayerPointStyle(string layerName, DrawerPointStyle pointStyle)
        {
            // The style is serialized to XML first because the viewer takes layer point styles as
            // XML text. The true flag is passed through unchanged.
            string pointStyleXml = pointStyle.SerialXml();
            this.viewer.SetLayerHowtoViewPoint(layerName, pointStyleXml, true);
        }

        public LayerTree LayerTreeControl { get => layerTree; }

        public PanelProperty PropertyControl { get => pnlProperty; }

        public DrawViewer ViewControl { get => viewer; }

        public DataGridView StaticsControl { get => dgvStatics; }

        /// <summary>
        /// The order matters. InitializeComponent creates the docking manager. The workspace, panel
        /// and floating host must be registered with it before any dockspace or auto-hidden group
        /// is added. MakeViewerDoc runs last, so the viewer field is still null while the other
        /// panels are built.
        /// </summary>
        public MainViewNew()
        {
            // A Form with TopLevel false can be added as a child control of another container,
            // which is how this view is embedded.
            TopLevel = false;
            InitializeComponent();
            KryptonDockingWorkspace ws = this.kryptonDockingManager.ManageWorkspace(this.kryptonDockableWorkspace);
            this.kryptonDockingManager.ManageControl(this.kryptonPanel, ws);
            this.kryptonDockingManager.ManageFloating(this);
            // The layer tree becomes the left dockspace. Its page UniqueName is its caption, set
            // in MakeLayerTreePanel.
            this.kryptonDockingManager.AddDockspace("Control", DockingEdge.Left,
                new KryptonPage[] { this.MakeLayerTreePanel() });

            // The statistics page is kept in a field because it is created separately from the
            // call that docks it at the bottom.
            this.pageStatistic = MakeStatisticPanel();
            this.kryptonDockingManager.AddDockspace("Control", DockingEdge.Bottom,
               new KryptonPage[] { this.pageStatistic });

            // The property panel goes into an auto-hidden group on the right edge, so it stays
            // collapsed until it is opened.
            this.kryptonDockingManager.AddAutoHiddenGroup("Control", DockingEdge.Right,
                new KryptonPage[] { this.MakePropertyPanel() });

            // Clears the designer placeholder page (kryptonPage2) from the single workspace cell
            // and puts the viewer page in its place.
            this.kryptonWorkspaceCell1.Pages.Clear();
            this.kryptonWorkspaceCell1.Pages.AddRange(new KryptonPage[] { this.MakeViewerDoc() });
        }

        private void MainViewNew_Load(object sender, EventArgs e)
        {
            // HidePages finds pages by UniqueName. MakeStatisticPanel sets that to the caption 统计,
            // so the statistics grid starts hidden.
            this.kryptonDockingManager.HidePages(new string[] { "统计" });

            // Double-clicking a grid row activates the matching drawing element through
            // DgvStatisc_DoubleClick.
            this.dgvStatics.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.DgvStatisc_DoubleClick);

            // The property panel gets its viewer here, not in MakePropertyPanel, because that
            // method ran before MakeViewerDoc created the viewer.
            this.pnlProperty.Viewer = this.viewer;

            // Selecting a layer node fills the property panel with that layer's style through
            // layerTree_LayerSelect.
            this.layerTree.LayerActiveEvent += this.layerTree_LayerSelect;
            // Each statistic event from the layer tree delivers an XML string. The matching
            // Load*Data method parses it and rebinds the bottom grid.
            layerTree.StatiscElementLoadEvent += new MainViewBottomEventHandler(this.LoadElementData);
            layerTree.StatiscTrapsLoadEvent += new MainViewBottomEventHandler(this.LoadTrapsData);
            layerTree.StatiscFaultLoadEvent += new MainViewBottomEventHandler(this.LoadFaultData);
            layerTree.StatiscSurveyLoadEvent += new MainViewBottomEventHandler(this.LoadSurveyData);
            layerTree.StatiscLayerLoadEvent += new MainViewBottomEventHandler(this.LoadLayerData);
            layerTree.StatiscWellsLoadEvent += new MainViewBottomEventHandler(this.LoadWellsData);
            layerTree.StatiscVolumnLoadEvent += new MainViewBottomEventHandler(this.LoadVolumnData);

            // The viewer's empty-name curve search reports results in the element statistics
            // layout, so it reuses LoadElementData.
            this.viewer.ENCurveLoadHandler += new EmptyNameCurveLoadHandler(this.LoadElementData);
            // Forwards the viewer's focus event to this form's DrawerGotFocus. The check inside
            // runs at raise time, so subscribers added after Load still receive it.
            this.viewer.DrawerGotFocus += new EventHandler<EventArgs>(
               (viewSender, ea) =>
               {
                   if (DrawerGotFocus != null) { DrawerGotFocus(viewSender, ea); }
               });
            // Command start and finish keep the toolbar button checks in step with the command the
            // viewer is actually running.
            this.viewer.ViewerCommandStart += new CommandExecutionHandler(OnCommandStart);
            this.viewer.ViewerCommandFinish += new CommandExecutionHandler(OnCommandFinish);
            this.viewer.MouseMoveEvent += new StatusColumnInfo(this.ShowMouseInfo);
            // Selection changes refresh the property panel with the selected element, or clear it.
            this.viewer.SelectedElementChanged += new System.EventHandler<ElementArgs>(this.viewer_SelectedElementChanged);
            this.viewer.ChangeLayerEvent += new DrawerViewChangeLayerEvent(this.OnChangeLayer);
            this.viewer.GetLengthAngleEvent += this.GetLengthAngle;

            // The split button's Tag is set to its first dropdown item, the ellipse entry.
            this.sbtnEllipse.Tag = this.sbtnEllipse.DropDownItems[0];

            // Applies the visibility stored before load to the element strip.
            this.tspElement.Visible = this.ToolElementVisible;

            // Preselects a layer given before the form loaded. The tree expects the Layer:\
            // prefix, so it is added here.
            if (this.CurrentLayer != null)
            {
                this.layerTree_LayerSelect("Layer:\\" + this.CurrentLayer);
            }
        }

        private KryptonPage MakeViewerDoc()
        {
            // The viewer is created as a plane view and starts with Geo set to null.
            this.viewer = new DrawViewer(EltaVikDrawLib.EltaVikXY.eViewType.VT_PLANE);
            this.viewer.ActiveTool = DrawToolType.Default;
            this.viewer.BackColor = System.Drawing.Color.White;
            this.viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewer.EnableMeshPack = true;
            this.viewer.Geo = null;
            // Location and Size are overridden once Dock is set to Fill. They are kept only as
            // initial values.
            this.viewer.Location = new System.Drawing.Point(219, 23);
            this.viewer.Margin = new System.Windows.Forms.Padding(4);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(517, 132);
            this.viewer.TabIndex = 7;
            this.viewer.Dock = System.Windows.Forms.DockStyle.Fill;

            KryptonPage page = new KryptonPage();
            page.Text = "绘图";
            page.TextTitle = page.Text;
            page.TextDescription = page.Text;
            // Using the caption as UniqueName lets docking calls such as HidePages address the
            // page by the same text the user sees.
            page.UniqueName = page.Text;
            page.Controls.Add(this.viewer);
            
            return page;
        }
        
        private KryptonPage MakeStatisticPanel()
        {
            // The grid is created here rather than in InitializeComponent. AllowUserToAddRows is
            // off, so no blank new-row line appears and grid row indexes line up with DataTable
            // rows when a row is double-clicked.
            this.dgvStatics = new DataGridView();
            this.dgvStatics.Visible = true;
            this.dgvStatics.AllowUserToAddRows = false;
            this.dgvStatics.AllowUserToResizeColumns = true;
            this.dgvStatics.Dock = System.Windows.Forms.DockStyle.Fill;

            KryptonPage page = new KryptonPage();
            page.Text = "统计";
            page.TextTitle = page.Text;
            page.TextDescription = page.Text;
            page.UniqueName = page.Text;
            page.Controls.Add(this.dgvStatics);
            
            return page;
        }

        private KryptonPage MakePropertyPanel()
        {
            // Viewer is null here because the viewer does not exist yet. MainViewNew_Load assigns
            // it later.
            this.pnlProperty = new PanelProperty();
            this.pnlProperty.CurrentStyle = null;
            this.pnlProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProperty.ElementProperty = null;
            this.pnlProperty.LayerName = null;
            this.pnlProperty.Location = new System.Drawing.Point(0, 0);
            this.pnlProperty.Margin = new System.Windows.Forms.Padding(4);
            this.pnlProperty.Name = "pnlProperty";
            this.pnlProperty.Size = new System.Drawing.Size(221, 257);
            this.pnlProperty.TabIndex = 0;
            this.pnlProperty.Viewer = null;

            KryptonPage page = new KryptonPage();
            page.Text = "属性";
            page.TextTitle = page.Text;
            page.TextDescription = page.Text;
            page.UniqueName = page.Text;
            page.Controls.Add(this.pnlProperty);
            
            return page;
        }
        
        private KryptonPage MakeLayerTreePanel()
        {
            // DrawViewer stays null until LoadLayerTree assigns the viewer. LayerActiveEvent is
            // cleared before Load subscribes with +=.
            this.layerTree = new LayerTree();
            this.layerTree.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layerTree.CurrentNode = null;
            this.layerTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layerTree.DrawViewer = null;
            this.layerTree.LayerActiveEvent = null;
            this.layerTree.Location = new System.Drawing.Point(0, 0);
            this.layerTree.Margin = new System.Windows.Forms.Padding(4);
            this.layerTree.Name = "layerTree";
            this.layerTree.Size = new System.Drawing.Size(215, 369);
            this.layerTree.TabIndex = 0;

            KryptonPage page = new KryptonPage();
            page.Text = "图层";
            page.TextTitle = page.Text;
            page.TextDescription = page.Text;
            page.UniqueName = page.Text;
            page.Controls.Add(this.layerTree);
            
            return page;
        }

        //////////////////////////////////////////////////////////////
        public void GetLengthAngle(string info)
        {
            if (this.GetLengthAngleEvent != null)
            {
                this.GetLengthAngleEvent(info);
            }
        }

        ///////////////////////////////////////////////////////////////////////////////////
        private void SetStateOfControls()
        {
            if (this.viewer == null) { return; }

            EltaVikDrawLib.EltaVikXY geo = this.viewer.GetEltaVik();
            if (geo == null) { return; }

            if (geo.EltaVik_CanUndo())
            {
                this.undoButton.Enabled = true;
            }
            else
            {
                this.undoButton.Enabled = false;
            }

            if (geo.EltaVik_CanRedo())
            {
                this.redoButton.Enabled = true;
            }
            else
            {
                this.redoButton.Enabled = false;
            }

            // Undo-view is enabled only while the zoom stack holds at least one earlier view.
            if (geo.EltaVik_GetZoomStackCount() > 0)
            {
                this.undoViewButton.Enabled = true;
            }
            else
            {
                this.undoViewButton.Enabled = false;
            }

            return;
        }

        private void DgvStatisc_DoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // DataSource may still be null before any statistic has loaded. The cast itself
            // succeeds; the later dt.Rows access throws inside the try and is swallowed.
            DataTable dt = (DataTable)this.dgvStatics.DataSource;
            try
            {
                // The bound table must have a position column. Header double-clicks (RowIndex -1),
                // total rows whose position is DBNull, and non-numeric values all throw and are
                // swallowed, so nothing is activated.
                if (dt.Rows[e.RowIndex]["position"] != null)
                {
                    long position = Convert.ToInt64(dt.Rows[e.RowIndex]["position"]);
                    this.viewer.GetEltaVik().ActiveEelement(position);
                }

            }
            catch (Exception)
            {
            }
            // Redraws even when activation failed, so the view is repainted on every double-click.
            this.viewer.Redraw();
        }

        #region

        /// <summary>
        /// 显示状态栏鼠标信息
        /// </summary>
        /// <param name="mouseXY"></param>
        public void ShowMouseInfo(string mouseXY)
        {
            // Forwards mouse coordinate text from the viewer to MouseMoveXYEvent.
            if (this.MouseMoveXYEvent != null)
            {
                this.MouseMoveXYEvent(mouseXY);
            }
        }

        public void ShowTipMessage(string tipMessage)
        {
            if (this.TipMessageHandler != null)
            {
                this.TipMessageHandler(tipMessage);
            }
        }

        /// <summary>
        /// 导入文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool FileMerge(string fileName)
        {
            // Merges the file into the open document with the flag false, repaints, then rebuilds
            // the layer tree so merged layers appear.
            this.viewer.Geo.FileMerge(fileName, false);
            this.viewer.Redraw();
            this.LoadLayerTree();
            return true;
        }
        /// <summary>
        /// This and the other FileSave* wrappers return true whatever happens, because the Geo
        /// call's outcome is never checked.
        /// </summary>
        public bool FileSaveView(string fileName)
        {
            this.viewer.Geo.FileSaveView(fileName);
            return true;
        }
        public bool FileSaveSelect(string fileName)
        {
            this.viewer.Geo.FileSaveSelect(fileName);
            return true;
        }
        public bool FileSavePoint(string fileName)
        {
            this.viewer.Geo.FileSavePoint(fileName);
            return true;
        }
        public bool FileSaveCurve(string fileName)
        {
            this.viewer.Geo.FileSaveCurve(fileName);
            return true;
        }
        public bool FileSaveSolid(string fileName)
        {
            this.viewer.Geo.FileSaveSolid(fileName);
            return true;
        }
        public bool FileSaveText(string fileName)
        {
            this.viewer.Geo.FileSaveText(fileName);
            return true;
        }
        public bool FileSaveCleanCurve(string fileName)
        {
            this.viewer.Geo.FileSaveCleanCurve(fileName);
            return true;
        }
        public bool FileSaveToXyz(string fileName)
        {
            this.viewer.Geo.FileSaveToXyz(fileName);
            return true;
        }
        public bool FileSaveToMark()
        {
            // Sets the Range cursor and the SaveAsSymbol tool before the call to FileSaveToMark
            // with an empty name.
            this.viewer.Drawer.Cursor = EltaVikViewer.CustomDrawCursors.Range;
            // The tool is assigned only when it is not already active, so an ongoing SaveAsSymbol
            // command is not set a second time.
            if (this.ViewControl.Drawer.ActiveTool != DrawToolType.SaveAsSymbol)
            {
                this.viewer.Drawer.ActiveTool = DrawToolType.SaveAsSymbol;
            }
            this.viewer.Geo.FileSaveToMark(string.Empty);
            return true;
        }

        /// <summary>
        /// 导入数据文件
        /// </summary>
        public void ImportDataFile()
        {
            // The dialog works on the viewer's Geo directly and is owned by this form. The layer
            // tree is rebuilt only when it returns OK.
            ImportFileDialog dg = new ImportFileDialog();
            dg.GeoObj = this.viewer.Geo;
            if (dg.ShowDialog(this) == DialogResult.OK)
            {
                this.LoadLayerTree();
            }
            return;
        }
        /// <summary>
        /// 导出数据文件
        /// </summary>
        public void ExportDataFile()
        {
            // This dialog is shown without an owner. On OK the layer tree is rebuilt, as for
            // import.
            ExporFilesDialog dg = new ExporFilesDialog();
            dg.Geo = this.viewer.Geo;
            if (dg.ShowDialog() == DialogResult.OK)
            {
                this.LoadLayerTree();
            }
            return;
        }

        /// <summary>
        /// 重新加载当前文件
        /// </summary>
        /// <returns></returns>
        public bool ReloadFile()
        {
            // When the reload fails, the method returns before touching the tool, the toggles or
            // the tree.
            if (!this.viewer.ReloadFile())
            {
                return false;
            }
            // Applies the mesh-pack setting to the reloaded Geo, since the reload replaces the
            // document state.
            this.viewer.Geo.EnableMeshPackage(this.EnableMeshPack, false);

            this.viewer.ActiveTool = DrawToolType.Default;
            // Passing null unchecks the highlight-tip toggle.
            this.CancelSelectedStatusOfButton(null);
            this.LoadLayerTree();
            return true;
        }

        /// <summary>
        /// Copied into the viewer before each OpenFile and applied to the Geo after each
        /// ReloadFile.
        /// </summary>
        public bool EnableMeshPack { get; set; } = true;

        public bool OpenFile(string fileName, bool setZColor = false, EltaVikDrawLib.EltaVikXY.eViewType vType = EltaVikDrawLib.EltaVikXY.eViewType.VT_PLANE)
        {
            // Must be set before the open call so the file is loaded with the current mesh-pack
            // setting.
            this.viewer.EnableMeshPack = this.EnableMeshPack;
            if (!this.viewer.OpenFile(fileName, vType))
            {
                return false;
            }
            // Z colouring runs only after a successful open, because SetZColorDefault reads the Z
            // range of the loaded points.
            if (setZColor)
            {
                SetZColorDefault(this.ZColorWidth);
            }
            // The stored name goes through processImageFiles. For example, map.jpg is stored as
            // map.jpg.kev, so a later SaveFile writes to that .kev path and not over the image.
            this.FileFullName = this.processImageFiles(fileName);
            this.viewer.ActiveTool = DrawToolType.Default;
            this.CancelSelectedStatusOfButton(null);
            this.LoadLayerTree();
            return true;
        }

        /// <summary>
        /// 清空绘画数据
        /// </summary>
        public void ClearGeo()
        {
            this.viewer.ClearGeo();
        }

        public void SetBackColor(int r, int g, int b)
        {
            viewer.SetBackColor(r, g, b);
        }

        public void SetSymbolView(bool isSymbolView)
        {
            this.viewer.SetSymbolView(isSymbolView);
        }

        /// <summary>
        /// 存盘
        /// </summary>
        /// <returns></returns>
        public bool SaveFile()
        {
            // The pre-save event comes first. If any handler cancels, the method returns true
            // without checking the viewer or file name.
            if (this.BeforeSaveFileEvent != null)
            {
                System.ComponentModel.CancelEventArgs ce = new System.ComponentModel.CancelEventArgs();
                this.BeforeSaveFileEvent(ce);
                if (ce.Cancel) { return true; }
            }
            if (this.viewer == null)
            {
                return false;
            }
            // With no file name yet, the save dialog is seeded with the form caption. An empty
            // answer returns false and leaves FileFullName empty.
            if (string.IsNullOrEmpty(this.FileFullName))
            {
                string fn = Helper.DocHelper.SaveDialog(this.Text);
                if (string.IsNullOrEmpty(fn))
                {
                    return false;
                }
                this.FileFullName = fn;
            }
            return this.viewer.SaveFile(this.FileFullName);
        }
        /// <summary>
        /// 另存为
        /// </summary>
        /// <returns></returns>
        public bool SaveAs()
        {
            if (this.viewer == null)
            {
                return false;
            }
            // The dialog is seeded with the current file name. On cancel, FileFullName keeps its
            // old value and false is returned.
            string fn = Helper.DocHelper.SaveDialog(this.FileFullName);
            if (string.IsNullOrEmpty(fn))
            {
                return false;
            }
            this.FileFullName = fn;
            return this.viewer.SaveFile(this.FileFullName);
        }

        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool NewFile(string fileName)
        {
            if (this.viewer == null)
            {
                return false;
            }

            // New documents are always plane views. The layer tree is then rebuilt from the new
            // document.
            this.viewer.NewFile(fileName, EltaVikDrawLib.EltaVikXY.eViewType.VT_PLANE);
            this.LoadLayerTree();
            return true;
        }

        /// <summary>
        /// 文档是否修改
        /// </summary>
        /// <returns></returns>
        public bool IsDocumentModified()
        {
            // Reports unmodified when there is no viewer or no Geo, so closing logic sees nothing
            // to save.
            if ((this.viewer == null) || (this.viewer.Geo == null))
            {
                return false;
            }
            return this.viewer.GetEltaVik().Sigma_IsDocumentModified();
        }

        public void SetDocumentModified(bool isModified)
        {
            // Quietly ignored when there is no viewer or no document.
            if ((this.viewer == null) || (this.viewer.Geo == null))
            {
                return ;
            }
            this.viewer.GetEltaVik().Sigma_SetDocumentModified(isModified);
        }

        /// <summary>
        /// 打印图像
        /// </summary>
        public void PrintDraw()
        {
            // A modal preview is built on the viewer's drawing object. The view is redrawn after
            // the dialog closes.
            FormPrintPreview fp = new FormPrintPreview(viewer.GetEltaVik());
            fp.ShowDialog();
            viewer.Redraw();
        }

        /// <summary>
        /// 完成命令
        /// </summary>
        public void Escape()
        {
            if (this.viewer == null) { return; } 
            // Switching to the Finsih tool ends the running command. The highlight toggle is then
            // cleared and the view repainted.
            this.viewer.ActiveTool = DrawToolType.Finsih;
            this.CancelSelectedStatusOfButton(null);
            this.viewer.Redraw();
        }

        public void ClearLayerTree()
        {
            if (this.layerTree != null)
            {
                // An empty layer string empties the tree.
                this.layerTree.ResetLayers(string.Empty);
            }
        }

        public void LoadLayerTree()
        {
            // With no viewer the tree is emptied, so it never shows layers from a document that is
            // gone.
            if (this.viewer == null) 
            {
                this.layerTree.ResetLayers(string.Empty);
                return; 
            }

            // The layer list and current layer come from the viewer. The list is handed unchanged
            // to ResetLayers.
            string layers = this.viewer.GetLayers(true);
            this.CurrentLayer = this.viewer.GetCurrentLayer();

            // The tree gets the viewer before ResetLayers, so it has a viewer when rebuilding its
            // nodes.
            this.layerTree.DrawViewer = this.viewer;

            this.layerTree.ResetLayers(layers);
            this.layerTree.SetCurrentLayer(this.CurrentLayer);
            this.CurrentLayer = this.CurrentLayer;
        }

        /// <summary>
        /// Reacts to three exact event strings from the viewer and ignores any other text. Each
        /// branch re-shows the element currently in the property panel so its layer fields are
        /// refreshed.
        /// </summary>
        public void OnChangeLayer(string eventKind)
        {
            if (eventKind == "update layer")
            {
                // A layer update can add or remove layers, so the whole tree is rebuilt.
                this.LoadLayerTree();
                this.pnlProperty.ShowElementProperty(this.pnlProperty.ElementProperty,
                    this.pnlProperty.ElementPosition);
            }
            else if (eventKind == "change current layer")
            {
                // Reads the current layer from Geo and only moves the tree selection. The
                // CurrentLayer property is not updated in this branch.
                string currentLayerName = this.viewer.Geo.GetCurrentLayer();
                this.layerTree.SetCurrentLayer(currentLayerName);
                this.pnlProperty.ShowElementProperty(this.pnlProperty.ElementProperty,
                   this.pnlProperty.ElementPosition);
            }
            else if (eventKind == "change element layer")
            {
                this.pnlProperty.ShowElementProperty(this.pnlProperty.ElementProperty,
                 this.pnlProperty.ElementPosition);
            }
        }

        public void SetLayerStyle(CurveView curveStyle, string layerName, int propertyIndex)
        {
            string cvXml = curveStyle.SerialXml();
            // The replacement runs on the whole XML text. Every occurrence of true or false
            // becomes 1 or 0, including any inside names or text values; for example
            // <Visible>true</Visible> becomes <Visible>1</Visible>.
            cvXml = cvXml.Replace("true", "1");
            cvXml = cvXml.Replace("false", "0");
            // propertyIndex is reduced by one before it is passed, so a caller's 1 arrives as 0.
            // The boolean result is not acted on.
            if (this.viewer.SetLayerHowtoViewCurve(layerName,
                cvXml, propertyIndex - 1))
            {
            }
            return;
        }

        /// <summary>
        /// Returns a DrawerStyle that holds only the parts whose XML came back non-empty. A layer
        /// with neither part yields a style with both parts unset.
        /// </summary>
        public DrawerStyle GetLayerLayerStyle(string layerName)
        {
            string curveXml = string.Empty;
            string pointXml = string.Empty;
            this.viewer.GetLayerStyleData(layerName, ref curveXml, ref pointXml);
            DrawerStyle style = new DrawerStyle();
            if (curveXml != string.Empty)
            {
                style.DeserializeCurve(curveXml);
            }
            if (pointXml != string.Empty)
            {
                style.DeserializePoint(pointXml);
            }
            return style;
        }

        /// <summary>
        /// 因为存在jpg格式的文件与kev文件同名同内容,看是否是JPG文件,是
        /// 则追加后缀名
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string processImageFiles(string fileName)
        {
            // The suffix is taken from the last dot. For example, C:\maps\a.Jpg yields .JPG after
            // upper-casing and returns C:\maps\a.Jpg.kev; a.kev is returned unchanged.
            int indexOfDot = fileName.LastIndexOf('.');
            // No dot (-1) or a dot at the very start (0) leaves the name as given.
            if (indexOfDot <= 0) { return fileName; }
            string suffix = fileName.Substring(indexOfDot);
            suffix = suffix.ToUpper();
            if (suffix == ".JPG")
            {
                return fileName + ".kev";
            }
            return fileName;
        }

        #endregion

        #region 按钮动作

        private void layerTree_LayerSelect(string layerName)
        {
            // Fires DrawerGotFocus with the prefixed layer name as sender before any style work.
            if (this.DrawerGotFocus != null)
            {
                this.DrawerGotFocus(layerName, EventArgs.Empty);
            }

            string curveXml = string.Empty;
            string pointXml = string.Empty;
            this.viewer.GetLayerStyleData(layerName, ref curveXml, ref pointXml);
            // Removes every Layer:\ occurrence. For example, Layer:\Faults becomes Faults for the
            // LayerSelected event, while the prefixed form is kept for the panel.
            string layerNameWithoutPrex = layerName.Replace("Layer:\\", string.Empty);
            if (this.LayerSelected != null)
            {
                this.LayerSelected(this, new PropertyChangedEventArgs(layerNameWithoutPrex));
            }
            DrawerStyle style = new DrawerStyle();
            if (curveXml != string.Empty)
            {
                style.DeserializeCurve(curveXml);
            }
            if (pointXml != string.Empty)
            {
                style.DeserializePoint(pointXml);
                // The symbol editor needs the drawing object to render symbols. It is set only
                // when point XML exists, because PontStyle is filled by DeserializePoint.
                style.PontStyle.SymbolEditor.DrawerGeo = this.viewer.GetEltaVik();
            }

            // If neither curve nor point style could be read, the panel gets null and shows no
            // layer style.
            if ((style.CurveStyle != null) || (style.PontStyle != null))
            {
                this.pnlProperty.ShowLayerProperty(style);
            }
            else
            {
                this.pnlProperty.ShowLayerProperty(null);
            }
            // LayerName is set after the style, and in its prefixed form as received from the
            // tree.
            this.pnlProperty.LayerName = layerName;
            return;
        }

        private void viewer_SelectedElementChanged(object sender, ElementArgs e)
        {
            // A null argument clears the panel, passing position 0.
            if (e == null)
            {
                this.pnlProperty.ShowElementProperty(null, 0);
            }
            else
            {
                SigmaDrawerElement.DrawerElementProperty geo = e.Data;
                this.pnlProperty.ShowElementProperty(geo, e.Position);
            }
        }

        /// <summary>
        /// 放大
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            // Zoom in one step through the viewer.
            this.viewer.ZoomIn();
        }

        /// <summary>
        /// 缩小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            this.viewer.ZoomOut();
        }

        private void tsbPan_Click(object sender, EventArgs e)
        {
        }

        private void tsbViewWindow_Click(object sender, EventArgs e)
        { }

        private void tsbViewAll_Click(object sender, EventArgs e)
        {
            this.ToolViewAll();
        }

        public void ToolViewAll()
        {
            // Fits the view to the whole drawing.
            this.viewer.ViewAll();
        }

        public void Extend(RectangleF rect)
        {
            this.viewer.Extend(rect);
        }

        public void InitlizePaint(RectangleF rect)
        {
            this.viewer.InitlizePaint(rect);
        }

        /// <summary>
        /// 重绘按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbRedraw_Click(object sender, EventArgs e)
        {
            this.ToolRedraw();
        }

        public void ToolRedraw()
        {
            this.viewer.Redraw();
        }

        /// <summary>
        /// 缺省鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbToolDefault_Click(object sender, EventArgs e)
        {
            this.ToolDefault();
        }

        public void ToolDefault()
        {
            // Returns to the default pointer tool and clears the highlight toggle.
            this.viewer.ActiveTool = DrawToolType.Default;
            this.CancelSelectedStatusOfButton(null);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
        }

        public void ToolSelect()
        {
            this.viewer.ActiveTool = DrawToolType.Select;
        }

        private void tsbPointAdd_Click(object sender, EventArgs e)
        {
            this.ToolAddPoint();
            this.CancelSelectedStatusOfButton(null);
        }

        private void crossPointButton_Click(object sender, EventArgs e)
        {
            this.ToolAddCrossPoint();
            this.CancelSelectedStatusOfButton(null);
        }

        public void ToolAddPoint()
        {
            this.viewer.ActiveTool = DrawToolType.Point;
        }

        public void ToolAddCrossPoint()
        {
            this.viewer.ActiveTool = DrawToolType.CrossPoint;
        }

        private void tsbCurveAdd_Click(object sender, EventArgs e)
        {
        }

        public void ToolAddCurve()
        {
            this.viewer.ActiveTool = DrawToolType.Curve;
        }

        private void tsbProportionAdd_Click(object sender, EventArgs e)
        {
        }

        public void ToolAddProportion()
        {
            this.viewer.ActiveTool = DrawToolType.Proportion;
        }

        private void rectangularCSGridButton_Click(object sender, EventArgs e)
        {
        }

        public void ToolCSGrid()
        {
            this.viewer.ActiveTool = DrawToolType.RectangularCSGrid;
        }

        private void drawRectangleButton_Click(object sender, EventArgs e)
        {
        }

        public void ToolRectangle()
        {
            this.viewer.ActiveTool = DrawToolType.Rectangle;
        }

        private void sbtnEllipse_ButtonClick(object sender, EventArgs e)
        {
        }
        private void drawEllipseButton_Click(object sender, EventArgs e)
        {
        }

        public void ToolEllipse()
        {
            this.viewer.ActiveTool = DrawToolType.Ellipse;
            this.CancelSelectedStatusOfButton(null);
        }

        private void drawArcButton_Click(object sender, EventArgs e)
        {
        }

        public void ToolAcr()
        {
            this.viewer.ActiveTool = DrawToolType.Arc;
            this.CancelSelectedStatusOfButton(null);
        }

        private void drawChordButton_Click(object sender, EventArgs e)
        {
        }

        public void ToolChord()
        {
            this.viewer.ActiveTool = DrawToolType.Chord;
            this.CancelSelectedStatusOfButton(null);
        }

        private void drawPieButton_Click(object sender, EventArgs e)
        {
        }

        public void ToolPie()
        {
            this.viewer.ActiveTool = DrawToolType.Pie;
            this.CancelSelectedStatusOfButton(null);
        }

        private void drawEquilateralButton_Click(object sender, EventArgs e)
        {
        }

        public void ToolEquilateral()
        {
            this.viewer.ActiveTool = DrawToolType.Equilateral;
            this.CancelSelectedStatusOfButton(null);
        }

        /// <summary>
        /// 添加文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void drawTextButton_Click(object sender, EventArgs e)
        {
            this.ToolText();
        }

        public void ToolText()
        {
            // Acts as a toggle. If the Text tool is already active, the call ends it with Finsih;
            // otherwise it starts the Text tool.
            if (this.viewer.ActiveTool == DrawToolType.Text)
            {
                this.viewer.ActiveTool = DrawToolType.Finsih;
                this.CancelSelectedStatusOfButton(this.drawTextButton);
            }
            else
            {
                this.viewer.ActiveTool = DrawToolType.Text;
                this.CancelSelectedStatusOfButton(this.drawTextButton);
            }
        }

        private void breakDirectButton_Click(object sender, EventArgs e)
        {
            this.ToolBreakDirect();
        }

        public void ToolBreakDirect()
        {
            this.viewer.ActiveTool = DrawToolType.BreakDirect;
            this.CancelSelectedStatusOfButton(this.breakDirectButton);
        }

        private void breakCurveButton_Click(object sender, EventArgs e)
        {
            this.ToolBreakCurve();
        }

        public void ToolBreakCurve()
        {
            this.viewer.ActiveTool = DrawToolType.Break;
            this.CancelSelectedStatusOfButton(this.breakCurveButton);
        }

        private void deleteNormalButton_Click(object sender, EventArgs e)
        {
            this.ToolDeleteNormal();
        }

        public void ToolDeleteNormal()
        {
            this.viewer.ActiveTool = DrawToolType.Delete;
            this.CancelSelectedStatusOfButton(this.deleteNormalButton);
        }

        private void deleteInButton_Click(object sender, EventArgs e)
        {
            this.ToolDeleteIn();
        }

        public void ToolDeleteIn()
        {
            this.viewer.ActiveTool = DrawToolType.DeleteIn;
            this.CancelSelectedStatusOfButton(this.deleteInButton);
        }

        private void deleteOutButton_Click(object sender, EventArgs e)
        {
            this.ToolDeleteOut();
        }

        public void ToolDeleteOut()
        {
            this.viewer.ActiveTool = DrawToolType.DeleteOut;
            this.CancelSelectedStatusOfButton(this.deleteOutButton);
        }

        private void extendCurveButton_Click(object sender, EventArgs e)
        {
        }

        private void extendCurveTSSButton_Click(object sender, EventArgs e)
        {
            this.ToolExtendCurve();
        }

        public void ToolExtendCurve()
        {
            this.viewer.ActiveTool = DrawToolType.ExtendCurve;
            this.CancelSelectedStatusOfButton(null);
        }

        private void trimCurveButton_Click(object sender, EventArgs e)
        {
            this.ToolTrimCurve();
        }

        public void ToolTrimCurve()
        {
            this.viewer.ActiveTool = DrawToolType.TrimCurve;
            this.CancelSelectedStatusOfButton(this.trimCurveButton);
        }

        //闭合曲线
        private void closeCurveButton_Click(object sender, EventArgs e)
        {
            this.ToolCloseCurve();
        }

        public void ToolCloseCurve()
        {
            this.viewer.ActiveTool = DrawToolType.CloseCurve;
            this.CancelSelectedStatusOfButton(this.closeCurveButton);
        }

        private void moveCurveNameButton_Click(object sender, EventArgs e)
        {
            this.ToolMoveCurveName();
        }

        //移动曲线名称的位置
        public void ToolMoveCurveName()
        {
            this.viewer.ActiveTool = DrawToolType.MoveCurveName;
            this.CancelSelectedStatusOfButton(this.moveCurveNameButton);
        }

        private void linkCurveButton_Click(object sender, EventArgs e)
        {
            this.ToolJoinCurve();
        }

        public void ToolJoinCurve()
        {
            this.viewer.ActiveTool = DrawToolType.LinkCurve;
            this.CancelSelectedStatusOfButton(this.linkCurveButton);
        }

        private void reverseCurveButton_Click(object sender, EventArgs e)
        {
            this.ToolReverseCurve();
        }

        public void ToolReverseCurve()
        {
            this.viewer.ActiveTool = DrawToolType.ReverseCurve;
            this.CancelSelectedStatusOfButton(this.reverseCurveButton);
        }

        private void nameToZButton_Click(object sender, EventArgs e)
        {
            this.ToolName2Z();
        }

        public void ToolName2Z()
        {
            this.viewer.ActiveTool = DrawToolType.NameToZ;
            this.CancelSelectedStatusOfButton(this.nameToZButton);
        }

        private void copybtn_Click(object sender, EventArgs e)
        {
            // Copy, paste and cut go straight to the viewer. The tool and toolbar checks are left
            // as they are.
            this.viewer.Copy();
        }

        private void pastebtn_Click(object sender, EventArgs e)
        {
            this.viewer.Paste();
        }

        public bool ToolMainVisible
        {
            get
            {
                // Reports the save button's visibility. The setter shows or hides the save button,
                // the layer-panel button and their separator together.
                return this.tsbtnSave.Visible;
            }
            set
            {
                this.tsbtnSave.Visible = value;
                this.tsbtnLayerPanel.Visible = value;
                this.tssepMain.Visible = value;
            }
        }

        private void cutbtn_Click(object sender, EventArgs e)
        {
            this.viewer.CutX();
        }

        private void rangeToImageButton_Click(object sender, EventArgs e)
        {
            // The range and window image tools have no toolbar button of their own, so
            // ChangeButtonStatus checks nothing for them.
            this.viewer.ActiveTool = DrawToolType.RangeToImage;
            this.CancelSelectedStatusOfButton(null);
        }

        private void copyWindowButton_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.WindowToImage;
            this.CancelSelectedStatusOfButton(null);
        }

        private void leftAlignButton_Click(object sender, EventArgs e)
        {
        }

        private void rightAlignButton_Click(object sender, EventArgs e)
        {
        }

        private void topAlignButton_Click(object sender, EventArgs e)
        {
        }

        private void bottomAlignButton_Click(object sender, EventArgs e)
        {
        }

        private void hCenterAlignButton_Click(object sender, EventArgs e)
        {
        }

        private void vCenterAlignButton_Click(object sender, EventArgs e)
        {
        }

        private void displaOrderTopButton_Click(object sender, EventArgs e)
        {
        }

        private void displayOrderBottomButton_Click(object sender, EventArgs e)
        {
        }

        private void displayOrderFrontButton_Click(object sender, EventArgs e)
        {
        }

        private void displayOrderBackButton_Click(object sender, EventArgs e)
        {
        }

        private void horizontalMirrorButton_Click(object sender, EventArgs e)
        {
        }

        private void verticalMirrorButton_Click(object sender, EventArgs e)
        {
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            // Goes through the viewer's own print preview, not the FormPrintPreview path used by
            // PrintDraw.
            this.viewer.PreviewPrint();
        }

        private void ratioButton_Click(object sender, EventArgs e)
        {
            this.setRatio();
        }
        private void copyAllToImageButton_Click(object sender, EventArgs e)
        {
        }

        private void setProjectionButton_Click(object sender, EventArgs e)
        {
            this.setProjection();
        }

        private void changeProjectionButton_Click(object sender, EventArgs e)
        {
            this.changeProjection();
        }

        private void setRatio()
        {
            double rx, ry;
            rx = ry = 0;
            // Reads the current X/Y scale and units through ref arguments so the dialog opens with
            // the present values.
            viewer.GetEltaVik().GetXYScale(ref rx, ref ry);
            int unitX, unitY;
            unitX = unitY = 0;
            viewer.GetEltaVik().GetXYUnit(ref unitX, ref unitY);

            ScaleDialog dg = new ScaleDialog();
            dg.Init(rx, ry, unitX, unitY);
            dg.ShowDialog(this);
            // A dialog not confirmed with OK changes nothing. Otherwise scale and unit are written
            // back together and the view is redrawn.
            if (dg.IsOK == false) { return; }
            dg.GetScaleAndUnit(out rx, out ry, out unitX, out unitY);
            viewer.GetEltaVik().SetXYScale(rx, ry);
            viewer.GetEltaVik().SetXYUnit(unitX, unitY);
            viewer.Redraw();
        }
        private void setProjection()
        {
            // Sets the document's projection parameters from the dialog. The dialog is built on
            // the drawing object so it can show the current values.
            ProjectionParameterDialog dlg = new ProjectionParameterDialog(viewer.GetEltaVik());
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                viewer.GetEltaVik().Projection_SetParameter(dlg.ProjectParameter);
                viewer.Redraw();
            }
        }

        //交换图形的XY坐标
        private void xyChangeMenuItem_Click(object sender, EventArgs e)
        {
            // Swaps the X and Y coordinates of the drawing, then repaints.
            viewer.GetEltaVik().EltaVik_ExchangeXY();
            viewer.Redraw();
        }

        private void xyExchangeButton_Click(object sender, EventArgs e)
        {
        }

        //放大注记
        private void zoominDecorationButton_Click(object sender, EventArgs e)
        {
            // The boolean picks the direction of annotation scaling: true here, false in the
            // zoom-out handler.
            viewer.GetEltaVik().EltaVik_ScaleFont(true);
            viewer.Redraw();
        }

        //缩小注记
        private void zoomoutDecorationButton_Click(object sender, EventArgs e)
        {
            viewer.GetEltaVik().EltaVik_ScaleFont(false);
            viewer.Redraw();
        }

        private void curveDensityNodeButton_Click(object sender, EventArgs e)
        {
            // This and the following menu handlers only set a viewer tool and clear the highlight
            // toggle. The viewer carries out the command.
            this.viewer.ActiveTool = DrawToolType.CurveDensityNode;
            this.CancelSelectedStatusOfButton(null);
        }

        private void curveRedundancyButton_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.CurveRedundancy;
            this.CancelSelectedStatusOfButton(null);
        }

        private void smoothCurveButton_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.CurveSmooth;
            this.CancelSelectedStatusOfButton(null);
        }

        private void cutOutByRectButton_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.CutOutByRect;
            this.CancelSelectedStatusOfButton(null);
        }

        private void cutInByRectButton_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.CutInByRect;
            this.CancelSelectedStatusOfButton(null);
        }

        private void pickupCutOutButton_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.CutOutByPickup;
            this.CancelSelectedStatusOfButton(null);
        }

        private void pickupCutInButton_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.CutInByPickup;
            this.CancelSelectedStatusOfButton(null);
        }

        private void calcVolumeStripMenuItem_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.CalculateVolume;
            this.CancelSelectedStatusOfButton(null);
        }

        private void setZOfSurfaceMenuItem_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.SetZValueOfSurface;
            this.CancelSelectedStatusOfButton(null);
        }

        /// <summary>
        /// 数据坐标变换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changeCoordinateMenuItem_Click(object sender, EventArgs e)
        {
            this.changeCoordinate();
        }

        private void changeProjection()
        {
            // Unlike setProjection, this converts the drawing: the dialog result is copied into a
            // new parameter structure and passed by reference to Projection_Change.
            ProjectionParameterDialog dlg = new ProjectionParameterDialog(viewer.GetEltaVik());
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                EltaVikDrawLib.SigmaProjectionParameter prj = new EltaVikDrawLib.SigmaProjectionParameter();
                dlg.GetResult(ref prj);
                viewer.GetEltaVik().Projection_Change(ref prj);
                viewer.Redraw();
            }
        }

        private void undoButton_Click(object sender, EventArgs e)
        {
            // Undo and redo are each followed by a redraw so the change shows at once.
            this.viewer.Undo();
            this.viewer.Redraw();
        }

        private void redoButton_Click(object sender, EventArgs e)
        {
            this.viewer.Redo();
            this.viewer.Redraw();
        }

        private void changeCoordinate()
        {
            CoordinateChangeDialog dlg = new CoordinateChangeDialog();
            DialogResult dr = dlg.ShowDialog();
            // Only a Cancel result aborts. Any other dialog result goes on to apply the
            // expressions.
            if (dr == DialogResult.Cancel)
            {
                return;
            }
            int operationObject = dlg.GetOperationObjectKind();
            string exprX = dlg.GetXExpression();
            string exprY = dlg.GetYExpression();
            string exprZ = dlg.GetZExpression();
            string exprL = dlg.GetLExpression();

            // The operation kind and the X, Y, Z and L expressions from the dialog are applied in
            // a single call, then the view is repainted.
            this.viewer.GetEltaVik().Coordinate_ChangeByExpression(operationObject, exprX, exprY, exprZ, exprL);
            this.viewer.Redraw();
        }

        //根据DrawerViewer发送过来的命令执行的信号,改变按钮的状态
        //进入执行命令时，设置按钮选项中
        //退出执行命令时，取消按钮选中
        private void OnCommandStart(DrawToolType toolType)
        {
            this.ChangeButtonStatus(toolType, true);
        }

        private void OnCommandFinish(DrawToolType toolType)
        {
            this.ChangeButtonStatus(toolType, false);
        }

        /// <summary>
        /// Called from both command start (checked true) and command finish (false). It only
        /// touches the button that belongs to the given tool.
        /// </summary>
        private void ChangeButtonStatus(DrawToolType toolType, bool bChecked)
        {
            // Pan and view-window checks, and the viewer's view operation, are reset on every
            // call. Any command start or finish therefore ends a view operation in progress.
            this.tsbPan.Checked = false;
            this.tsbViewWindow.Checked = false;
            this.viewer.SetViewOperationKind(EltaVikDrawLib.ViewOperationKind.OVK_NONE);
            bool isChecked;
            switch (toolType)
            {
                case DrawToolType.Default:
                    this.tsbToolDefault.Checked = bChecked;
                    break;
                case DrawToolType.ViewWindow:
                    {
                        this.tsbViewWindow.Checked = bChecked;
                        break;
                    }
                case DrawToolType.Select:
                    this.tsbSelect.Checked = bChecked;
                    break;
                case DrawToolType.Point:
                    this.tsbPointAdd.Checked = bChecked;
                    break;
                case DrawToolType.Curve:
                    this.tsbCurveAdd.Checked = bChecked;
                    break;
                case DrawToolType.Proportion:
                    this.tsbProportionAdd.Checked = bChecked;
                    break;
                case DrawToolType.RectangularCSGrid:
                    this.rectangularCSGridButton.Checked = bChecked;
                    break;
                case DrawToolType.Rectangle:
                    this.drawRectangleButton.Checked = bChecked;
                    break;

                case DrawToolType.Ellipse:
                    // A chained assignment. The split button, the matching dropdown item and the
                    // local isChecked all receive bChecked, so the split button shows checked for
                    // any of its five shapes.
                    this.sbtnEllipse.Checked = this.btnEllipse.Checked = isChecked = bChecked;
                    break;
                case DrawToolType.Arc:
                    this.sbtnEllipse.Checked = this.btnArc.Checked = isChecked = bChecked;
                    break;
                case DrawToolType.Chord:
                    this.sbtnEllipse.Checked = this.btnChord.Checked = isChecked = bChecked;
                    break;
                case DrawToolType.Pie:
                    this.sbtnEllipse.Checked = this.btnPie.Checked = isChecked = bChecked;
                    break;
                case DrawToolType.Equilateral:
                    this.sbtnEllipse.Checked = this.btnEquilateral.Checked = isChecked = bChecked;
                    break;

                case DrawToolType.Text:
                    this.drawTextButton.Checked = bChecked;
                    break;
                case DrawToolType.BreakDirect:
                    this.breakDirectButton.Checked = bChecked;
                    break;
                case DrawToolType.Break:
                    this.breakCurveButton.Checked = bChecked;
                    break;
                case DrawToolType.Delete:
                    this.deleteNormalButton.Checked = bChecked;
                    break;
                case DrawToolType.DeleteIn:
                    this.deleteInButton.Checked = bChecked;
                    break;
                case DrawToolType.DeleteOut:
                    this.deleteOutButton.Checked = bChecked;
                    break;
                case DrawToolType.TrimCurve:
                    this.trimCurveButton.Checked = bChecked;
                    break;
                case DrawToolType.CloseCurve:
                    this.closeCurveButton.Checked = bChecked;
                    break;
                case DrawToolType.MoveCurveName:
                    this.moveCurveNameButton.Checked = bChecked;
                    break;
                case DrawToolType.LinkCurve:
                    this.linkCurveButton.Checked = bChecked;
                    break;
                case DrawToolType.ReverseCurve:
                    this.reverseCurveButton.Checked = bChecked;
                    break;
                case DrawToolType.NameToZ:
                    this.nameToZButton.Checked = bChecked;
                    break;
                // The image capture tools have no button, so no check changes for them.
                case DrawToolType.RangeToImage:
                    break;
                case DrawToolType.WindowToImage:
                    break;
                case DrawToolType.CrossPoint:
                    this.crossPointButton.Checked = bChecked;
                    break;
            }
        }

        private void kdnStatiscResult_CloseAction(object sender, CloseActionEventArgs e)
        {
        }

        public void LoadElementData(string xml)
        {
            // The grid is unbound first. With empty XML it stays empty, yet the event below still
            // fires.
            this.dgvStatics.DataSource = null;
            if (!String.IsNullOrEmpty(xml))
            {
                DataSet ds = new DataSet();
                ds.ReadXml(new XmlTextReader(new StringReader(xml)) { DtdProcessing = DtdProcessing.Prohibit });
                int rownum = 0;
                if (ds.Tables.Count > 0)
                {
                    DataTable dtPoint = ds.Tables[0];
                    // Each of these source column names must exist in the first table. A missing
                    // one makes the Columns lookup return null and the rename throw.
                    dtPoint.Columns["ID"].ColumnName = "序号";
                    dtPoint.Columns["Name"].ColumnName = "名称";
                    dtPoint.Columns["Type"].ColumnName = "类型";
                    dtPoint.Columns["Layer"].ColumnName = "层位";
                    dtPoint.Columns["Symbol"].ColumnName = "所用符号";
                    dtPoint.Columns["RealLength"].ColumnName = "实际长度";
                    dtPoint.Columns["Area"].ColumnName = "面积";
                    dtPoint.Columns["Azimuth"].ColumnName = "方位角";
                    this.dgvStatics.DataSource = dtPoint;
                    // Hides the grid column at index 8, so the bound table must have at least nine
                    // columns.
                    this.dgvStatics.Columns[8].Visible = false;
                    //画底部合计
                    rownum = dtPoint.Rows.Count;

                    double MinAzimuth = 0;
                    double Area = 0;
                    double RealLength = 0;
                    // The totals read columns 4, 5 and 6 by position, and empty cells are skipped.
                    // For example, values 10 and 20 in column 5 give a total of 30.
                    for (int i = 0; i < rownum; i++)
                    {
                        // A non-numeric cell throws and the rest of that row is skipped. Sums
                        // already added from earlier columns of the row are kept.
                        try
                        {
                            if (dtPoint.Rows[i][4].ToString() != String.Empty)
                                MinAzimuth = MinAzimuth + Convert.ToDouble(dtPoint.Rows[i][4]);
                            if (dtPoint.Rows[i][5].ToString() != String.Empty)
                                Area = Area + Convert.ToDouble(dtPoint.Rows[i][5]);
                            if (dtPoint.Rows[i][6].ToString() != String.Empty)
                                RealLength = RealLength + Convert.ToDouble(dtPoint.Rows[i][6]);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    DataRow dr = dtPoint.NewRow();
                    dr[0] = "合计";
                    // The count is taken before the total row is added. For example, three data
                    // rows give 曲线:3点:0.
                    dr[2] = "曲线:" + rownum.ToString() + "点:0";
                    dr[4] = MinAzimuth;
                    dr[5] = Area;
                    dr[6] = RealLength;

                    // The total row joins the bound table. Its position cell is empty, so
                    // double-clicking it activates nothing.
                    dtPoint.Rows.Add(dr);

                }
                this.dgvStatics.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            }
            // Raised even for empty XML, so the host can show the statistics page with an empty
            // grid.
            if (this.ShowStatisticResult != null)
            {
                this.ShowStatisticResult(this, new DataControlArgs("元素统计"));
            }
        }

        public void LoadSurveyData(string xml)
        {
            this.dgvStatics.DataSource = null;
            if (!String.IsNullOrEmpty(xml))
            {
                DataSet ds = new DataSet();
                // Same DTD rule and inferred text columns as element statistics. This layout has
                // no total row.
                ds.ReadXml(new XmlTextReader(new StringReader(xml)) { DtdProcessing = DtdProcessing.Prohibit });
                if (ds.Tables.Count > 0)
                {
                    DataTable dtSec = ds.Tables[0];
                    dtSec.Columns["ID"].ColumnName = "序号";
                    dtSec.Columns["Name"].ColumnName = "名称";
                    dtSec.Columns["Layer"].ColumnName = "类型";
                    dtSec.Columns["FirstStakeNo"].ColumnName = "首桩号";
                    dtSec.Columns["LastStakeNo"].ColumnName = "尾桩号";
                    dtSec.Columns["StakeLength"].ColumnName = "桩号长度";
                    dtSec.Columns["RealLength"].ColumnName = "实际长度";
                    dtSec.Columns["Azimuth"].ColumnName = "方位角";
                    this.dgvStatics.DataSource = dtSec;
                    // Hides the grid column at index 8 of the survey table.
                    this.dgvStatics.Columns[8].Visible = false;
                }
                this.dgvStatics.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            }

            if (this.ShowStatisticResult != null)
            {
                this.ShowStatisticResult(this, new DataControlArgs("测线统计"));
            }

        }

        public void LoadTrapsData(string xml)
        {
            this.dgvStatics.DataSource = null;
            if (!String.IsNullOrEmpty(xml))
            {
                DataSet ds = new DataSet();
                // Same parsing as the other statistics. Trap rows rename ten columns.
                ds.ReadXml(new XmlTextReader(new StringReader(xml)) { DtdProcessing = DtdProcessing.Prohibit });
                if (ds.Tables.Count > 0)
                {
                    DataTable dtTrap = ds.Tables[0];
                    dtTrap.Columns["ID"].ColumnName = "序号";
                    dtTrap.Columns["Name"].ColumnName = "名称";
                    dtTrap.Columns["Layer"].ColumnName = "类型";
                    dtTrap.Columns["HeightPointDepth"].ColumnName = "高点埋深";
                    dtTrap.Columns["CloseLine"].ColumnName = "闭合线";
                    dtTrap.Columns["CloseHeight"].ColumnName = "闭合高度";
                    dtTrap.Columns["CloseArea"].ColumnName = "圈闭面积";
                    dtTrap.Columns["Volume"].ColumnName = "体积";
                    dtTrap.Columns["CoordinateX"].ColumnName = "高点坐标X";
                    dtTrap.Columns["CoordinateY"].ColumnName = "高点坐标Y";

                    this.dgvStatics.DataSource = dtTrap;
                    // Hides index 10, the column after the ten renamed ones in the source order.
                    this.dgvStatics.Columns[10].Visible = false;
                }
                this.dgvStatics.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            }
            if (this.ShowStatisticResult != null)
            {
                this.ShowStatisticResult(this, new DataControlArgs("圈闭统计"));
            }

        }

        public void LoadFaultData(string xml)
        {
            this.dgvStatics.DataSource = null;
            if (!String.IsNullOrEmpty(xml))
            {
                DataSet ds = new DataSet();
                // Fault statistics rename twelve source columns and add no total row.
                ds.ReadXml(new XmlTextReader(new StringReader(xml)) { DtdProcessing = DtdProcessing.Prohibit });
                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    dt.Columns["ID"].ColumnName = "序号";
                    dt.Columns["Name"].ColumnName = "名称";
                    dt.Columns["Layer"].ColumnName = "层位";
                    dt.Columns["FaultNature"].ColumnName = "断层性质";
                    dt.Columns["ExtensionLength"].ColumnName = "延伸长度";
                    dt.Columns["FaultTrend"].ColumnName = "断层走向";
                    dt.Columns["Inclination"].ColumnName = "倾向";
                    dt.Columns["DipAngle"].ColumnName = "倾角";
                    dt.Columns["MaxHorizonDistance"].ColumnName = "最大水平断距";
                    dt.Columns["AverageHorizonDistance"].ColumnName = "平均水平断距";
                    dt.Columns["MaxVerticalDistance"].ColumnName = "最大垂直断距";
                    dt.Columns["AverageVerticalDistance"].ColumnName = "平均垂直断距";
                    this.dgvStatics.DataSource = dt;
                    // Hides the grid column at index 12.
                    this.dgvStatics.Columns[12].Visible = false;
                }
                this.dgvStatics.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            }
            if (this.ShowStatisticResult != null)
            {
                this.ShowStatisticResult(this, new DataControlArgs("断层统计"));
            }

        }

        public void LoadLayerData(string xml)
        {
            // Unlike the loaders above, the grid is unbound only when the XML is empty. Non-empty
            // XML without any table leaves the previous data in place.
            if (!String.IsNullOrEmpty(xml))
            {
                DataSet ds = new DataSet();
                // Layer statistics rename four columns and hide none.
                ds.ReadXml(new XmlTextReader(new StringReader(xml)) { DtdProcessing = DtdProcessing.Prohibit });
                if (ds.Tables.Count > 0)
                {
                    DataTable dtLayer = ds.Tables[0];
                    dtLayer.Columns["ID"].ColumnName = "序号";
                    dtLayer.Columns["Layer"].ColumnName = "层位";
                    dtLayer.Columns["Point"].ColumnName = "点修饰";
                    dtLayer.Columns["Curve"].ColumnName = "曲线修饰";
                    this.dgvStatics.DataSource = dtLayer;
                }
                this.dgvStatics.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            }
            else
            {
                this.dgvStatics.DataSource = null;
            }

            if (this.ShowStatisticResult != null)
            {
                this.ShowStatisticResult(this, new DataControlArgs("层位统计"));
            }

        }

        public void LoadWellsData(string xml)
        {
            // Same rule as layer statistics: the grid is cleared only for empty XML.
            if (!String.IsNullOrEmpty(xml))
            {
                DataSet ds = new DataSet();
                ds.ReadXml(new XmlTextReader(new StringReader(xml)) { DtdProcessing = DtdProcessing.Prohibit });
                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    dt.Columns["ID"].ColumnName = "序号";
                    dt.Columns["Name"].ColumnName = "名称";
                    dt.Columns["LayerPath"].ColumnName = "井别";
                    dt.Columns["Layer"].ColumnName = "层位";
                    dt.Columns["X"].ColumnName = "X";
                    dt.Columns["Y"].ColumnName = "Y";
                    dt.Columns["Z"].ColumnName = "Z";
                    this.dgvStatics.DataSource = dt;
                    // Sets fixed widths on columns 2 and 3 and hides index 7 before the columns
                    // are auto-sized.
                    this.dgvStatics.Columns[2].Width = 230;
                    this.dgvStatics.Columns[3].Width = 200;
                    this.dgvStatics.Columns[7].Visible = false;

                }
                this.dgvStatics.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            }
            else
            {
                this.dgvStatics.DataSource = null;
            }
            if (this.ShowStatisticResult != null)
            {
                this.ShowStatisticResult(this, new DataControlArgs("井位统计"));
            }
        }

        public void LoadVolumnData(string xml)
        {
            if (!String.IsNullOrEmpty(xml))
            {
                DataSet ds = new DataSet();
                int rownum = 0;
                // Volume statistics parse the same way and then get a total row.
                ds.ReadXml(new XmlTextReader(new StringReader(xml)) { DtdProcessing = DtdProcessing.Prohibit });
                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    dt.Columns["ID"].ColumnName = "序号";
                    dt.Columns["Name"].ColumnName = "名称";
                    dt.Columns["Layer"].ColumnName = "层位";
                    dt.Columns["Area"].ColumnName = "面积 ";
                    dt.Columns["Volumn"].ColumnName = "体积";
                    dt.Columns["AreaVolumn"].ColumnName = "体积/面积";
                    this.dgvStatics.DataSource = dt;
                    this.dgvStatics.Columns[2].Width = 230;
                    this.dgvStatics.Columns[3].Width = 200;
                    this.dgvStatics.Columns[6].Visible = false;
                    //画底部合计
                    rownum = dt.Rows.Count;

                    double MinArea = 0;
                    double Volume = 0;
                    // Totals come from columns 3 (area) and 4 (volume). This loop has no try, so a
                    // non-numeric cell ends the method with an exception before binding finishes.
                    for (int i = 0; i < rownum; i++)
                    {
                        if (dt.Rows[i][3].ToString() != String.Empty)
                            MinArea = MinArea + Convert.ToDouble(dt.Rows[i][3]);
                        if (dt.Rows[i][4].ToString() != String.Empty)
                            Volume = Volume + Convert.ToDouble(dt.Rows[i][4]);
                    }

                    DataRow dr = dt.NewRow();
                    dr[0] = "合计";
                    dr[3] = MinArea;
                    dr[4] = Volume;
                    // The ratio is written only when the total area is not near zero. For example,
                    // areas 2 and 3 with volumes 10 and 20 give 5, 30 and a ratio of 6; with total
                    // area 0 the ratio cell stays empty.
                    if (Math.Abs(MinArea) > 0.000001)
                    {
                        dr[5] = Volume / MinArea;
                    }
                    dt.Rows.Add(dr);
                }

                this.dgvStatics.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            }
            else
            {
                this.dgvStatics.DataSource = null;
            }
            if (this.ShowStatisticResult != null)
            {
                this.ShowStatisticResult(this, new DataControlArgs("体积统计"));
            }

        }

        private void tsbClearPointProperty_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.PointPropertyClear;
            this.CancelSelectedStatusOfButton(null);
        }

        private void tsbSetPointProperty_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.PointPropertySet;
            this.CancelSelectedStatusOfButton(null);
        }

        private void gridBtn_Click(object sender, EventArgs e)
        { }
        private void highLightTipBtn_Click(object sender, EventArgs e)
        {
        }

        private void extendCurveTSSButton_ButtonClick(object sender, EventArgs e)
        {
            this.ToolExtendCurve();
        }

        private void setExtendLengthMenuItem_Click(object sender, EventArgs e)
        {
            // The extension length dialog works on the viewer's Drawer. Nothing is done with its
            // result here.
            ExtensionLengthDialog dlg = new ExtensionLengthDialog(this.viewer.Drawer);
            dlg.ShowDialog();
        }

        private void gridTSSButton_ButtonClick(object sender, EventArgs e)
        {
            // Turns the viewer's grid display on or off.
            this.viewer.SwitchGrid();
        }

        private void settingGridTSMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void arcToCurveMenuItem_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.ArcToCurve;
            this.CancelSelectedStatusOfButton(null);
        }

        private void mathFindMenuItem_Click(object sender, EventArgs e)
        {
            MathFindAssistor mfAssistor = new MathFindAssistor();
            // Hands the document and the statistics grid to the assistor, which runs the search.
            mfAssistor.Execute(this.viewer.Geo, this.dgvStatics);
        }

        private void findMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void replaceMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void selectAllMenuItem_Click(object sender, EventArgs e)
        {
            this.viewer.SelectAll();
        }

        private void selectAllPointMenuItem_Click(object sender, EventArgs e)
        {
            this.viewer.SelectAllPoint();
        }

        private void selectAllCurveMenuItem_Click(object sender, EventArgs e)
        {
            this.viewer.SelectAllCurve();
        }

        private void undoViewButton_Click(object sender, EventArgs e)
        {
            // Returns to the previous view from the zoom stack and repaints.
            this.viewer.EltaVik_UndoView();
            this.viewer.Redraw();
        }

        private void crossLineButton_Click(object sender, EventArgs e)
        {
        }

        private void fourCalibrationMenuItem_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.Calibration4;
            this.CancelSelectedStatusOfButton(null);
        }

        private void twoCalibrationMenuItem_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.Calibration2;
            this.CancelSelectedStatusOfButton(null);
        }

        private void fillByPointMenuItem_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.ConnectCurveFilling;
            this.CancelSelectedStatusOfButton(null);
        }

        private void zPositiveNegativeMenuItem_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.PositiveNegativeSign;
            this.CancelSelectedStatusOfButton(null);
        }

        private void conditionButton_Click(object sender, EventArgs e)
        { }

        private void fractionPointMenuItem_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.FractionPoint;
            this.CancelSelectedStatusOfButton(null);
        }

        private void CurveNameSettingMenuItem_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.CurveNameSetting;
            this.CancelSelectedStatusOfButton(null);
        }

        private void NameToZMenuItem_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.NameToZ;
            this.CancelSelectedStatusOfButton(null);
        }

        private void ZToNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.ZToName;
            this.CancelSelectedStatusOfButton(null);
        }

        private void EmptyNameCurveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.FindCurveOfEmptyName;
            this.CancelSelectedStatusOfButton(null);
        }

        private void BatchCutImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The batch dialogs receive the current Geo and run modally.
            BatchFilesCutImageDialog dlg = new BatchFilesCutImageDialog(this.viewer.Geo);
            dlg.ShowDialog();
        }

        private void batchFileTransformationMenuItem_Click(object sender, EventArgs e)
        {
            BatchFileTransformationDialog dlg = new BatchFileTransformationDialog(this.viewer.Geo);
            dlg.ShowDialog();
        }
        //保存文件
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            // The toolbar save button goes through SaveFile, so the pre-save event and the file
            // name prompt apply.
            this.SaveFile();
        }

        private void tsbtnLayerPanel_Click(object sender, EventArgs e)
        { }

        /// <summary>
        /// Any argument other than highLightTipBtn itself, null included, unchecks the
        /// highlight-tip toggle. Passing that button leaves its state alone.
        /// </summary>
        private void CancelSelectedStatusOfButton(ToolStripButton currentButton)
        {
            if (highLightTipBtn != currentButton)
            {
                this.highLightTipBtn.Checked = false;
            }
        }

        private void tspElement_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void tspArrange_MouseMove(object sender, MouseEventArgs e)
        {

        }
        private void tsbEnableMeshPackage_Click(object sender, EventArgs e)
        {

        }

        private void tsbtnZColor_Click(object sender, EventArgs e)
        {
            // Applies Z colouring to points through the viewer, then repaints.
            this.viewer.SetPointZColor();
            this.viewer.Redraw();
        }

        public bool SetZColorDefault(double zColorSize)
        {
            double minZ = 0;
            double maxZ = 0;
            // Without a Z range for the points the method returns false and nothing is coloured.
            bool b = this.viewer.Geo.GetPointsZRange(ref minZ, ref maxZ);
            if (!b) { return false; }
            StringBuilder sb = new StringBuilder();
            GradientColorTemplate template = new GradientColorTemplate();
            template.Name = "ZColor";
            template.AddColor(255, 0, 0, 0);//红色   
            template.AddColor(255, 255, 0, 0);//黄色
            template.AddColor(70, 255, 255, 0);
            template.AddColor(192, 255, 255, 0);
            template.AddColor(0, 128, 251, 0);//蓝色
            template.CreateZAverage(0, 100, 0);

            template.EnableAllContinue(true);
            // The template spreads colours between the document's minZ and maxZ. Each generated
            // item becomes one text line.
            List<GradientColorItem> items = template.Generate(minZ, maxZ, null);
            foreach (GradientColorItem item in items)
            {
                // The last field is 1 when the item's Smooth is Off and 0 otherwise. For example,
                // a line might read 12.5,255,0,0,0,1.
                int s = item.Smooth == GradientColorItem.SmoothMode.Off ? 1 : 0;
                sb.AppendLine($"{item.Z},{item.R},{item.G},{item.B},{item.T},{s}");
            }
            if (sb.Length > 0)
            {
                // Trim drops the newline AppendLine leaves at the end. zColorSize is passed twice,
                // once for each size argument.
                this.viewer.Geo.SetPointsColor(sb.ToString().Trim(), zColorSize, zColorSize);
            }
            // Returns true whenever the Z range was read, even if the template produced no items.
            return true;
        }


        /// <summary>
        /// 清除个性化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClearCurveProperty_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.CurvePropertyClear;
            this.CancelSelectedStatusOfButton(null);
        }

        /// <summary>
        /// 设置个性化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSetCurveProperty_Click(object sender, EventArgs e)
        {
            this.viewer.ActiveTool = DrawToolType.CurvePropertySet;
            this.CancelSelectedStatusOfButton(null);
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Built by MakeStatisticPanel, not the designer. Every Load*Data method binds to it, and
        /// it is exposed as StaticsControl.
        /// </summary>
        private DataGridView dgvStatics = null;
        /// <summary>
        /// Holds designer components such as the KryptonManager, so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The controls on the docked pages go
            // through the base Form disposal.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainViewNew));
            this.kryptonPanel = new Krypton.Toolkit.KryptonPanel();
            this.kryptonDockableWorkspace = new Krypton.Docking.KryptonDockableWorkspace();
            this.kryptonWorkspaceCell1 = new Krypton.Workspace.KryptonWorkspaceCell();
            this.kryptonPage2 = new Krypton.Navigator.KryptonPage();
            this.kryptonDockingManager = new Krypton.Docking.KryptonDockingManager();
            this.kryptonManager = new Krypton.Toolkit.KryptonManager(this.components);
            this.tspElement = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLayerPanel = new System.Windows.Forms.ToolStripButton();
            this.tssepMain = new System.Windows.Forms.ToolStripSeparator();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tsbPan = new System.Windows.Forms.ToolStripButton();
            this.tsbViewWindow = new System.Windows.Forms.ToolStripButton();
            this.tsbViewAll = new System.Windows.Forms.ToolStripButton();
            this.undoViewButton = new System.Windows.Forms.ToolStripButton();
            this.tsbRedraw = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.undoButton = new System.Windows.Forms.ToolStripButton();
            this.redoButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolDefault = new System.Windows.Forms.ToolStripButton();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCurveAdd = new System.Windows.Forms.ToolStripButton();
            this.sbtnPointAdd = new System.Windows.Forms.ToolStripSplitButton();
            this.tsbPointAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.fractionPointMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crossPointButton = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbProportionAdd = new System.Windows.Forms.ToolStripButton();
            this.rectangularCSGridButton = new System.Windows.Forms.ToolStripButton();
            this.drawRectangleButton = new System.Windows.Forms.ToolStripButton();
            this.sbtnEllipse = new EltaVik.UCDraw.ExtToolStripSplitButton();
            this.btnEllipse = new System.Windows.Forms.ToolStripMenuItem();
            this.btnArc = new System.Windows.Forms.ToolStripMenuItem();
            this.btnChord = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPie = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEquilateral = new System.Windows.Forms.ToolStripMenuItem();
            this.drawTextButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.breakDirectButton = new System.Windows.Forms.ToolStripButton();
            this.breakCurveButton = new System.Windows.Forms.ToolStripButton();
            this.deleteNormalButton = new System.Windows.Forms.ToolStripButton();
            this.deleteOutButton = new System.Windows.Forms.ToolStripButton();
            this.deleteInButton = new System.Windows.Forms.ToolStripButton();
            this.conditionButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.trimCurveButton = new System.Windows.Forms.ToolStripButton();
            this.linkCurveButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.closeCurveButton = new System.Windows.Forms.ToolStripButton();
            this.moveCurveNameButton = new System.Windows.Forms.ToolStripButton();
            this.reverseCurveButton = new System.Windows.Forms.ToolStripButton();
            this.nameToZButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCopyImage = new System.Windows.Forms.ToolStripSplitButton();
            this.tsbCopyImageSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCopyImageAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCopyImageWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.copybtn = new System.Windows.Forms.ToolStripButton();
            this.pastebtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.cutbtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.highLightTipBtn = new System.Windows.Forms.ToolStripButton();
            this.crossLineButton = new System.Windows.Forms.ToolStripButton();
            this.tspArrange = new System.Windows.Forms.ToolStrip();
            this.tsbOrderTop = new System.Windows.Forms.ToolStripButton();
            this.tsbOrderBottorm = new System.Windows.Forms.ToolStripButton();
            this.tsbOrderFront = new System.Windows.Forms.ToolStripButton();
            this.tsbOrderBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.ratioButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.setProjectionButton = new System.Windows.Forms.ToolStripButton();
            this.changeProjectionButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.放大修饰ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.缩小修饰ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton5 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbClearPointProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbSetPointProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClearCurveProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbSetCurveProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnZColor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.节点加密ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.节点冗余ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.曲线光滑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arcToCurveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton3 = new System.Windows.Forms.ToolStripDropDownButton();
            this.矩形ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.拾取ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton4 = new System.Windows.Forms.ToolStripDropDownButton();
            this.矩形ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.拾取ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.surfaceProcessStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.calcVolumeStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setZOfSurfaceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.coordinateSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.changeCoordinateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xyChangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.contourMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.surfaceSmoothMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbEnableMeshPackage = new System.Windows.Forms.ToolStripMenuItem();
            this.extendCurveTSSButton = new System.Windows.Forms.ToolStripSplitButton();
            this.setExtendLengthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridTSSButton = new System.Windows.Forms.ToolStripSplitButton();
            this.settingGridTSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectButton = new System.Windows.Forms.ToolStripSplitButton();
            this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllCurveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllPointMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findAndReplaceButton = new System.Windows.Forms.ToolStripSplitButton();
            this.findMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mathFindMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButton2 = new System.Windows.Forms.ToolStripSplitButton();
            this.twoCalibrationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fourCalibrationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fillButton = new System.Windows.Forms.ToolStripSplitButton();
            this.fillByPointMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CurveNameStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.CurveNameSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NameToZMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ZToNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EmptyNameCurveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otherTSSButton = new System.Windows.Forms.ToolStripSplitButton();
            this.zPositiveNegativeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BatchCutImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchFileTransformationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbAlignLeft = new System.Windows.Forms.ToolStripButton();
            this.tsbAlignRight = new System.Windows.Forms.ToolStripButton();
            this.tsbAlignTop = new System.Windows.Forms.ToolStripButton();
            this.tsbAlignBottom = new System.Windows.Forms.ToolStripButton();
            this.tsbAlignCenterH = new System.Windows.Forms.ToolStripButton();
            this.tsbAlignCenterV = new System.Windows.Forms.ToolStripButton();
            this.tsbMirrorH = new System.Windows.Forms.ToolStripButton();
            this.tsbMirrorV = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDockableWorkspace)).BeginInit();
            this.kryptonDockableWorkspace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell1)).BeginInit();
            this.kryptonWorkspaceCell1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).BeginInit();
            this.tspElement.SuspendLayout();
            this.tspArrange.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.kryptonDockableWorkspace);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 52);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonPanel.Size = new System.Drawing.Size(982, 398);
            this.kryptonPanel.TabIndex = 3;
            // 
            // kryptonDockableWorkspace
            // 
            this.kryptonDockableWorkspace.AutoHiddenHost = false;
            this.kryptonDockableWorkspace.CompactFlags = Krypton.Workspace.CompactFlags.RemoveEmptyCells;
            this.kryptonDockableWorkspace.ContainerBackStyle = Krypton.Toolkit.PaletteBackStyle.TabNavigatorStack;
            this.kryptonDockableWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonDockableWorkspace.Location = new System.Drawing.Point(3, 3);
            this.kryptonDockableWorkspace.Name = "kryptonDockableWorkspace";
            this.kryptonDockableWorkspace.Root.Children.AddRange(new System.ComponentModel.Component[] {
            this.kryptonWorkspaceCell1});
            this.kryptonDockableWorkspace.Root.UniqueName = "5462F66039D342065462F66039D34206";
            this.kryptonDockableWorkspace.Root.WorkspaceControl = this.kryptonDockableWorkspace;
            this.kryptonDockableWorkspace.ShowMaximizeButton = false;
            this.kryptonDockableWorkspace.Size = new System.Drawing.Size(976, 392);
            this.kryptonDockableWorkspace.TabIndex = 0;
            this.kryptonDockableWorkspace.TabStop = true;
            // 
            // kryptonWorkspaceCell1
            // 
            this.kryptonWorkspaceCell1.AllowPageDrag = true;
            this.kryptonWorkspaceCell1.AllowTabFocus = false;
            this.kryptonWorkspaceCell1.Name = "kryptonWorkspaceCell1";
            this.kryptonWorkspaceCell1.NavigatorMode = Krypton.Navigator.NavigatorMode.BarTabGroup;
            this.kryptonWorkspaceCell1.Pages.AddRange(new Krypton.Navigator.KryptonPage[] {
            this.kryptonPage2});
            this.kryptonWorkspaceCell1.SelectedIndex = 0;
            this.kryptonWorkspaceCell1.UniqueName = "4878790FA50C427769B1DBEFCF47FD19";
            // 
            // kryptonPage2
            // 
            this.kryptonPage2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage2.Flags = 65534;
            this.kryptonPage2.LastVisibleSet = true;
            this.kryptonPage2.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage2.Name = "kryptonPage2";
            this.kryptonPage2.Size = new System.Drawing.Size(976, 392);
            this.kryptonPage2.Text = "kryptonPage2";
            this.kryptonPage2.ToolTipTitle = "Page ToolTip";
            this.kryptonPage2.UniqueName = "D6AB92CC52A045BFF199421CABD1BB83";
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            // 
            // tspElement
            // 
            this.tspElement.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tspElement.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tspElement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave,
            this.tsbtnLayerPanel,
            this.tssepMain,
            this.btnZoomIn,
            this.btnZoomOut,
            this.tsbPan,
            this.tsbViewWindow,
            this.tsbViewAll,
            this.undoViewButton,
            this.tsbRedraw,
            this.toolStripSeparator13,
            this.undoButton,
            this.redoButton,
            this.toolStripSeparator2,
            this.tsbToolDefault,
            this.tsbSelect,
            this.toolStripSeparator3,
            this.tsbCurveAdd,
            this.sbtnPointAdd,
            this.tsbProportionAdd,
            this.rectangularCSGridButton,
            this.drawRectangleButton,
            this.sbtnEllipse,
            this.drawTextButton,
            this.toolStripSeparator4,
            this.breakDirectButton,
            this.breakCurveButton,
            this.deleteNormalButton,
            this.deleteOutButton,
            this.deleteInButton,
            this.conditionButton,
            this.toolStripSeparator5,
            this.trimCurveButton,
            this.linkCurveButton,
            this.toolStripSeparator1,
            this.closeCurveButton,
            this.moveCurveNameButton,
            this.reverseCurveButton,
            this.nameToZButton,
            this.toolStripSeparator6,
            this.tsbCopyImage,
            this.copybtn,
            this.pastebtn,
            this.toolStripSeparator18,
            this.cutbtn,
            this.toolStripSeparator9,
            this.highLightTipBtn,
            this.crossLineButton});
            this.tspElement.Location = new System.Drawing.Point(0, 0);
            this.tspElement.Name = "tspElement";
            this.tspElement.Size = new System.Drawing.Size(982, 27);
            this.tspElement.TabIndex = 4;
            this.tspElement.Text = "toolStrip1";
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSave.Image = global::EltaVik.UCDraw.Properties.Resources.Save_16x16;
            this.tsbtnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(23, 24);
            this.tsbtnSave.Text = "图层";
            // 
            // tsbtnLayerPanel
            // 
            this.tsbtnLayerPanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnLayerPanel.Image = global::EltaVik.UCDraw.Properties.Resources.acadbtn_dll_ICON_16_LAYCMD;
            this.tsbtnLayerPanel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnLayerPanel.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbtnLayerPanel.Name = "tsbtnLayerPanel";
            this.tsbtnLayerPanel.Size = new System.Drawing.Size(23, 24);
            this.tsbtnLayerPanel.Text = "保存";
            // 
            // tssepMain
            // 
            this.tssepMain.Name = "tssepMain";
            this.tssepMain.Size = new System.Drawing.Size(6, 27);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
            this.btnZoomIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(23, 24);
            this.btnZoomIn.Text = "放大";
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
            this.btnZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(23, 24);
            this.btnZoomOut.Text = "缩小";
            // 
            // tsbPan
            // 
            this.tsbPan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPan.Image = ((System.Drawing.Image)(resources.GetObject("tsbPan.Image")));
            this.tsbPan.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbPan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPan.Name = "tsbPan";
            this.tsbPan.Size = new System.Drawing.Size(23, 24);
            this.tsbPan.Text = "平移";
            // 
            // tsbViewWindow
            // 
            this.tsbViewWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbViewWindow.Image = ((System.Drawing.Image)(resources.GetObject("tsbViewWindow.Image")));
            this.tsbViewWindow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbViewWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbViewWindow.Name = "tsbViewWindow";
            this.tsbViewWindow.Size = new System.Drawing.Size(23, 24);
            this.tsbViewWindow.Text = "窗口放大";
            // 
            // tsbViewAll
            // 
            this.tsbViewAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbViewAll.Image = ((System.Drawing.Image)(resources.GetObject("tsbViewAll.Image")));
            this.tsbViewAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbViewAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbViewAll.Name = "tsbViewAll";
            this.tsbViewAll.Size = new System.Drawing.Size(23, 24);
            this.tsbViewAll.Text = "全图";
            // 
            // undoViewButton
            // 
            this.undoViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.undoViewButton.Image = global::EltaVik.UCDraw.Properties.Resources.undoview16x16;
            this.undoViewButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.undoViewButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.undoViewButton.Name = "undoViewButton";
            this.undoViewButton.Size = new System.Drawing.Size(23, 24);
            this.undoViewButton.Text = "回显";
            // 
            // tsbRedraw
            // 
            this.tsbRedraw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRedraw.Image = ((System.Drawing.Image)(resources.GetObject("tsbRedraw.Image")));
            this.tsbRedraw.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbRedraw.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(213)))), ((int)(((byte)(255)))));
            this.tsbRedraw.Name = "tsbRedraw";
            this.tsbRedraw.Size = new System.Drawing.Size(23, 24);
            this.tsbRedraw.Text = "刷新";
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 27);
            // 
            // undoButton
            // 
            this.undoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.undoButton.Image = ((System.Drawing.Image)(resources.GetObject("undoButton.Image")));
            this.undoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.undoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.undoButton.Name = "undoButton";
            this.undoButton.Size = new System.Drawing.Size(23, 24);
            this.undoButton.Text = "撤销";
            // 
            // redoButton
            // 
            this.redoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.redoButton.Image = ((System.Drawing.Image)(resources.GetObject("redoButton.Image")));
            this.redoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.redoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.redoButton.Name = "redoButton";
            this.redoButton.Size = new System.Drawing.Size(23, 24);
            this.redoButton.Text = "重做";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbToolDefault
            // 
            this.tsbToolDefault.CheckOnClick = true;
            this.tsbToolDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolDefault.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolDefault.Image")));
            this.tsbToolDefault.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbToolDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolDefault.Name = "tsbToolDefault";
            this.tsbToolDefault.Size = new System.Drawing.Size(23, 24);
            this.tsbToolDefault.Text = "指针";
            // 
            // tsbSelect
            // 
            this.tsbSelect.CheckOnClick = true;
            this.tsbSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(24, 24);
            this.tsbSelect.Text = "选择";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbCurveAdd
            // 
            this.tsbCurveAdd.CheckOnClick = true;
            this.tsbCurveAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCurveAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbCurveAdd.Image")));
            this.tsbCurveAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbCurveAdd.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbCurveAdd.Name = "tsbCurveAdd";
            this.tsbCurveAdd.Size = new System.Drawing.Size(23, 24);
            this.tsbCurveAdd.Text = "toolStripButton1";
            this.tsbCurveAdd.ToolTipText = "绘制线";
            // 
            // sbtnPointAdd
            // 
            this.sbtnPointAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sbtnPointAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPointAdd,
            this.fractionPointMenuItem,
            this.crossPointButton});
            this.sbtnPointAdd.Image = ((System.Drawing.Image)(resources.GetObject("sbtnPointAdd.Image")));
            this.sbtnPointAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sbtnPointAdd.ImageTransparentColor = System.Drawing.Color.Silver;
            this.sbtnPointAdd.Name = "sbtnPointAdd";
            this.sbtnPointAdd.Size = new System.Drawing.Size(32, 24);
            this.sbtnPointAdd.Text = "点";
            // 
            // tsbPointAdd
            // 
            this.tsbPointAdd.Image = global::EltaVik.UCDraw.Properties.Resources.pointEdit16_16;
            this.tsbPointAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbPointAdd.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbPointAdd.Name = "tsbPointAdd";
            this.tsbPointAdd.Size = new System.Drawing.Size(113, 22);
            this.tsbPointAdd.Text = "点";
            // 
            // fractionPointMenuItem
            // 
            this.fractionPointMenuItem.Name = "fractionPointMenuItem";
            this.fractionPointMenuItem.Size = new System.Drawing.Size(113, 22);
            this.fractionPointMenuItem.Text = "分数点";
            // 
            // crossPointButton
            // 
            this.crossPointButton.Image = global::EltaVik.UCDraw.Properties.Resources.CrossPoint16x161;
            this.crossPointButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.crossPointButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.crossPointButton.Name = "crossPointButton";
            this.crossPointButton.Size = new System.Drawing.Size(113, 22);
            this.crossPointButton.Text = "十字点";
            // 
            // tsbProportionAdd
            // 
            this.tsbProportionAdd.CheckOnClick = true;
            this.tsbProportionAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbProportionAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbProportionAdd.Image")));
            this.tsbProportionAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbProportionAdd.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbProportionAdd.Name = "tsbProportionAdd";
            this.tsbProportionAdd.Size = new System.Drawing.Size(23, 24);
            this.tsbProportionAdd.Text = "插入比例尺";
            this.tsbProportionAdd.ToolTipText = "插入比例尺";
            // 
            // rectangularCSGridButton
            // 
            this.rectangularCSGridButton.CheckOnClick = true;
            this.rectangularCSGridButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rectangularCSGridButton.Image = ((System.Drawing.Image)(resources.GetObject("rectangularCSGridButton.Image")));
            this.rectangularCSGridButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.rectangularCSGridButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.rectangularCSGridButton.Name = "rectangularCSGridButton";
            this.rectangularCSGridButton.Size = new System.Drawing.Size(23, 24);
            this.rectangularCSGridButton.Text = "绘制直角坐标网";
            // 
            // drawRectangleButton
            // 
            this.drawRectangleButton.CheckOnClick = true;
            this.drawRectangleButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.drawRectangleButton.Image = ((System.Drawing.Image)(resources.GetObject("drawRectangleButton.Image")));
            this.drawRectangleButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.drawRectangleButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.drawRectangleButton.Name = "drawRectangleButton";
            this.drawRectangleButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.drawRectangleButton.Size = new System.Drawing.Size(23, 24);
            this.drawRectangleButton.Text = "绘制矩形";
            // 
            // sbtnEllipse
            // 
            this.sbtnEllipse.Checked = false;
            this.sbtnEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sbtnEllipse.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnEllipse,
            this.btnArc,
            this.btnChord,
            this.btnPie,
            this.btnEquilateral});
            this.sbtnEllipse.Image = global::EltaVik.UCDraw.Properties.Resources.Circle16x16;
            this.sbtnEllipse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sbtnEllipse.ImageTransparentColor = System.Drawing.Color.Silver;
            this.sbtnEllipse.Name = "sbtnEllipse";
            this.sbtnEllipse.Size = new System.Drawing.Size(32, 24);
            this.sbtnEllipse.Text = "toolStripSplitButton3";
            // 
            // btnEllipse
            // 
            this.btnEllipse.Image = global::EltaVik.UCDraw.Properties.Resources.Circle16x16;
            this.btnEllipse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEllipse.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnEllipse.Name = "btnEllipse";
            this.btnEllipse.Size = new System.Drawing.Size(126, 22);
            this.btnEllipse.Text = "椭圆/圆";
            // 
            // btnArc
            // 
            this.btnArc.Image = global::EltaVik.UCDraw.Properties.Resources.Arc16X16;
            this.btnArc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnArc.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnArc.Name = "btnArc";
            this.btnArc.Size = new System.Drawing.Size(126, 22);
            this.btnArc.Text = "弧形";
            // 
            // btnChord
            // 
            this.btnChord.Image = global::EltaVik.UCDraw.Properties.Resources.Chord16X16;
            this.btnChord.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnChord.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnChord.Name = "btnChord";
            this.btnChord.Size = new System.Drawing.Size(126, 22);
            this.btnChord.Text = "弓形";
            // 
            // btnPie
            // 
            this.btnPie.Image = global::EltaVik.UCDraw.Properties.Resources.Pie16X16;
            this.btnPie.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPie.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnPie.Name = "btnPie";
            this.btnPie.Size = new System.Drawing.Size(126, 22);
            this.btnPie.Text = "扇形";
            // 
            // btnEquilateral
            // 
            this.btnEquilateral.Image = global::EltaVik.UCDraw.Properties.Resources.Equilateral16X16;
            this.btnEquilateral.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEquilateral.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnEquilateral.Name = "btnEquilateral";
            this.btnEquilateral.Size = new System.Drawing.Size(126, 22);
            this.btnEquilateral.Text = "正五边形";
            // 
            // drawTextButton
            // 
            this.drawTextButton.CheckOnClick = true;
            this.drawTextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.drawTextButton.Image = ((System.Drawing.Image)(resources.GetObject("drawTextButton.Image")));
            this.drawTextButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.drawTextButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.drawTextButton.Name = "drawTextButton";
            this.drawTextButton.Size = new System.Drawing.Size(23, 24);
            this.drawTextButton.Text = "插入文字";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            // 
            // breakDirectButton
            // 
            this.breakDirectButton.CheckOnClick = true;
            this.breakDirectButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.breakDirectButton.Image = ((System.Drawing.Image)(resources.GetObject("breakDirectButton.Image")));
            this.breakDirectButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.breakDirectButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.breakDirectButton.Name = "breakDirectButton";
            this.breakDirectButton.Size = new System.Drawing.Size(23, 24);
            this.breakDirectButton.Text = "直接打断曲线";
            // 
            // breakCurveButton
            // 
            this.breakCurveButton.CheckOnClick = true;
            this.breakCurveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.breakCurveButton.Image = ((System.Drawing.Image)(resources.GetObject("breakCurveButton.Image")));
            this.breakCurveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.breakCurveButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.breakCurveButton.Name = "breakCurveButton";
            this.breakCurveButton.Size = new System.Drawing.Size(23, 24);
            this.breakCurveButton.Text = "打断曲线";
            // 
            // deleteNormalButton
            // 
            this.deleteNormalButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteNormalButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteNormalButton.Image")));
            this.deleteNormalButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteNormalButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteNormalButton.Name = "deleteNormalButton";
            this.deleteNormalButton.Size = new System.Drawing.Size(23, 24);
            this.deleteNormalButton.Text = "删除";
            // 
            // deleteOutButton
            // 
            this.deleteOutButton.CheckOnClick = true;
            this.deleteOutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteOutButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteOutButton.Image")));
            this.deleteOutButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteOutButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.deleteOutButton.Name = "deleteOutButton";
            this.deleteOutButton.Size = new System.Drawing.Size(23, 24);
            this.deleteOutButton.Text = "删除区域外元素";
            // 
            // deleteInButton
            // 
            this.deleteInButton.CheckOnClick = true;
            this.deleteInButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteInButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteInButton.Image")));
            this.deleteInButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteInButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.deleteInButton.Name = "deleteInButton";
            this.deleteInButton.Size = new System.Drawing.Size(23, 24);
            this.deleteInButton.Text = "删除区域内元素";
            // 
            // conditionButton
            // 
            this.conditionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.conditionButton.Image = global::EltaVik.UCDraw.Properties.Resources.Lookup_Reference_16x161;
            this.conditionButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.conditionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.conditionButton.Name = "conditionButton";
            this.conditionButton.Size = new System.Drawing.Size(23, 24);
            this.conditionButton.Text = "条件删除";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 27);
            // 
            // trimCurveButton
            // 
            this.trimCurveButton.CheckOnClick = true;
            this.trimCurveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.trimCurveButton.Image = ((System.Drawing.Image)(resources.GetObject("trimCurveButton.Image")));
            this.trimCurveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.trimCurveButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.trimCurveButton.Name = "trimCurveButton";
            this.trimCurveButton.Size = new System.Drawing.Size(23, 24);
            this.trimCurveButton.Text = "剪切曲线";
            this.trimCurveButton.ToolTipText = "剪切曲线";
            // 
            // linkCurveButton
            // 
            this.linkCurveButton.CheckOnClick = true;
            this.linkCurveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.linkCurveButton.Image = ((System.Drawing.Image)(resources.GetObject("linkCurveButton.Image")));
            this.linkCurveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.linkCurveButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.linkCurveButton.Name = "linkCurveButton";
            this.linkCurveButton.Size = new System.Drawing.Size(23, 24);
            this.linkCurveButton.Text = "连接曲线";
            this.linkCurveButton.ToolTipText = "连接曲线";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // closeCurveButton
            // 
            this.closeCurveButton.CheckOnClick = true;
            this.closeCurveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.closeCurveButton.Image = global::EltaVik.UCDraw.Properties.Resources.Curve_Close;
            this.closeCurveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeCurveButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.closeCurveButton.Name = "closeCurveButton";
            this.closeCurveButton.Size = new System.Drawing.Size(23, 24);
            this.closeCurveButton.Text = "闭合曲线首尾";
            this.closeCurveButton.ToolTipText = "闭合曲线首尾";
            // 
            // moveCurveNameButton
            // 
            this.moveCurveNameButton.CheckOnClick = true;
            this.moveCurveNameButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveCurveNameButton.Image = ((System.Drawing.Image)(resources.GetObject("moveCurveNameButton.Image")));
            this.moveCurveNameButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.moveCurveNameButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.moveCurveNameButton.Name = "moveCurveNameButton";
            this.moveCurveNameButton.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.moveCurveNameButton.Size = new System.Drawing.Size(23, 24);
            this.moveCurveNameButton.Text = "移动曲线内部名字";
            // 
            // reverseCurveButton
            // 
            this.reverseCurveButton.CheckOnClick = true;
            this.reverseCurveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.reverseCurveButton.Image = ((System.Drawing.Image)(resources.GetObject("reverseCurveButton.Image")));
            this.reverseCurveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reverseCurveButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.reverseCurveButton.Name = "reverseCurveButton";
            this.reverseCurveButton.Size = new System.Drawing.Size(23, 24);
            this.reverseCurveButton.Text = "反转曲线方向";
            this.reverseCurveButton.ToolTipText = "反转曲线方向";
            // 
            // nameToZButton
            // 
            this.nameToZButton.CheckOnClick = true;
            this.nameToZButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nameToZButton.Image = ((System.Drawing.Image)(resources.GetObject("nameToZButton.Image")));
            this.nameToZButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.nameToZButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.nameToZButton.Name = "nameToZButton";
            this.nameToZButton.Size = new System.Drawing.Size(23, 24);
            this.nameToZButton.Text = "名称变为Z值";
            this.nameToZButton.ToolTipText = "名称变为Z值";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbCopyImage
            // 
            this.tsbCopyImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCopyImage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCopyImageSelect,
            this.tsbCopyImageAll,
            this.tsbCopyImageWindow});
            this.tsbCopyImage.Image = ((System.Drawing.Image)(resources.GetObject("tsbCopyImage.Image")));
            this.tsbCopyImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbCopyImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopyImage.Name = "tsbCopyImage";
            this.tsbCopyImage.Size = new System.Drawing.Size(32, 24);
            this.tsbCopyImage.Text = "toolStripSplitButton1";
            this.tsbCopyImage.ToolTipText = "复制为图像";
            // 
            // tsbCopyImageSelect
            // 
            this.tsbCopyImageSelect.Name = "tsbCopyImageSelect";
            this.tsbCopyImageSelect.Size = new System.Drawing.Size(139, 22);
            this.tsbCopyImageSelect.Text = "复制选中项";
            // 
            // tsbCopyImageAll
            // 
            this.tsbCopyImageAll.Name = "tsbCopyImageAll";
            this.tsbCopyImageAll.Size = new System.Drawing.Size(139, 22);
            this.tsbCopyImageAll.Text = "复制全部";
            // 
            // tsbCopyImageWindow
            // 
            this.tsbCopyImageWindow.Name = "tsbCopyImageWindow";
            this.tsbCopyImageWindow.Size = new System.Drawing.Size(139, 22);
            this.tsbCopyImageWindow.Text = "复制窗口";
            // 
            // copybtn
            // 
            this.copybtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copybtn.Image = ((System.Drawing.Image)(resources.GetObject("copybtn.Image")));
            this.copybtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.copybtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copybtn.Name = "copybtn";
            this.copybtn.Size = new System.Drawing.Size(23, 24);
            this.copybtn.Text = "copy";
            // 
            // pastebtn
            // 
            this.pastebtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pastebtn.Image = ((System.Drawing.Image)(resources.GetObject("pastebtn.Image")));
            this.pastebtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pastebtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pastebtn.Name = "pastebtn";
            this.pastebtn.Size = new System.Drawing.Size(23, 24);
            this.pastebtn.Text = "paste";
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 27);
            // 
            // cutbtn
            // 
            this.cutbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cutbtn.Image = ((System.Drawing.Image)(resources.GetObject("cutbtn.Image")));
            this.cutbtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cutbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutbtn.Name = "cutbtn";
            this.cutbtn.Size = new System.Drawing.Size(23, 24);
            this.cutbtn.Text = "cut";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 27);
            // 
            // highLightTipBtn
            // 
            this.highLightTipBtn.CheckOnClick = true;
            this.highLightTipBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.highLightTipBtn.Image = ((System.Drawing.Image)(resources.GetObject("highLightTipBtn.Image")));
            this.highLightTipBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.highLightTipBtn.ImageTransparentColor = System.Drawing.Color.Silver;
            this.highLightTipBtn.Name = "highLightTipBtn";
            this.highLightTipBtn.Size = new System.Drawing.Size(23, 24);
            this.highLightTipBtn.Text = "toolStripButton1";
            // 
            // crossLineButton
            // 
            this.crossLineButton.CheckOnClick = true;
            this.crossLineButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.crossLineButton.Image = ((System.Drawing.Image)(resources.GetObject("crossLineButton.Image")));
            this.crossLineButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.crossLineButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.crossLineButton.Name = "crossLineButton";
            this.crossLineButton.Size = new System.Drawing.Size(23, 24);
            this.crossLineButton.Text = "绘制十字线";
            // 
            // tspArrange
            // 
            this.tspArrange.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tspArrange.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tspArrange.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOrderTop,
            this.tsbOrderBottorm,
            this.tsbOrderFront,
            this.tsbOrderBack,
            this.toolStripSeparator11,
            this.ratioButton,
            this.toolStripSeparator12,
            this.setProjectionButton,
            this.changeProjectionButton,
            this.toolStripSeparator16,
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton5,
            this.toolStripDropDownButton2,
            this.toolStripDropDownButton3,
            this.toolStripDropDownButton4,
            this.surfaceProcessStripSplitButton1,
            this.coordinateSplitButton,
            this.toolStripSplitButton1,
            this.extendCurveTSSButton,
            this.gridTSSButton,
            this.selectButton,
            this.findAndReplaceButton,
            this.toolStripSplitButton2,
            this.fillButton,
            this.CurveNameStripSplitButton,
            this.otherTSSButton,
            this.tsbAlignLeft,
            this.tsbAlignRight,
            this.tsbAlignTop,
            this.tsbAlignBottom,
            this.tsbAlignCenterH,
            this.tsbAlignCenterV,
            this.tsbMirrorH,
            this.tsbMirrorV});
            this.tspArrange.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tspArrange.Location = new System.Drawing.Point(0, 27);
            this.tspArrange.Name = "tspArrange";
            this.tspArrange.Size = new System.Drawing.Size(982, 25);
            this.tspArrange.TabIndex = 5;
            this.tspArrange.Text = "toolStrip1";
            // 
            // tsbOrderTop
            // 
            this.tsbOrderTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOrderTop.Image = ((System.Drawing.Image)(resources.GetObject("tsbOrderTop.Image")));
            this.tsbOrderTop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbOrderTop.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbOrderTop.Name = "tsbOrderTop";
            this.tsbOrderTop.Size = new System.Drawing.Size(23, 22);
            this.tsbOrderTop.Text = "最上显示";
            this.tsbOrderTop.ToolTipText = "最上显示";
            // 
            // tsbOrderBottorm
            // 
            this.tsbOrderBottorm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOrderBottorm.Image = ((System.Drawing.Image)(resources.GetObject("tsbOrderBottorm.Image")));
            this.tsbOrderBottorm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbOrderBottorm.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbOrderBottorm.Name = "tsbOrderBottorm";
            this.tsbOrderBottorm.Size = new System.Drawing.Size(23, 22);
            this.tsbOrderBottorm.Text = "最下显示";
            // 
            // tsbOrderFront
            // 
            this.tsbOrderFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOrderFront.Image = ((System.Drawing.Image)(resources.GetObject("tsbOrderFront.Image")));
            this.tsbOrderFront.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbOrderFront.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbOrderFront.Name = "tsbOrderFront";
            this.tsbOrderFront.Size = new System.Drawing.Size(23, 22);
            this.tsbOrderFront.Text = "上移一层";
            // 
            // tsbOrderBack
            // 
            this.tsbOrderBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOrderBack.Image = ((System.Drawing.Image)(resources.GetObject("tsbOrderBack.Image")));
            this.tsbOrderBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbOrderBack.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbOrderBack.Name = "tsbOrderBack";
            this.tsbOrderBack.Size = new System.Drawing.Size(23, 22);
            this.tsbOrderBack.Text = "下移一层";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // ratioButton
            // 
            this.ratioButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ratioButton.Image = ((System.Drawing.Image)(resources.GetObject("ratioButton.Image")));
            this.ratioButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ratioButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ratioButton.Name = "ratioButton";
            this.ratioButton.Size = new System.Drawing.Size(23, 22);
            this.ratioButton.Text = "设置比例";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // setProjectionButton
            // 
            this.setProjectionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.setProjectionButton.Image = ((System.Drawing.Image)(resources.GetObject("setProjectionButton.Image")));
            this.setProjectionButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.setProjectionButton.Name = "setProjectionButton";
            this.setProjectionButton.Size = new System.Drawing.Size(23, 22);
            this.setProjectionButton.Text = " 投影参数";
            // 
            // changeProjectionButton
            // 
            this.changeProjectionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.changeProjectionButton.Image = ((System.Drawing.Image)(resources.GetObject("changeProjectionButton.Image")));
            this.changeProjectionButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.changeProjectionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.changeProjectionButton.Name = "changeProjectionButton";
            this.changeProjectionButton.Size = new System.Drawing.Size(23, 22);
            this.changeProjectionButton.Text = "投影转换";
            this.changeProjectionButton.ToolTipText = "转换图形的投影";
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.放大修饰ToolStripMenuItem,
            this.缩小修饰ToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(46, 22);
            this.toolStripDropDownButton1.Text = "属性";
            // 
            // 放大修饰ToolStripMenuItem
            // 
            this.放大修饰ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("放大修饰ToolStripMenuItem.Image")));
            this.放大修饰ToolStripMenuItem.Name = "放大修饰ToolStripMenuItem";
            this.放大修饰ToolStripMenuItem.Size = new System.Drawing.Size(130, 26);
            this.放大修饰ToolStripMenuItem.Text = "属性放大";
            // 
            // 缩小修饰ToolStripMenuItem
            // 
            this.缩小修饰ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("缩小修饰ToolStripMenuItem.Image")));
            this.缩小修饰ToolStripMenuItem.Name = "缩小修饰ToolStripMenuItem";
            this.缩小修饰ToolStripMenuItem.Size = new System.Drawing.Size(130, 26);
            this.缩小修饰ToolStripMenuItem.Text = "属性缩小";
            // 
            // toolStripDropDownButton5
            // 
            this.toolStripDropDownButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbClearPointProperty,
            this.tsbSetPointProperty,
            this.toolStripSeparator14,
            this.tsbClearCurveProperty,
            this.tsbSetCurveProperty,
            this.toolStripSeparator7,
            this.tsbtnZColor});
            this.toolStripDropDownButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton5.Image")));
            this.toolStripDropDownButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton5.Name = "toolStripDropDownButton5";
            this.toolStripDropDownButton5.Size = new System.Drawing.Size(72, 22);
            this.toolStripDropDownButton5.Text = "个性处理";
            // 
            // tsbClearPointProperty
            // 
            this.tsbClearPointProperty.Name = "tsbClearPointProperty";
            this.tsbClearPointProperty.Size = new System.Drawing.Size(172, 22);
            this.tsbClearPointProperty.Text = "清除点类个性";
            // 
            // tsbSetPointProperty
            // 
            this.tsbSetPointProperty.Name = "tsbSetPointProperty";
            this.tsbSetPointProperty.Size = new System.Drawing.Size(172, 22);
            this.tsbSetPointProperty.Text = "设置点类个性";
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(169, 6);
            // 
            // tsbClearCurveProperty
            // 
            this.tsbClearCurveProperty.Name = "tsbClearCurveProperty";
            this.tsbClearCurveProperty.Size = new System.Drawing.Size(172, 22);
            this.tsbClearCurveProperty.Text = "清除线类个性";
            // 
            // tsbSetCurveProperty
            // 
            this.tsbSetCurveProperty.Name = "tsbSetCurveProperty";
            this.tsbSetCurveProperty.Size = new System.Drawing.Size(172, 22);
            this.tsbSetCurveProperty.Text = "设置线类个性";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(169, 6);
            // 
            // tsbtnZColor
            // 
            this.tsbtnZColor.Name = "tsbtnZColor";
            this.tsbtnZColor.Size = new System.Drawing.Size(172, 22);
            this.tsbtnZColor.Text = "根据Z值设置颜色";
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.节点加密ToolStripMenuItem,
            this.节点冗余ToolStripMenuItem,
            this.曲线光滑ToolStripMenuItem,
            this.arcToCurveMenuItem});
            this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(72, 22);
            this.toolStripDropDownButton2.Text = "曲线处理";
            // 
            // 节点加密ToolStripMenuItem
            // 
            this.节点加密ToolStripMenuItem.Name = "节点加密ToolStripMenuItem";
            this.节点加密ToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.节点加密ToolStripMenuItem.Text = "节点加密";
            // 
            // 节点冗余ToolStripMenuItem
            // 
            this.节点冗余ToolStripMenuItem.Name = "节点冗余ToolStripMenuItem";
            this.节点冗余ToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.节点冗余ToolStripMenuItem.Text = "节点冗余";
            // 
            // 曲线光滑ToolStripMenuItem
            // 
            this.曲线光滑ToolStripMenuItem.Name = "曲线光滑ToolStripMenuItem";
            this.曲线光滑ToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.曲线光滑ToolStripMenuItem.Text = "曲线光滑";
            // 
            // arcToCurveMenuItem
            // 
            this.arcToCurveMenuItem.Name = "arcToCurveMenuItem";
            this.arcToCurveMenuItem.Size = new System.Drawing.Size(139, 22);
            this.arcToCurveMenuItem.Text = "转换为曲线";
            // 
            // toolStripDropDownButton3
            // 
            this.toolStripDropDownButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.矩形ToolStripMenuItem,
            this.拾取ToolStripMenuItem});
            this.toolStripDropDownButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton3.Image")));
            this.toolStripDropDownButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton3.Name = "toolStripDropDownButton3";
            this.toolStripDropDownButton3.Size = new System.Drawing.Size(46, 22);
            this.toolStripDropDownButton3.Text = "内切";
            // 
            // 矩形ToolStripMenuItem
            // 
            this.矩形ToolStripMenuItem.Name = "矩形ToolStripMenuItem";
            this.矩形ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.矩形ToolStripMenuItem.Text = "矩形";
            // 
            // 拾取ToolStripMenuItem
            // 
            this.拾取ToolStripMenuItem.Name = "拾取ToolStripMenuItem";
            this.拾取ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.拾取ToolStripMenuItem.Text = "拾取";
            // 
            // toolStripDropDownButton4
            // 
            this.toolStripDropDownButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.矩形ToolStripMenuItem1,
            this.拾取ToolStripMenuItem1});
            this.toolStripDropDownButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton4.Image")));
            this.toolStripDropDownButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton4.Name = "toolStripDropDownButton4";
            this.toolStripDropDownButton4.Size = new System.Drawing.Size(46, 22);
            this.toolStripDropDownButton4.Text = "外切";
            // 
            // 矩形ToolStripMenuItem1
            // 
            this.矩形ToolStripMenuItem1.Name = "矩形ToolStripMenuItem1";
            this.矩形ToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.矩形ToolStripMenuItem1.Text = "矩形";
            // 
            // 拾取ToolStripMenuItem1
            // 
            this.拾取ToolStripMenuItem1.Name = "拾取ToolStripMenuItem1";
            this.拾取ToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.拾取ToolStripMenuItem1.Text = "拾取";
            // 
            // surfaceProcessStripSplitButton1
            // 
            this.surfaceProcessStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.surfaceProcessStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calcVolumeStripMenuItem,
            this.setZOfSurfaceMenuItem});
            this.surfaceProcessStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.surfaceProcessStripSplitButton1.Name = "surfaceProcessStripSplitButton1";
            this.surfaceProcessStripSplitButton1.Size = new System.Drawing.Size(75, 22);
            this.surfaceProcessStripSplitButton1.Text = "曲面运算";
            // 
            // calcVolumeStripMenuItem
            // 
            this.calcVolumeStripMenuItem.Name = "calcVolumeStripMenuItem";
            this.calcVolumeStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.calcVolumeStripMenuItem.Text = "计算体积";
            this.calcVolumeStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // setZOfSurfaceMenuItem
            // 
            this.setZOfSurfaceMenuItem.Name = "setZOfSurfaceMenuItem";
            this.setZOfSurfaceMenuItem.Size = new System.Drawing.Size(126, 22);
            this.setZOfSurfaceMenuItem.Text = "设置Z值";
            // 
            // coordinateSplitButton
            // 
            this.coordinateSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.coordinateSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeCoordinateMenuItem,
            this.xyChangeMenuItem});
            this.coordinateSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.coordinateSplitButton.Name = "coordinateSplitButton";
            this.coordinateSplitButton.Size = new System.Drawing.Size(52, 22);
            this.coordinateSplitButton.Text = " 坐标";
            // 
            // changeCoordinateMenuItem
            // 
            this.changeCoordinateMenuItem.Name = "changeCoordinateMenuItem";
            this.changeCoordinateMenuItem.Size = new System.Drawing.Size(144, 26);
            this.changeCoordinateMenuItem.Text = "坐标运算";
            // 
            // xyChangeMenuItem
            // 
            this.xyChangeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("xyChangeMenuItem.Image")));
            this.xyChangeMenuItem.Name = "xyChangeMenuItem";
            this.xyChangeMenuItem.Size = new System.Drawing.Size(144, 26);
            this.xyChangeMenuItem.Text = "XY坐标交换";
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contourMenuItem,
            this.surfaceSmoothMenuItem,
            this.statisticsMenuItem,
            this.tsbEnableMeshPackage});
            this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(72, 22);
            this.toolStripSplitButton1.Text = "曲面处理";
            // 
            // contourMenuItem
            // 
            this.contourMenuItem.Name = "contourMenuItem";
            this.contourMenuItem.Size = new System.Drawing.Size(152, 22);
            this.contourMenuItem.Text = "生成等值线";
            // 
            // surfaceSmoothMenuItem
            // 
            this.surfaceSmoothMenuItem.Name = "surfaceSmoothMenuItem";
            this.surfaceSmoothMenuItem.Size = new System.Drawing.Size(152, 22);
            this.surfaceSmoothMenuItem.Text = "曲面平滑";
            // 
            // statisticsMenuItem
            // 
            this.statisticsMenuItem.Name = "statisticsMenuItem";
            this.statisticsMenuItem.Size = new System.Drawing.Size(152, 22);
            this.statisticsMenuItem.Text = "统计图";
            // 
            // tsbEnableMeshPackage
            // 
            this.tsbEnableMeshPackage.Name = "tsbEnableMeshPackage";
            this.tsbEnableMeshPackage.Size = new System.Drawing.Size(152, 22);
            this.tsbEnableMeshPackage.Text = "消除网格锯齿";
            // 
            // extendCurveTSSButton
            // 
            this.extendCurveTSSButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.extendCurveTSSButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setExtendLengthMenuItem});
            this.extendCurveTSSButton.Image = ((System.Drawing.Image)(resources.GetObject("extendCurveTSSButton.Image")));
            this.extendCurveTSSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.extendCurveTSSButton.Name = "extendCurveTSSButton";
            this.extendCurveTSSButton.Size = new System.Drawing.Size(75, 22);
            this.extendCurveTSSButton.Text = "延伸曲线";
            // 
            // setExtendLengthMenuItem
            // 
            this.setExtendLengthMenuItem.Name = "setExtendLengthMenuItem";
            this.setExtendLengthMenuItem.Size = new System.Drawing.Size(152, 22);
            this.setExtendLengthMenuItem.Text = "设置延伸长度";
            // 
            // gridTSSButton
            // 
            this.gridTSSButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.gridTSSButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingGridTSMenuItem});
            this.gridTSSButton.Image = ((System.Drawing.Image)(resources.GetObject("gridTSSButton.Image")));
            this.gridTSSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.gridTSSButton.Name = "gridTSSButton";
            this.gridTSSButton.Size = new System.Drawing.Size(49, 22);
            this.gridTSSButton.Text = "网格";
            // 
            // settingGridTSMenuItem
            // 
            this.settingGridTSMenuItem.Name = "settingGridTSMenuItem";
            this.settingGridTSMenuItem.Size = new System.Drawing.Size(152, 22);
            this.settingGridTSMenuItem.Text = "设置网格大小";
            // 
            // selectButton
            // 
            this.selectButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.selectButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllMenuItem,
            this.selectAllCurveMenuItem,
            this.selectAllPointMenuItem});
            this.selectButton.Image = ((System.Drawing.Image)(resources.GetObject("selectButton.Image")));
            this.selectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(49, 22);
            this.selectButton.Text = "选择";
            // 
            // selectAllMenuItem
            // 
            this.selectAllMenuItem.Name = "selectAllMenuItem";
            this.selectAllMenuItem.Size = new System.Drawing.Size(152, 22);
            this.selectAllMenuItem.Text = "全选";
            // 
            // selectAllCurveMenuItem
            // 
            this.selectAllCurveMenuItem.Name = "selectAllCurveMenuItem";
            this.selectAllCurveMenuItem.Size = new System.Drawing.Size(152, 22);
            this.selectAllCurveMenuItem.Text = "全选所有曲线";
            // 
            // selectAllPointMenuItem
            // 
            this.selectAllPointMenuItem.Name = "selectAllPointMenuItem";
            this.selectAllPointMenuItem.Size = new System.Drawing.Size(152, 22);
            this.selectAllPointMenuItem.Text = "全选所有点";
            // 
            // findAndReplaceButton
            // 
            this.findAndReplaceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.findAndReplaceButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findMenuItem,
            this.replaceMenuItem,
            this.mathFindMenuItem});
            this.findAndReplaceButton.Image = ((System.Drawing.Image)(resources.GetObject("findAndReplaceButton.Image")));
            this.findAndReplaceButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.findAndReplaceButton.Name = "findAndReplaceButton";
            this.findAndReplaceButton.Size = new System.Drawing.Size(88, 22);
            this.findAndReplaceButton.Text = "查找和替换";
            // 
            // findMenuItem
            // 
            this.findMenuItem.Name = "findMenuItem";
            this.findMenuItem.Size = new System.Drawing.Size(126, 22);
            this.findMenuItem.Text = "查找";
            // 
            // replaceMenuItem
            // 
            this.replaceMenuItem.Name = "replaceMenuItem";
            this.replaceMenuItem.Size = new System.Drawing.Size(126, 22);
            this.replaceMenuItem.Text = "替换";
            // 
            // mathFindMenuItem
            // 
            this.mathFindMenuItem.Name = "mathFindMenuItem";
            this.mathFindMenuItem.Size = new System.Drawing.Size(126, 22);
            this.mathFindMenuItem.Text = "数学发现";
            // 
            // toolStripSplitButton2
            // 
            this.toolStripSplitButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.twoCalibrationMenuItem,
            this.fourCalibrationMenuItem});
            this.toolStripSplitButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton2.Image")));
            this.toolStripSplitButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton2.Name = "toolStripSplitButton2";
            this.toolStripSplitButton2.Size = new System.Drawing.Size(49, 19);
            this.toolStripSplitButton2.Text = "校正";
            // 
            // twoCalibrationMenuItem
            // 
            this.twoCalibrationMenuItem.Name = "twoCalibrationMenuItem";
            this.twoCalibrationMenuItem.Size = new System.Drawing.Size(126, 22);
            this.twoCalibrationMenuItem.Text = "两点校正";
            // 
            // fourCalibrationMenuItem
            // 
            this.fourCalibrationMenuItem.Name = "fourCalibrationMenuItem";
            this.fourCalibrationMenuItem.Size = new System.Drawing.Size(126, 22);
            this.fourCalibrationMenuItem.Text = "四点校正";
            // 
            // fillButton
            // 
            this.fillButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fillButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fillByPointMenuItem});
            this.fillButton.Image = ((System.Drawing.Image)(resources.GetObject("fillButton.Image")));
            this.fillButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fillButton.Name = "fillButton";
            this.fillButton.Size = new System.Drawing.Size(49, 19);
            this.fillButton.Text = "填充";
            // 
            // fillByPointMenuItem
            // 
            this.fillByPointMenuItem.Name = "fillByPointMenuItem";
            this.fillByPointMenuItem.Size = new System.Drawing.Size(160, 22);
            this.fillByPointMenuItem.Text = "填充区域(交点)";
            // 
            // CurveNameStripSplitButton
            // 
            this.CurveNameStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CurveNameStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CurveNameSettingMenuItem,
            this.NameToZMenuItem,
            this.ZToNameToolStripMenuItem,
            this.EmptyNameCurveToolStripMenuItem});
            this.CurveNameStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("CurveNameStripSplitButton.Image")));
            this.CurveNameStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CurveNameStripSplitButton.Name = "CurveNameStripSplitButton";
            this.CurveNameStripSplitButton.Size = new System.Drawing.Size(101, 19);
            this.CurveNameStripSplitButton.Text = "曲线名称管理";
            // 
            // CurveNameSettingMenuItem
            // 
            this.CurveNameSettingMenuItem.Name = "CurveNameSettingMenuItem";
            this.CurveNameSettingMenuItem.Size = new System.Drawing.Size(191, 22);
            this.CurveNameSettingMenuItem.Text = "名称设置";
            // 
            // NameToZMenuItem
            // 
            this.NameToZMenuItem.Name = "NameToZMenuItem";
            this.NameToZMenuItem.Size = new System.Drawing.Size(191, 22);
            this.NameToZMenuItem.Text = "名称变为z值";
            // 
            // ZToNameToolStripMenuItem
            // 
            this.ZToNameToolStripMenuItem.Name = "ZToNameToolStripMenuItem";
            this.ZToNameToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.ZToNameToolStripMenuItem.Text = "Z值变为名称";
            // 
            // EmptyNameCurveToolStripMenuItem
            // 
            this.EmptyNameCurveToolStripMenuItem.Name = "EmptyNameCurveToolStripMenuItem";
            this.EmptyNameCurveToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.EmptyNameCurveToolStripMenuItem.Text = "发现名字为空的曲线";
            // 
            // otherTSSButton
            // 
            this.otherTSSButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.otherTSSButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zPositiveNegativeMenuItem,
            this.BatchCutImageToolStripMenuItem,
            this.batchFileTransformationMenuItem});
            this.otherTSSButton.Image = ((System.Drawing.Image)(resources.GetObject("otherTSSButton.Image")));
            this.otherTSSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.otherTSSButton.Name = "otherTSSButton";
            this.otherTSSButton.Size = new System.Drawing.Size(49, 19);
            this.otherTSSButton.Text = "其他";
            // 
            // zPositiveNegativeMenuItem
            // 
            this.zPositiveNegativeMenuItem.Name = "zPositiveNegativeMenuItem";
            this.zPositiveNegativeMenuItem.Size = new System.Drawing.Size(133, 22);
            this.zPositiveNegativeMenuItem.Text = "Z值正负号";
            // 
            // BatchCutImageToolStripMenuItem
            // 
            this.BatchCutImageToolStripMenuItem.Name = "BatchCutImageToolStripMenuItem";
            this.BatchCutImageToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.BatchCutImageToolStripMenuItem.Text = "批量切图";
            // 
            // batchFileTransformationMenuItem
            // 
            this.batchFileTransformationMenuItem.Name = "batchFileTransformationMenuItem";
            this.batchFileTransformationMenuItem.Size = new System.Drawing.Size(133, 22);
            this.batchFileTransformationMenuItem.Text = "批量转换";
            // 
            // tsbAlignLeft
            // 
            this.tsbAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlignLeft.Image = ((System.Drawing.Image)(resources.GetObject("tsbAlignLeft.Image")));
            this.tsbAlignLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAlignLeft.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbAlignLeft.Name = "tsbAlignLeft";
            this.tsbAlignLeft.Size = new System.Drawing.Size(23, 20);
            this.tsbAlignLeft.Text = "左对齐";
            // 
            // tsbAlignRight
            // 
            this.tsbAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlignRight.Image = ((System.Drawing.Image)(resources.GetObject("tsbAlignRight.Image")));
            this.tsbAlignRight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAlignRight.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbAlignRight.Name = "tsbAlignRight";
            this.tsbAlignRight.Size = new System.Drawing.Size(23, 20);
            this.tsbAlignRight.Text = "右对齐";
            // 
            // tsbAlignTop
            // 
            this.tsbAlignTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlignTop.Image = ((System.Drawing.Image)(resources.GetObject("tsbAlignTop.Image")));
            this.tsbAlignTop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAlignTop.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbAlignTop.Name = "tsbAlignTop";
            this.tsbAlignTop.Size = new System.Drawing.Size(23, 20);
            this.tsbAlignTop.Text = "顶对齐";
            // 
            // tsbAlignBottom
            // 
            this.tsbAlignBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlignBottom.Image = ((System.Drawing.Image)(resources.GetObject("tsbAlignBottom.Image")));
            this.tsbAlignBottom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAlignBottom.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbAlignBottom.Name = "tsbAlignBottom";
            this.tsbAlignBottom.Size = new System.Drawing.Size(23, 20);
            this.tsbAlignBottom.Text = "底对齐";
            // 
            // tsbAlignCenterH
            // 
            this.tsbAlignCenterH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlignCenterH.Image = ((System.Drawing.Image)(resources.GetObject("tsbAlignCenterH.Image")));
            this.tsbAlignCenterH.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAlignCenterH.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbAlignCenterH.Name = "tsbAlignCenterH";
            this.tsbAlignCenterH.Size = new System.Drawing.Size(23, 20);
            this.tsbAlignCenterH.Text = "居中对齐";
            this.tsbAlignCenterH.ToolTipText = "居中对齐";
            // 
            // tsbAlignCenterV
            // 
            this.tsbAlignCenterV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlignCenterV.Image = ((System.Drawing.Image)(resources.GetObject("tsbAlignCenterV.Image")));
            this.tsbAlignCenterV.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAlignCenterV.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbAlignCenterV.Name = "tsbAlignCenterV";
            this.tsbAlignCenterV.Size = new System.Drawing.Size(23, 20);
            this.tsbAlignCenterV.Text = "垂直居中";
            // 
            // tsbMirrorH
            // 
            this.tsbMirrorH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMirrorH.Image = ((System.Drawing.Image)(resources.GetObject("tsbMirrorH.Image")));
            this.tsbMirrorH.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbMirrorH.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbMirrorH.Name = "tsbMirrorH";
            this.tsbMirrorH.Size = new System.Drawing.Size(23, 20);
            this.tsbMirrorH.Text = "水平镜像";
            // 
            // tsbMirrorV
            // 
            this.tsbMirrorV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMirrorV.Image = ((System.Drawing.Image)(resources.GetObject("tsbMirrorV.Image")));
            this.tsbMirrorV.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbMirrorV.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbMirrorV.Name = "tsbMirrorV";
            this.tsbMirrorV.Size = new System.Drawing.Size(23, 20);
            this.tsbMirrorV.Text = "垂直镜像";
            // 
            // MainViewNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 450);
            this.Controls.Add(this.kryptonPanel);
            this.Controls.Add(this.tspArrange);
            this.Controls.Add(this.tspElement);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainViewNew";
            this.Text = "MainViewNew";
            this.Load += new System.EventHandler(this.MainViewNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDockableWorkspace)).EndInit();
            this.kryptonDockableWorkspace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell1)).EndInit();
            this.kryptonWorkspaceCell1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).EndInit();
            this.tspElement.ResumeLayout(false);
            this.tspElement.PerformLayout();
            this.tspArrange.ResumeLayout(false);
            this.tspArrange.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Krypton.Toolkit.KryptonPanel kryptonPanel;
        private Krypton.Docking.KryptonDockableWorkspace kryptonDockableWorkspace;
        /// <summary>
        /// The only workspace cell. The constructor replaces its designer page with the viewer
        /// page.
        /// </summary>
        private Krypton.Workspace.KryptonWorkspaceCell kryptonWorkspaceCell1;
        private Krypton.Navigator.KryptonPage kryptonPage2;
        /// <summary>
        /// Owns every docked page. The constructor registers the workspace, panel and floating host
        /// with it before adding dockspaces.
        /// </summary>
        private Krypton.Docking.KryptonDockingManager kryptonDockingManager;
        private Krypton.Toolkit.KryptonManager kryptonManager;
        /// <summary>
        /// The element tool strip. ToolElementVisible shows or hides it, and ToolstripElements
        /// exposes it.
        /// </summary>
        private System.Windows.Forms.ToolStrip tspElement;
        private System.Windows.Forms.ToolStripButton tsbtnSave;
        private System.Windows.Forms.ToolStripButton tsbtnLayerPanel;
        private System.Windows.Forms.ToolStripSeparator tssepMain;
        /// <summary>
        /// The view and editing buttons are public fields, so code outside this class can reach
        /// them directly.
        /// </summary>
        public System.Windows.Forms.ToolStripButton btnZoomIn;
        public System.Windows.Forms.ToolStripButton btnZoomOut;
        public System.Windows.Forms.ToolStripButton tsbPan;
        public System.Windows.Forms.ToolStripButton tsbViewWindow;
        public System.Windows.Forms.ToolStripButton tsbViewAll;
        private System.Windows.Forms.ToolStripButton undoViewButton;
        public System.Windows.Forms.ToolStripButton tsbRedraw;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        public System.Windows.Forms.ToolStripButton undoButton;
        public System.Windows.Forms.ToolStripButton redoButton;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripButton tsbToolDefault;
        public System.Windows.Forms.ToolStripButton tsbSelect;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripButton tsbCurveAdd;
        private System.Windows.Forms.ToolStripSplitButton sbtnPointAdd;
        private System.Windows.Forms.ToolStripMenuItem tsbPointAdd;
        private System.Windows.Forms.ToolStripMenuItem fractionPointMenuItem;
        private System.Windows.Forms.ToolStripMenuItem crossPointButton;
        public System.Windows.Forms.ToolStripButton tsbProportionAdd;
        public System.Windows.Forms.ToolStripButton rectangularCSGridButton;
        public System.Windows.Forms.ToolStripButton drawRectangleButton;
        /// <summary>
        /// The custom split button groups the ellipse, arc, chord, pie and polygon tools.
        /// ChangeButtonStatus checks it together with whichever item is active.
        /// </summary>
        private EltaVik.UCDraw.ExtToolStripSplitButton sbtnEllipse;
        private System.Windows.Forms.ToolStripMenuItem btnEllipse;
        private System.Windows.Forms.ToolStripMenuItem btnArc;
        private System.Windows.Forms.ToolStripMenuItem btnChord;
        private System.Windows.Forms.ToolStripMenuItem btnPie;
        private System.Windows.Forms.ToolStripMenuItem btnEquilateral;
        public System.Windows.Forms.ToolStripButton drawTextButton;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripButton breakDirectButton;
        public System.Windows.Forms.ToolStripButton breakCurveButton;
        public System.Windows.Forms.ToolStripButton deleteNormalButton;
        public System.Windows.Forms.ToolStripButton deleteOutButton;
        public System.Windows.Forms.ToolStripButton deleteInButton;
        private System.Windows.Forms.ToolStripButton conditionButton;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        public System.Windows.Forms.ToolStripButton trimCurveButton;
        public System.Windows.Forms.ToolStripButton linkCurveButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripButton closeCurveButton;
        public System.Windows.Forms.ToolStripButton moveCurveNameButton;
        public System.Windows.Forms.ToolStripButton reverseCurveButton;
        public System.Windows.Forms.ToolStripButton nameToZButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        public System.Windows.Forms.ToolStripSplitButton tsbCopyImage;
        private System.Windows.Forms.ToolStripMenuItem tsbCopyImageSelect;
        private System.Windows.Forms.ToolStripMenuItem tsbCopyImageAll;
        private System.Windows.Forms.ToolStripMenuItem tsbCopyImageWindow;
        public System.Windows.Forms.ToolStripButton copybtn;
        public System.Windows.Forms.ToolStripButton pastebtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        public System.Windows.Forms.ToolStripButton cutbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        /// <summary>
        /// Unchecked by CancelSelectedStatusOfButton whenever a tool is chosen.
        /// </summary>
        private System.Windows.Forms.ToolStripButton highLightTipBtn;
        private System.Windows.Forms.ToolStripButton crossLineButton;
        /// <summary>
        /// The arrange tool strip, exposed as ToolstripView.
        /// </summary>
        private System.Windows.Forms.ToolStrip tspArrange;
        private System.Windows.Forms.ToolStripButton tsbOrderTop;
        private System.Windows.Forms.ToolStripButton tsbOrderBottorm;
        private System.Windows.Forms.ToolStripButton tsbOrderFront;
        private System.Windows.Forms.ToolStripButton tsbOrderBack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton ratioButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton setProjectionButton;
        private System.Windows.Forms.ToolStripButton changeProjectionButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem 放大修饰ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 缩小修饰ToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton5;
        private System.Windows.Forms.ToolStripMenuItem tsbClearPointProperty;
        private System.Windows.Forms.ToolStripMenuItem tsbSetPointProperty;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem tsbClearCurveProperty;
        private System.Windows.Forms.ToolStripMenuItem tsbSetCurveProperty;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem tsbtnZColor;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem 节点加密ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 节点冗余ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 曲线光滑ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arcToCurveMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton3;
        private System.Windows.Forms.ToolStripMenuItem 矩形ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 拾取ToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton4;
        private System.Windows.Forms.ToolStripMenuItem 矩形ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 拾取ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSplitButton surfaceProcessStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem calcVolumeStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setZOfSurfaceMenuItem;
        private System.Windows.Forms.ToolStripSplitButton coordinateSplitButton;
        private System.Windows.Forms.ToolStripMenuItem changeCoordinateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xyChangeMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem contourMenuItem;
        private System.Windows.Forms.ToolStripMenuItem surfaceSmoothMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statisticsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbEnableMeshPackage;
        private System.Windows.Forms.ToolStripSplitButton extendCurveTSSButton;
        private System.Windows.Forms.ToolStripMenuItem setExtendLengthMenuItem;
        private System.Windows.Forms.ToolStripSplitButton gridTSSButton;
        private System.Windows.Forms.ToolStripMenuItem settingGridTSMenuItem;
        private System.Windows.Forms.ToolStripSplitButton selectButton;
        private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllCurveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllPointMenuItem;
        private System.Windows.Forms.ToolStripSplitButton findAndReplaceButton;
        private System.Windows.Forms.ToolStripMenuItem findMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mathFindMenuItem;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton2;
        private System.Windows.Forms.ToolStripMenuItem twoCalibrationMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fourCalibrationMenuItem;
        private System.Windows.Forms.ToolStripSplitButton fillButton;
        private System.Windows.Forms.ToolStripMenuItem fillByPointMenuItem;
        private System.Windows.Forms.ToolStripSplitButton CurveNameStripSplitButton;
        private System.Windows.Forms.ToolStripMenuItem CurveNameSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NameToZMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ZToNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EmptyNameCurveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton otherTSSButton;
        private System.Windows.Forms.ToolStripMenuItem zPositiveNegativeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BatchCutImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batchFileTransformationMenuItem;
        private System.Windows.Forms.ToolStripButton tsbAlignLeft;
        private System.Windows.Forms.ToolStripButton tsbAlignRight;
        private System.Windows.Forms.ToolStripButton tsbAlignTop;
        private System.Windows.Forms.ToolStripButton tsbAlignBottom;
        private System.Windows.Forms.ToolStripButton tsbAlignCenterH;
        private System.Windows.Forms.ToolStripButton tsbAlignCenterV;
        private System.Windows.Forms.ToolStripButton tsbMirrorH;
        private System.Windows.Forms.ToolStripButton tsbMirrorV;

        #endregion
    }
}
