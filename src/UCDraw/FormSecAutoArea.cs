/*
 * Collects well points and one reserve-boundary coordinate list, plus spacing, angle, gap, range,
 * colour and clip settings, then raises one event per checked algorithm (PDP, PDNP, PUD) for
 * outside code to draw the areas. The constructor builds the controls and binds the two grids to
 * their BindingLists. It then fills the editors from the shared SecConfigManager.Instance. Outside
 * code adds rows through AddWellNode and UpdateBoundaryString, typically while the selection
 * toggle has raised OnSelectionStateChanged. On closing, the editors are written back to the same
 * config object, saved, and selection mode is reset to None.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using EltaVikDrawLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace UCDraw
{
    public class FormSecAutoArea : XtraForm
    {
        private PanelControl panelMain;
        private PanelControl panelTop;
        private SplitContainerControl splitContainerControl1;
        private SplitContainerControl splitContainerLeft;
        private PanelControl panelLeftTables;
        private PanelControl panelRightParams;
        private GroupControl groupCommonBase;
        private GroupControl groupPDP_PDNP; // 用于放 PDNP 和 PUD 的设置
        private GroupControl groupPUD;
        private GroupControl groupClip;
        private GroupControl groupWells;
        private GridControl gridControlWells;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewWells;        
        private GroupControl groupBoundaries;
        private GridControl gridControlBoundaries;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBoundaries;        
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repBtnDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repMemoEdit; // 多行文本编辑器
        private CheckButton btnSelectState;
        private SimpleButton BtnSubmit;

        private LabelControl lblW;
        private LabelControl lblH;
        private LabelControl lblA;
        private LabelControl lblG;
        private LabelControl lblCPUD;
        private LabelControl lblCPDNP;
        private LabelControl lblPR;
        private LabelControl lblCPDP;

        private TextEdit txtWidth;
        private TextEdit txtHeight;
        private TextEdit txtAngle;
        private TextEdit txtGap;
        private CheckEdit chkGenPDNP;
        private CheckEdit chkGenPDP;
        private ColorEdit colorEditPUD;
        private ColorEdit colorEditPDNP;
        private TextEdit txtPudRange;
        private ColorEdit colorEditPDP;
        private CheckEdit chkClipBoundary;
        private CheckEdit chkGenPUD;

        /// <summary>
        /// Raised with Selection when the toggle button is pressed, and with None when it is
        /// released or the form closes.
        /// </summary>
        public event Action<SelectionMode> OnSelectionStateChanged;
        /// <summary>
        /// Arguments in order: wells, boundary points, width, height, angle, gap, clip flag, colour
        /// packed by GetColorLong; PDNP uses the same order, and PUD inserts the range value after
        /// gap.
        /// </summary>
        public event Action<List<SECPoint2D>, List<SECPoint2D>, double, double, double, double, bool, long> OnSubmitPDPAlgorithm;
        public event Action<List<SECPoint2D>, List<SECPoint2D>, double, double, double, double, bool, long> OnSubmitPDNPAlgorithm;
        public event Action<List<SECPoint2D>, List<SECPoint2D>, double, double, double, double, double, bool, long> OnSubmitPUDAlgorithm;


        /// <summary>
        /// Bound to the well grid; AddWellNode appends here and the grid's delete button removes
        /// from here, and the grid follows either change.
        /// </summary>
        private BindingList<DataNode> wellNodes = new BindingList<DataNode>();
        /// <summary>
        /// UpdateBoundaryString only ever creates or rewrites element 0; each element's Address may
        /// hold several "x,y" lines that BtnSubmit_Click expands into points.
        /// </summary>
        private BindingList<DataNode> boundaryNodes = new BindingList<DataNode>();

        private IContainer components = null;

        public FormSecAutoArea()
        {
            InitializeComponent();
            MaximizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedSingle;

            // Must follow InitializeComponent, because it configures grids and the shared delete
            // editor that InitializeComponent creates.
            InitTables();

            // 在画幅上的英文覆盖为中文提示
            chkGenPDNP.Properties.Caption = "生成 PDNP";
            chkGenPUD.Properties.Caption = "生成 PUD";
            chkGenPDP.Properties.Caption = "生成 PDP";
            chkClipBoundary.Properties.Caption = "启用边界裁剪";

            // ====== 窗体初始化时从本地加载数据 ======
            LoadLocalSettings();

            btnSelectState.CheckedChanged += BtnSelectState_CheckedChanged;
            BtnSubmit.Click += BtnSubmit_Click;
        }

        /// <summary>
        /// 从本地读取配置文件并更新到 UI
        /// </summary>
        private void LoadLocalSettings()
        {
            // The same singleton is read here, written by SyncUIToConfig and persisted by
            // SecConfigManager.Saves, so all three share one in-memory state.
            var localSettings = SecConfigManager.Instance;

            // Numbers are written with the current culture, and SyncUIToConfig parses them back
            // with the current culture, so the round trip stays consistent.
            this.txtWidth.Text = localSettings.Width.ToString();
            this.txtHeight.Text = localSettings.Height.ToString();
            this.txtAngle.Text = localSettings.Angle.ToString();
            this.txtGap.Text = localSettings.Gap.ToString();
            this.txtPudRange.Text = localSettings.PudRange.ToString();

            this.chkGenPDP.Checked = localSettings.GenPDP;
            this.chkGenPDNP.Checked = localSettings.GenPDNP;
            this.chkGenPUD.Checked = localSettings.GenPUD;
            this.chkClipBoundary.Checked = localSettings.ClipBoundary;

            this.colorEditPDP.Color = System.Drawing.ColorTranslator.FromHtml(localSettings.ColorPDP);
            this.colorEditPDNP.Color = System.Drawing.ColorTranslator.FromHtml(localSettings.ColorPDNP);
            this.colorEditPUD.Color = System.Drawing.ColorTranslator.FromHtml(localSettings.ColorPUD);
        }

        /// <summary>
        /// 将 UI 中当前的参数数值同步保存到本地配置对象（不执行物理硬盘 IO）
        /// </summary>
        private void SyncUIToConfig()
        {
            var localSettings = SecConfigManager.Instance;

            // A field that fails to parse, such as "abc", leaves the previously stored value
            // unchanged rather than writing zero.
            if (double.TryParse(txtWidth.Text, out double w)) localSettings.Width = w;
            if (double.TryParse(txtHeight.Text, out double h)) localSettings.Height = h;
            if (double.TryParse(txtAngle.Text, out double a)) localSettings.Angle = a;
            if (double.TryParse(txtGap.Text, out double g)) localSettings.Gap = g;
            if (double.TryParse(txtPudRange.Text, out double r)) localSettings.PudRange = r;

            localSettings.GenPDP = chkGenPDP.Checked;
            localSettings.GenPDNP = chkGenPDNP.Checked;
            localSettings.GenPUD = chkGenPUD.Checked;
            localSettings.ClipBoundary = chkClipBoundary.Checked;

            localSettings.ColorPDP = ColorTranslator.ToHtml(colorEditPDP.Color);
            localSettings.ColorPDNP = ColorTranslator.ToHtml(colorEditPDNP.Color);
            localSettings.ColorPUD = ColorTranslator.ToHtml(colorEditPUD.Color);
        }

        private void InitBtnDelete()
        {
            // Cleared first so the item shows exactly one predefined Delete glyph instead of also
            // keeping the default ellipsis button.
            repBtnDelete.Buttons.Clear();
            EditorButton deleteBtn = new EditorButton(ButtonPredefines.Delete);
            repBtnDelete.Buttons.Add(deleteBtn);
            // Disabling the text part makes the cell act purely as a button.
            repBtnDelete.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        private void InitTables()
        {
            InitBtnDelete();

            ConfigureGrid(gridViewWells, gridControlWells, wellNodes, false);
            ConfigureGrid(gridViewBoundaries, gridControlBoundaries, boundaryNodes, true);

            // One repository item serves both grids, so a single handler works out which grid was
            // clicked from the editor's Parent.
            repBtnDelete.ButtonClick += (s, e) =>
            {
                if (!(s is ButtonEdit btnEdit)) return;

                GridControl parentGrid = btnEdit.Parent as GridControl;
                if (parentGrid == null) return;

                GridView currentView; 
                BindingList<DataNode> currentNodes; 

                // Any grid other than the well grid is treated as the boundary grid.
                if (parentGrid == gridControlWells) 
                { 
                    currentView = gridViewWells; 
                    currentNodes = wellNodes; 
                }
                else 
                { 
                    currentView = gridViewBoundaries; 
                    currentNodes = boundaryNodes; 
                }

                // A negative handle means no data row is focused, so nothing is removed.
                if (currentView.FocusedRowHandle >= 0)
                {
                    if (currentView.GetFocusedRow() is DataNode node)
                    {
                        currentNodes.Remove(node);
                        currentView.RefreshData();
                    }
                }
            };
        }

        private void ConfigureGrid(GridView view, GridControl control, object dataSource, bool isMultiLine)
        {
            view.Columns.Clear();

            view.OptionsView.RowAutoHeight = false;
            view.RowHeight = 24;
            view.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            view.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // Name is editable, and the edited text becomes pointName of the points built on
            // submit.
            GridColumn colName = view.Columns.AddVisible("Name", "名称");
            colName.OptionsColumn.AllowEdit = true;
            colName.OptionsColumn.ReadOnly = false;

            GridColumn colAddress = view.Columns.AddVisible("Address", "地址");
            colAddress.OptionsColumn.AllowEdit = false;
            colAddress.OptionsColumn.ReadOnly = true;

            if (isMultiLine)
            {
                // Only the boundary grid uses the memo editor, so its multi-line Address can be
                // viewed; rows stay fixed at 24 pixels because auto height is off.
                colAddress.ColumnEdit = repMemoEdit;
            }

            // The same repository item is registered on each grid control once, even if
            // ConfigureGrid runs again.
            if (!control.RepositoryItems.Contains(repBtnDelete))
            {
                control.RepositoryItems.Add(repBtnDelete);
            }
            GridColumn colOperation = view.Columns.AddVisible("Operation", "操作");
            colOperation.ColumnEdit = repBtnDelete;
            colOperation.OptionsColumn.AllowEdit = true;
            colOperation.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            colOperation.MaxWidth = 60;
            colOperation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            view.OptionsCustomization.AllowFilter = false;
            view.OptionsCustomization.AllowSort = false;
            view.OptionsMenu.EnableColumnMenu = false;
            view.OptionsView.ShowGroupPanel = false;

            control.DataSource = dataSource;
        }

        private void BtnSelectState_CheckedChanged(object sender, EventArgs e)
        {
            if (btnSelectState.Checked)
            {
                btnSelectState.Text = "选取中 (再次按下停止)";
                btnSelectState.Appearance.ForeColor = System.Drawing.Color.Blue;
                OnSelectionStateChanged?.Invoke(SelectionMode.Selection);
            }
            else
            {
                btnSelectState.Text = "请按下开始选取";
                btnSelectState.Appearance.ForeColor = System.Drawing.Color.Black;
                OnSelectionStateChanged?.Invoke(SelectionMode.None);
            }
        }

        /// <summary>
        /// 提交生成：支持并列生成具有独立配置的扩散算法
        /// </summary>
        private void BtnSubmit_Click(object sender, EventArgs e)
        {
            // Submitting with no wells shows a message and raises no event.
            if (wellNodes.Count == 0) { XtraMessageBox.Show("请先选取井位。"); return; }

            // Unparseable fields become 0.0 here, unlike SyncUIToConfig, which keeps the old
            // value; these use the current culture, while boundary coordinates below use the
            // invariant culture.
            double w = double.TryParse(txtWidth.Text, out double wVal) ? wVal : 0.0;
            double h = double.TryParse(txtHeight.Text, out double hVal) ? hVal : 0.0;
            double a = double.TryParse(txtAngle.Text, out double aVal) ? aVal : 0.0;
            double g = double.TryParse(txtGap.Text, out double gVal) ? gVal : 0.0;
            double r = double.TryParse(txtPudRange.Text, out double rVal) ? rVal : 0.0;

            bool enableClip = chkClipBoundary.Checked;

            List<SECPoint2D> pts = new List<SECPoint2D>();
            // Wells use the X and Y parsed when AddWellNode ran, not their Address text.
            foreach (var node in wellNodes) pts.Add(new SECPoint2D { pointName = node.Name, x = node.X, y = node.Y });

            List<SECPoint2D> boundaries = new List<SECPoint2D>();
            foreach (var node in boundaryNodes)
            {
                if (string.IsNullOrWhiteSpace(node.Address)) continue;
                // Splitting on both '\n' and '\r' with empty entries removed means "\r\n" line
                // endings produce no blank lines.
                string[] lines = node.Address.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var line in lines)
                {
                    // Fields after the second are ignored, and lines that fail to parse are
                    // skipped silently; e.g. "100.5, 200\r\n300,abc" yields only (100.5, 200).
                    string[] parts = line.Split(',');
                    if (parts.Length >= 2 &&
                        double.TryParse(parts[0].Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out double bx) &&
                        double.TryParse(parts[1].Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out double by))
                    {
                        boundaries.Add(new SECPoint2D { pointName = node.Name, x = bx, y = by });
                    }
                }
            }

            // 下面是 打勾了哪个算法，就调用哪个算法
            if (chkGenPDP.Checked)
            {
                long pdpColor = GetColorLong(colorEditPDP.Color);
                OnSubmitPDPAlgorithm?.Invoke(pts, boundaries, w, h, a, g, enableClip, pdpColor);
            }

            if (chkGenPDNP.Checked)
            {
                long pdnpColor = GetColorLong(colorEditPDNP.Color);
                OnSubmitPDNPAlgorithm?.Invoke(pts, boundaries, w, h, a, g, enableClip, pdnpColor);
            }

            if (chkGenPUD.Checked)
            {
                long pudColor = GetColorLong(colorEditPUD.Color);
                OnSubmitPUDAlgorithm?.Invoke(pts, boundaries, w, h, a, g, r, enableClip, pudColor);
            }

        }



        private long GetColorLong(System.Drawing.Color c)
        {            
            // Packs red into the low byte, then green, then blue, dropping alpha: pure red
            // (255,0,0) gives 255, and pure blue (0,0,255) gives 255 << 16 = 16711680.
            long b = (uint)((c.R | c.G << 8 | c.B << 16));
            return b;
        }

        public void AddWellNode(string name, string xyString)
        {
            // Expects "x,y"; input with fewer than two fields or a non-numeric coordinate is
            // ignored without any message. Coordinates are parsed with the current culture.
            string[] parts = xyString.Split(',');
            if (parts.Length < 2) return;
            if (double.TryParse(parts[0], out double x) && double.TryParse(parts[1], out double y))
            {
                // 检查是否已存在名称与坐标都相同的井位
                bool exists = wellNodes.Any(n =>
                    n.Name == name && Math.Abs(n.X - x) < 0.001 && Math.Abs(n.Y - y) < 0.001);

                if (exists)
                {
                    // 1️⃣ 弹窗提示
                    DevExpress.XtraEditors.XtraMessageBox.Show($"井位 {name} ({xyString}) 已在列表中。");
                    return; // 直接返回，不加入
                }
                else
                    wellNodes.Add(new DataNode { Name = name, X = x, Y = y, Address = xyString });
            }
        }

        public void UpdateBoundaryString(string name, string xyString)
        {
            // Keeps the boundary table to a single row: the first call adds it and later calls
            // overwrite it.
            if (boundaryNodes.Count == 0) boundaryNodes.Add(new DataNode { Name = name, Address = xyString });
            else
            {
                boundaryNodes[0].Address = xyString;
                boundaryNodes[0].Name = name;
                // RefreshData redraws the grid after the in-place edit of row 0's properties,
                // which the BindingList itself does not report as a list change.
                gridViewBoundaries.RefreshData();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // 关闭面板时同步配置状态到本地并保存
            SyncUIToConfig();
            // The UI is synced into the config first, so the save writes the values shown at close
            // time.
            SecConfigManager.Saves();

            // Lets listeners leave selection mode even if the toggle button was still pressed.
            OnSelectionStateChanged?.Invoke(SelectionMode.None);
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Top strip holds the selection toggle; below, a split shows the well grid above the
        /// boundary grid on the left and the parameter groups on the right. groupPDP_PDNP holds the
        /// PDNP and PUD checkboxes and colours, while groupPUD (captioned PDP) holds chkGenPDP,
        /// colorEditPDP and txtPudRange.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelLeftTables = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerLeft = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupWells = new DevExpress.XtraEditors.GroupControl();
            this.gridControlWells = new DevExpress.XtraGrid.GridControl();
            this.gridViewWells = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupBoundaries = new DevExpress.XtraEditors.GroupControl();
            this.gridControlBoundaries = new DevExpress.XtraGrid.GridControl();
            this.gridViewBoundaries = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelRightParams = new DevExpress.XtraEditors.PanelControl();
            this.groupCommonBase = new DevExpress.XtraEditors.GroupControl();
            this.lblW = new DevExpress.XtraEditors.LabelControl();
            this.txtWidth = new DevExpress.XtraEditors.TextEdit();
            this.lblH = new DevExpress.XtraEditors.LabelControl();
            this.txtHeight = new DevExpress.XtraEditors.TextEdit();
            this.lblA = new DevExpress.XtraEditors.LabelControl();
            this.txtAngle = new DevExpress.XtraEditors.TextEdit();
            this.lblG = new DevExpress.XtraEditors.LabelControl();
            this.txtGap = new DevExpress.XtraEditors.TextEdit();
            this.groupPDP_PDNP = new DevExpress.XtraEditors.GroupControl();
            this.chkGenPUD = new DevExpress.XtraEditors.CheckEdit();
            this.chkGenPDNP = new DevExpress.XtraEditors.CheckEdit();
            this.lblCPUD = new DevExpress.XtraEditors.LabelControl();
            this.colorEditPUD = new DevExpress.XtraEditors.ColorEdit();
            this.lblCPDNP = new DevExpress.XtraEditors.LabelControl();
            this.colorEditPDNP = new DevExpress.XtraEditors.ColorEdit();
            this.groupPUD = new DevExpress.XtraEditors.GroupControl();
            this.chkGenPDP = new DevExpress.XtraEditors.CheckEdit();
            this.lblPR = new DevExpress.XtraEditors.LabelControl();
            this.txtPudRange = new DevExpress.XtraEditors.TextEdit();
            this.lblCPDP = new DevExpress.XtraEditors.LabelControl();
            this.colorEditPDP = new DevExpress.XtraEditors.ColorEdit();
            this.BtnSubmit = new DevExpress.XtraEditors.SimpleButton();
            this.groupClip = new DevExpress.XtraEditors.GroupControl();
            this.chkClipBoundary = new DevExpress.XtraEditors.CheckEdit();
            this.repBtnDelete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.btnSelectState = new DevExpress.XtraEditors.CheckButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLeftTables)).BeginInit();
            this.panelLeftTables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft.Panel1)).BeginInit();
            this.splitContainerLeft.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft.Panel2)).BeginInit();
            this.splitContainerLeft.Panel2.SuspendLayout();
            this.splitContainerLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupWells)).BeginInit();
            this.groupWells.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlWells)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewWells)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoundaries)).BeginInit();
            this.groupBoundaries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBoundaries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBoundaries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRightParams)).BeginInit();
            this.panelRightParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommonBase)).BeginInit();
            this.groupCommonBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPDP_PDNP)).BeginInit();
            this.groupPDP_PDNP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPUD)).BeginInit();
            this.groupPUD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupClip)).BeginInit();
            this.groupClip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repBtnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.splitContainerControl1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 35);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(704, 598);
            this.panelMain.TabIndex = 0;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(2, 2);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.panelLeftTables);
            this.splitContainerControl1.Panel2.Controls.Add(this.panelRightParams);
            this.splitContainerControl1.Size = new System.Drawing.Size(700, 594);
            this.splitContainerControl1.SplitterPosition = 428;
            this.splitContainerControl1.TabIndex = 0;
            // 
            // panelLeftTables
            // 
            this.panelLeftTables.Controls.Add(this.splitContainerLeft);
            this.panelLeftTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftTables.Location = new System.Drawing.Point(0, 0);
            this.panelLeftTables.Name = "panelLeftTables";
            this.panelLeftTables.Size = new System.Drawing.Size(428, 594);
            this.panelLeftTables.TabIndex = 0;
            // 
            // splitContainerLeft
            // 
            this.splitContainerLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLeft.Horizontal = false;
            this.splitContainerLeft.Location = new System.Drawing.Point(2, 2);
            this.splitContainerLeft.Name = "splitContainerLeft";
            this.splitContainerLeft.Panel1.Controls.Add(this.groupWells);
            this.splitContainerLeft.Panel2.Controls.Add(this.groupBoundaries);
            this.splitContainerLeft.Size = new System.Drawing.Size(424, 590);
            this.splitContainerLeft.SplitterPosition = 300;
            this.splitContainerLeft.TabIndex = 0;
            // 
            // groupWells
            // 
            this.groupWells.Controls.Add(this.gridControlWells);
            this.groupWells.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupWells.Location = new System.Drawing.Point(0, 0);
            this.groupWells.Name = "groupWells";
            this.groupWells.Size = new System.Drawing.Size(424, 300);
            this.groupWells.TabIndex = 0;
            this.groupWells.Text = "井位列表";
            // 
            // gridControlWells
            // 
            this.gridControlWells.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlWells.Location = new System.Drawing.Point(2, 23);
            this.gridControlWells.MainView = this.gridViewWells;
            this.gridControlWells.Name = "gridControlWells";
            this.gridControlWells.Size = new System.Drawing.Size(420, 275);
            this.gridControlWells.TabIndex = 0;
            this.gridControlWells.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewWells});
            // 
            // gridViewWells
            // 
            this.gridViewWells.GridControl = this.gridControlWells;
            this.gridViewWells.Name = "gridViewWells";
            // 
            // groupBoundaries
            // 
            this.groupBoundaries.Controls.Add(this.gridControlBoundaries);
            this.groupBoundaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoundaries.Location = new System.Drawing.Point(0, 0);
            this.groupBoundaries.Name = "groupBoundaries";
            this.groupBoundaries.Size = new System.Drawing.Size(424, 280);
            this.groupBoundaries.TabIndex = 0;
            this.groupBoundaries.Text = "探明储量边界表";
            // 
            // gridControlBoundaries
            // 
            this.gridControlBoundaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlBoundaries.Location = new System.Drawing.Point(2, 23);
            this.gridControlBoundaries.MainView = this.gridViewBoundaries;
            this.gridControlBoundaries.Name = "gridControlBoundaries";
            this.gridControlBoundaries.Size = new System.Drawing.Size(420, 255);
            this.gridControlBoundaries.TabIndex = 0;
            this.gridControlBoundaries.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBoundaries});
            // 
            // gridViewBoundaries
            // 
            this.gridViewBoundaries.GridControl = this.gridControlBoundaries;
            this.gridViewBoundaries.Name = "gridViewBoundaries";
            // 
            // panelRightParams
            // 
            this.panelRightParams.Controls.Add(this.groupCommonBase);
            this.panelRightParams.Controls.Add(this.groupPDP_PDNP);
            this.panelRightParams.Controls.Add(this.groupPUD);
            this.panelRightParams.Controls.Add(this.BtnSubmit);
            this.panelRightParams.Controls.Add(this.groupClip);
            this.panelRightParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRightParams.Location = new System.Drawing.Point(0, 0);
            this.panelRightParams.Name = "panelRightParams";
            this.panelRightParams.Size = new System.Drawing.Size(262, 594);
            this.panelRightParams.TabIndex = 0;
            // 
            // groupCommonBase
            // 
            this.groupCommonBase.Controls.Add(this.lblW);
            this.groupCommonBase.Controls.Add(this.txtWidth);
            this.groupCommonBase.Controls.Add(this.lblH);
            this.groupCommonBase.Controls.Add(this.txtHeight);
            this.groupCommonBase.Controls.Add(this.lblA);
            this.groupCommonBase.Controls.Add(this.txtAngle);
            this.groupCommonBase.Controls.Add(this.lblG);
            this.groupCommonBase.Controls.Add(this.txtGap);
            this.groupCommonBase.Location = new System.Drawing.Point(6, 6);
            this.groupCommonBase.Name = "groupCommonBase";
            this.groupCommonBase.Size = new System.Drawing.Size(243, 151);
            this.groupCommonBase.TabIndex = 0;
            this.groupCommonBase.Text = "公用参数";
            // 
            // lblW
            // 
            this.lblW.Location = new System.Drawing.Point(15, 35);
            this.lblW.Name = "lblW";
            this.lblW.Size = new System.Drawing.Size(50, 14);
            this.lblW.TabIndex = 0;
            this.lblW.Text = "井距(宽):";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(90, 32);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(114, 20);
            this.txtWidth.TabIndex = 1;
            // 
            // lblH
            // 
            this.lblH.Location = new System.Drawing.Point(15, 65);
            this.lblH.Name = "lblH";
            this.lblH.Size = new System.Drawing.Size(50, 14);
            this.lblH.TabIndex = 2;
            this.lblH.Text = "排距(高):";
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(90, 62);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(114, 20);
            this.txtHeight.TabIndex = 3;
            // 
            // lblA
            // 
            this.lblA.Location = new System.Drawing.Point(15, 95);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(52, 14);
            this.lblA.TabIndex = 4;
            this.lblA.Text = "旋转角度:";
            // 
            // txtAngle
            // 
            this.txtAngle.Location = new System.Drawing.Point(90, 92);
            this.txtAngle.Name = "txtAngle";
            this.txtAngle.Size = new System.Drawing.Size(114, 20);
            this.txtAngle.TabIndex = 5;
            // 
            // lblG
            // 
            this.lblG.Location = new System.Drawing.Point(15, 125);
            this.lblG.Name = "lblG";
            this.lblG.Size = new System.Drawing.Size(52, 14);
            this.lblG.TabIndex = 6;
            this.lblG.Text = "去缝合并:";
            // 
            // txtGap
            // 
            this.txtGap.Location = new System.Drawing.Point(90, 122);
            this.txtGap.Name = "txtGap";
            this.txtGap.Size = new System.Drawing.Size(114, 20);
            this.txtGap.TabIndex = 7;
            // 
            // groupPDP_PDNP
            // 
            this.groupPDP_PDNP.Controls.Add(this.chkGenPUD);
            this.groupPDP_PDNP.Controls.Add(this.chkGenPDNP);
            this.groupPDP_PDNP.Controls.Add(this.lblCPUD);
            this.groupPDP_PDNP.Controls.Add(this.colorEditPUD);
            this.groupPDP_PDNP.Controls.Add(this.lblCPDNP);
            this.groupPDP_PDNP.Controls.Add(this.colorEditPDNP);
            this.groupPDP_PDNP.Location = new System.Drawing.Point(6, 167);
            this.groupPDP_PDNP.Name = "groupPDP_PDNP";
            this.groupPDP_PDNP.Size = new System.Drawing.Size(243, 158);
            this.groupPDP_PDNP.TabIndex = 1;
            this.groupPDP_PDNP.Text = "PDNP / PUD 设置";
            // 
            // chkGenPUD
            // 
            this.chkGenPUD.Location = new System.Drawing.Point(15, 97);
            this.chkGenPUD.Name = "chkGenPUD";
            this.chkGenPUD.Size = new System.Drawing.Size(113, 20);
            this.chkGenPUD.TabIndex = 5;
            // 
            // chkGenPDNP
            // 
            this.chkGenPDNP.Location = new System.Drawing.Point(15, 30);
            this.chkGenPDNP.Name = "chkGenPDNP";
            this.chkGenPDNP.Size = new System.Drawing.Size(121, 20);
            this.chkGenPDNP.TabIndex = 0;
            // 
            // lblCPUD
            // 
            this.lblCPUD.Location = new System.Drawing.Point(15, 132);
            this.lblCPUD.Name = "lblCPUD";
            this.lblCPUD.Size = new System.Drawing.Size(55, 14);
            this.lblCPUD.TabIndex = 1;
            this.lblCPUD.Text = "PUD 颜色:";
            // 
            // colorEditPUD
            // 
            this.colorEditPUD.EditValue = System.Drawing.Color.Empty;
            this.colorEditPUD.Location = new System.Drawing.Point(90, 129);
            this.colorEditPUD.Name = "colorEditPUD";
            this.colorEditPUD.Size = new System.Drawing.Size(114, 20);
            this.colorEditPUD.TabIndex = 2;
            // 
            // lblCPDNP
            // 
            this.lblCPDNP.Location = new System.Drawing.Point(15, 63);
            this.lblCPDNP.Name = "lblCPDNP";
            this.lblCPDNP.Size = new System.Drawing.Size(62, 14);
            this.lblCPDNP.TabIndex = 3;
            this.lblCPDNP.Text = "PDNP 颜色:";
            // 
            // colorEditPDNP
            // 
            this.colorEditPDNP.EditValue = System.Drawing.Color.Empty;
            this.colorEditPDNP.Location = new System.Drawing.Point(90, 60);
            this.colorEditPDNP.Name = "colorEditPDNP";
            this.colorEditPDNP.Size = new System.Drawing.Size(114, 20);
            this.colorEditPDNP.TabIndex = 4;
            // 
            // groupPUD
            // 
            this.groupPUD.Controls.Add(this.chkGenPDP);
            this.groupPUD.Controls.Add(this.lblPR);
            this.groupPUD.Controls.Add(this.txtPudRange);
            this.groupPUD.Controls.Add(this.lblCPDP);
            this.groupPUD.Controls.Add(this.colorEditPDP);
            this.groupPUD.Location = new System.Drawing.Point(6, 331);
            this.groupPUD.Name = "groupPUD";
            this.groupPUD.Size = new System.Drawing.Size(243, 130);
            this.groupPUD.TabIndex = 2;
            this.groupPUD.Text = "PDP 设置";
            // 
            // chkGenPDP
            // 
            this.chkGenPDP.Location = new System.Drawing.Point(15, 30);
            this.chkGenPDP.Name = "chkGenPDP";
            this.chkGenPDP.Size = new System.Drawing.Size(108, 20);
            this.chkGenPDP.TabIndex = 0;
            // 
            // lblPR
            // 
            this.lblPR.Location = new System.Drawing.Point(15, 65);
            this.lblPR.Name = "lblPR";
            this.lblPR.Size = new System.Drawing.Size(52, 14);
            this.lblPR.TabIndex = 1;
            this.lblPR.Text = "外扩井距:";
            // 
            // txtPudRange
            // 
            this.txtPudRange.Location = new System.Drawing.Point(90, 62);
            this.txtPudRange.Name = "txtPudRange";
            this.txtPudRange.Size = new System.Drawing.Size(114, 20);
            this.txtPudRange.TabIndex = 2;
            // 
            // lblCPDP
            // 
            this.lblCPDP.Location = new System.Drawing.Point(15, 100);
            this.lblCPDP.Name = "lblCPDP";
            this.lblCPDP.Size = new System.Drawing.Size(54, 14);
            this.lblCPDP.TabIndex = 3;
            this.lblCPDP.Text = "PDP 颜色:";
            // 
            // colorEditPDP
            // 
            this.colorEditPDP.EditValue = System.Drawing.Color.Empty;
            this.colorEditPDP.Location = new System.Drawing.Point(90, 97);
            this.colorEditPDP.Name = "colorEditPDP";
            this.colorEditPDP.Size = new System.Drawing.Size(114, 20);
            this.colorEditPDP.TabIndex = 4;
            // 
            // BtnSubmit
            // 
            this.BtnSubmit.Location = new System.Drawing.Point(109, 552);
            this.BtnSubmit.Name = "BtnSubmit";
            this.BtnSubmit.Size = new System.Drawing.Size(140, 32);
            this.BtnSubmit.TabIndex = 3;
            this.BtnSubmit.Text = "生成储量面积";
            // 
            // groupClip
            // 
            this.groupClip.Controls.Add(this.chkClipBoundary);
            this.groupClip.Location = new System.Drawing.Point(6, 471);
            this.groupClip.Name = "groupClip";
            this.groupClip.Size = new System.Drawing.Size(243, 70);
            this.groupClip.TabIndex = 4;
            this.groupClip.Text = "裁剪设置";
            // 
            // chkClipBoundary
            // 
            this.chkClipBoundary.Location = new System.Drawing.Point(15, 35);
            this.chkClipBoundary.Name = "chkClipBoundary";
            this.chkClipBoundary.Size = new System.Drawing.Size(108, 20);
            this.chkClipBoundary.TabIndex = 0;
            // 
            // repBtnDelete
            // 
            this.repBtnDelete.Name = "repBtnDelete";
            // 
            // repMemoEdit
            // 
            this.repMemoEdit.Name = "repMemoEdit";
            // 
            // panelTop
            // 
            this.panelTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTop.Controls.Add(this.btnSelectState);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(704, 35);
            this.panelTop.TabIndex = 1;
            // 
            // btnSelectState
            // 
            this.btnSelectState.Location = new System.Drawing.Point(0, 6);
            this.btnSelectState.Name = "btnSelectState";
            this.btnSelectState.Size = new System.Drawing.Size(150, 25);
            this.btnSelectState.TabIndex = 0;
            this.btnSelectState.Text = "请按下开始选取";
            // 
            // FormSecAutoArea
            // 
            this.ClientSize = new System.Drawing.Size(704, 633);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTop);
            this.Name = "FormSecAutoArea";
            this.Text = "SEC 储量面积生成";
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelLeftTables)).EndInit();
            this.panelLeftTables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft.Panel1)).EndInit();
            this.splitContainerLeft.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft.Panel2)).EndInit();
            this.splitContainerLeft.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).EndInit();
            this.splitContainerLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupWells)).EndInit();
            this.groupWells.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlWells)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewWells)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoundaries)).EndInit();
            this.groupBoundaries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBoundaries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBoundaries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRightParams)).EndInit();
            this.panelRightParams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupCommonBase)).EndInit();
            this.groupCommonBase.ResumeLayout(false);
            this.groupCommonBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPDP_PDNP)).EndInit();
            this.groupPDP_PDNP.ResumeLayout(false);
            this.groupPDP_PDNP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPUD)).EndInit();
            this.groupPUD.ResumeLayout(false);
            this.groupPUD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupClip)).EndInit();
            this.groupClip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repBtnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
