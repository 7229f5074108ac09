/*
 * Hosts a drawing viewer inside a docking layout, with a layer tree on the left, a statistics grid
 * at the bottom and an auto-hidden property panel on the right. Each statistics row carries its
 * element id as text in a hidden POSITION column. Delete, locate and double-click actions parse
 * that id to a long and pass it to the viewer's drawing engine. An idle handler polls the engine
 * to keep the undo, redo and view-undo buttons and the leading '*' dirty marker in the title in
 * step with the document. The merge and save wrappers reject a null file name, forward to
 * viewer.Geo, and after a merge reload the layer tree.
 */
using DevExpress.Pdf;
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EltaVikDrawLib;
using EltaVikXYAdditionLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using UCDraw;
using EltaVik.UCDraw.Properties;
using EltaVik.UCDraw.Tool;
using System.Linq;
using DevExpress.XtraGrid;
using System.IO;
using System.Text;
using EltaVik.UCDraw.UC;
using EltaVik.UCDraw.Forms;
using EltaVikDrawLib.Dialog;
using EltaVik.UCDraw.IntegratedAnalysis;
namespace EltaVik.UCDraw
{
    public partial class MainView : Form
    {
        /// <summary>
        /// 启用内存加载
        /// </summary>
        public bool AutoReleaseView { get; set; } = true;

        /// <summary>
        /// 三维视图中启用三角网
        /// </summary>
        public bool EnableMeshPack { get; set; } = true;

        /// <summary>
        /// 是否是新文档
        /// </summary>
        private bool isNewDocument = false;

        /// <summary>
        /// 统计结果面板
        /// </summary>
        private PanelControl staticsPanel = new PanelControl();

        /// <summary>
        /// 数据交互控件
        /// </summary>
        private GridControl dgvStatics = new GridControl();

        /// <summary>
        /// 统计数据集
        /// </summary>
        private DataTable StaticsDataTable { get; set; } = new DataTable();

        /// <summary>
        /// 是否启用图层面板
        /// </summary>
        public bool EnableLayerPanel { get; set; } = true;

        /// <summary>
        /// 图层面板可见性
        /// </summary>
        private bool layerVisible = true;

        /// <summary>
        /// 是否启用属性面板
        /// </summary>
        public bool EnablePropertyPanel { get; set; } = true;

        /// <summary>
        /// 属性面板可见性
        /// </summary>
        private bool propertyVisible = true;

        /// <summary>
        /// 是否启用统计分析
        /// </summary>
        public bool EnableStatisticPanel { get; set; } = true;

        /// <summary>
        /// 统计面板可见性
        /// </summary>
        private bool statisticVisble = true;

        /// <summary>
        /// 图元面板可见性
        /// </summary>
        private bool toolElementVisible = true;

        /// <summary>
        /// 文档内容发生变化
        /// </summary>
        public bool IsFileDirty { get; set; } = false;

        /// <summary>
        /// Z色标显示宽度
        /// </summary>
        public double ZColorWidth { get; set; } = 25;

        public bool ForceMeshPack { get; set; } = false;

        /// <summary>
        /// 是否升序排序
        /// </summary>
        private bool isAscending = true;

        /// <summary>
        /// 当前排序列
        /// </summary>
        private System.Windows.Forms.DataGridViewColumn clickedColumn = null;

        /// <summary>
        /// PDF边距设置
        /// </summary>
        private double pdfLeftMargin = 0;
        private double pdfRightMargin = 0;
        private double pdfTopMargin = 0;
        private double pdfBottomMargin = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// mViewType is set before InitializeComponent because MakeViewerDoc, called further down,
        /// builds the DrawViewer from it. The panels are built in this order: layer tree,
        /// statistics, property panel, then viewer. The viewer is linked to the property panel only
        /// after it exists.
        /// </summary>
        public MainView(EltaVikXY.eViewType vType = EltaVikXY.eViewType.vtSection)
        {
            mViewType = vType;
            // With TopLevel false the form can be placed inside another container as a child
            // control.
            this.TopLevel = false;
            InitializeComponent();
            // The workspace must be registered first, because ManageControl takes it as its target
            // and the dockspaces added below attach to the same manager.
            Krypton.Docking.KryptonDockingWorkspace workspace = kryptonDockingManager.ManageWorkspace(kryptonDockableWorkspace);
            kryptonDockingManager.ManageControl(this.kryptonPanel1, workspace);
            // 设置如何管理通用浮动窗口。
            kryptonDockingManager.ManageFloating(this);

            // 设置如何管理 具有 无缝隙dock效果 的配置元素。
            kryptonDockingManager.AddDockspace("Control", Krypton.Docking.DockingEdge.Left, new Krypton.Navigator.KryptonPage[]{
                MakeLayerTreePanel()});

            // The page is kept in pageStatistic so it can be reached again after docking.
            pageStatistic = MakeStatisticPanel();
            kryptonDockingManager.AddDockspace("Control", Krypton.Docking.DockingEdge.Bottom, new Krypton.Navigator.KryptonPage[]{
                pageStatistic});

            // 为 设置属性 的配置元素的 工作区边缘分组 添加一个自动隐藏组。
            kryptonDockingManager.AddAutoHiddenGroup("Control", Krypton.Docking.DockingEdge.Right, 
                new Krypton.Navigator.KryptonPage[]{
                MakePropertyPanel()});

            // The designer's pages are replaced by the single drawing page. MakeViewerDoc assigns
            // this.viewer here, so every later line that uses viewer depends on this call.
            this.kryptonWorkspaceCell1.Pages.Clear();
            this.kryptonWorkspaceCell1.Pages.AddRange(new Krypton.Navigator.KryptonPage[] { MakeViewerDoc() });

            // MakePropertyPanel set Viewer to null because no viewer existed at that point; this
            // is where the two are connected.
            pnlProperty.Viewer = this.viewer;

            // The split button's Tag starts out holding the first item of its dropdown list.
            sbtnEllipse.Tag = sbtnEllipse.DropDownItems[0];
            BindEvent();

            layerTree.AutoAdjustDirectionEvent += OnAutoAdjustDirection;

            // MakeStatisticPanel only placed the grid control; this call gives it its GridView,
            // key and double-click handlers, and column setup.
            InitStatisticPanel();
        }

        /// <summary>
        /// Hides the page whose UniqueName is "统计", which MakeStatisticPanel sets from its Text, so
        /// the statistics panel starts hidden. When a current layer is known, it is selected
        /// through a path built as "Layer:\" plus the layer name.
        /// </summary>
        private void MainView_Load(object sender, EventArgs e)
        {
            kryptonDockingManager.HidePages(new string[] { "统计" });
            
            tspElement.Visible = ToolElementVisible;
            if (!string.IsNullOrEmpty(CurrentLayer))
            {
                layerTree_LayerSelect("Layer:\\" + CurrentLayer);
            }
        }

        /// <summary>
        /// The null-conditional close and the reset to null let this be called when no editor is
        /// open; a second call does nothing.
        /// </summary>
        public void CloseFaultEditor()
        {
            faultEditForm?.Close();
            faultEditForm = null;
        }

        protected override void OnClosed(EventArgs e)
        {
            CloseFaultEditor();

            base.OnClosed(e);
        }

        /// <summary>
        /// Closes the fault editor whenever this form is not visible after a parent's visibility
        /// changes.
        /// </summary>
        protected override void OnParentVisibleChanged(EventArgs e)
        {
            if (!this.Visible)
            {
                CloseFaultEditor();
            }
            base.OnParentVisibleChanged(e);
        }

        /// <summary>
        /// Location and Size are overridden by Dock = Fill once the viewer sits in the page. The
        /// page text also serves as title, description and unique name.
        /// </summary>
        private Krypton.Navigator.KryptonPage MakeViewerDoc()
        {
            this.viewer = new global::UCDraw.DrawViewer(mViewType);
            this.viewer.BackColor = System.Drawing.Color.White;
            this.viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewer.EnableMeshPack = true;
            this.viewer.Geo = null;
            this.viewer.Location = new System.Drawing.Point(219, 23);
            this.viewer.Margin = new System.Windows.Forms.Padding(4);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(517, 132);
            this.viewer.TabIndex = 7;
            this.viewer.Dock = DockStyle.Fill;
            Krypton.Navigator.KryptonPage docView = new Krypton.Navigator.KryptonPage();
            docView.Text = "绘图";
            docView.TextTitle = docView.Text;
            docView.TextDescription = docView.Text;
            docView.UniqueName = docView.Text;
            docView.Controls.Add(this.viewer);
            return docView;
        }


        /// <summary>
        /// The MainView null check means the view and its handlers are created at most once,
        /// however often this is called.
        /// </summary>
        private void InitStatisticPanel()
        {
            if (dgvStatics.MainView == null)
            {
                dgvStatics.MainView = new GridView(dgvStatics);
                var view = dgvStatics.MainView as GridView;
                view.OptionsView.ShowGroupPanel = false;
                view.OptionsBehavior.Editable = false;
                view.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;

                view.KeyDown += DvgStatics_KeyDown;
                view.DoubleClick += DgvStatisc_DoubleClick;

                // PopulateColumns runs on each new data source, so the columns always match the
                // current table. The POSITION column is then hidden but stays in the data, where
                // delete, locate and double-click read it.
                dgvStatics.DataSourceChanged += (sender, e) =>
                {
                    var view = dgvStatics.MainView as GridView;
                    view.OptionsSelection.MultiSelect = true;
                    view.PopulateColumns();
                    // The field name is matched to POSITION without regard to case.
                    var col = view.Columns.Cast<GridColumn>().FirstOrDefault(col => col.FieldName.Equals(POSITION, StringComparison.OrdinalIgnoreCase));
                    if (col != null)
                    {
                        col.Visible = false;
                    }
                };

                
            }


        }


        /// <summary>
        /// 统计面板创建按钮
        /// </summary>
        /// <param name="name"></param>
        /// <param name="text"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        private ToolStripButton CreateStatisticButton(string name, string text, Image image)
        {
            // The buttons show only their image at its native size, with silver pixels drawn as
            // transparent. Text shows only as the tooltip.
            var btn = new ToolStripButton
            {
                DisplayStyle = ToolStripItemDisplayStyle.Image,
                Image = image,
                ImageScaling = ToolStripItemImageScaling.None,
                ImageTransparentColor = Color.Silver,
                Name = name,
                Size = new Size(23, 24),
                Text = text,
            };

            return btn;
        }

        /// <summary>
        /// Selected rows are walked from last to first because deleting a row shifts the handles of
        /// the rows after it. For example, with handles [1, 4] selected, row 4 goes first and
        /// handle 1 still points at the right row. Rows whose POSITION does not parse stay in the
        /// grid and are not removed from the drawing.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            var view = dgvStatics.MainView as GridView;
            var selectRows = view.GetSelectedRows();
            var positions = new List<long>();
            for (int i = selectRows.Length - 1; i >= 0; --i)
            {
                var rowHandle = selectRows[i];

                // The value is read with an 'as string' cast, so a non-string cell gives null,
                // TryParse fails and the row is skipped.
                var strPos = view.GetRowCellValue(rowHandle, POSITION) as string;
                if (long.TryParse(strPos, out long position))
                {
                    positions.Add(position);
                    view.DeleteRow(rowHandle);
                }
            }

            // The grid rows are removed before the engine deletes the elements. An empty array is
            // passed through when nothing parsed.
            RemoveElement(positions.ToArray());
            viewer.Redraw();
        }

        /// <summary>
        /// Collects the parsable ids of the selected rows in selection order, activates them all at
        /// once through ActiveElements, then redraws.
        /// </summary>
        private void BtnLocation_Click(object sender, EventArgs e)
        {
            var positions = new List<long>();

            var view = dgvStatics.MainView as GridView;
            var selectRows = view.GetSelectedRows();
            foreach (var rowHandle in selectRows)
            {
                var strPos = view.GetRowCellValue(rowHandle, POSITION) as string;

                if (long.TryParse(strPos, out long position))
                {
                    positions.Add(position);
                }
            }

            ActiveElements(positions.ToArray());
            viewer.Redraw();
        }

        /// <summary>
        /// The grid counts as this kind of table when it has a column whose field name is WKT. It
        /// returns false when no GridView exists.
        /// </summary>
        private bool CurrentStatsicPanelIsResourceComment()
        {
            var view = dgvStatics.MainView as GridView;
            return view?.Columns.ColumnByFieldName("WKT") != null;
        }

        /// <summary>
        /// Exports from StaticsDataTable instead of the grid view, passing the POSITION column's
        /// index so the exporter can leave it out.
        /// </summary>
        private bool ExportResourceComment(string path)
        {
            var position = StaticsDataTable.Columns.IndexOf(POSITION);
            return EltaVik.UCDraw.Tool.DataTableExporter.ExportCsv(StaticsDataTable, path, new int[] { position });

        }

        /// <summary>
        /// The file is chosen first, and the empty check follows. A view with zero columns means no
        /// data source has populated it yet.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            #region 01 创建Excel文件
            SaveFileDialog sfd = new SaveFileDialog
            {
                Filter = "*.csv|*.csv|*.*|*.*",
                AddExtension = true,
                OverwritePrompt = true,
                RestoreDirectory = true
            };
            var res = sfd.ShowDialog(this);
            if (res != DialogResult.OK)
            {
                return;
            }
            #endregion
            var fileName = sfd.FileName;
            var view = dgvStatics.MainView as GridView;
            if (view.Columns.Count() == 0)
            {
                MessageBox.Show("导出失败，数据为空！");
                return;
            }

            #region 资源统计数据单独导出
            if (CurrentStatsicPanelIsResourceComment())
            {
                if (ExportResourceComment(fileName))
                    MessageBox.Show("导出表格成功！");
                else
                    MessageBox.Show($"导出表格失败！\r\n");
            }
            else
            {
                // Only this branch catches exceptions, because ExportGrid2Csv throws a wrapping
                // exception instead of returning false. The message shown is the wrapper's text.
                try
                {
                    if (ExportGrid2Csv(dgvStatics, fileName))
                        MessageBox.Show("导出表格成功！");
                    else
                        MessageBox.Show($"导出表格失败！\r\n");
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"导出表格失败！\r\n{ex.Message}");
                }
            }
            #endregion
        }

        /// <summary>
        /// The Delete key runs the same path as the delete button. Any other key is passed to the
        /// form's own OnKeyDown.
        /// </summary>
        private void DvgStatics_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                BtnDelete_Click(sender, e);
            else
                base.OnKeyDown(e);
        }

        /// <summary>
        /// The vertical toolbar is docked on the right and the grid fills the rest of the panel.
        /// The buttons appear as select all, locate, delete and export.
        /// </summary>
        private Krypton.Navigator.KryptonPage MakeStatisticPanel()
        {
            // The UniqueName "统计" is the key that MainView_Load passes to HidePages.
            Krypton.Navigator.KryptonPage page = new Krypton.Navigator.KryptonPage() { Text = "统计" };
            page.TextTitle = page.Text;
            page.TextDescription = page.Text;
            page.UniqueName = page.Text;

            ToolStripButton btnDelete = CreateStatisticButton("btnStatisticDelete", "删除", Resources.shanchu1);
            btnDelete.Click += BtnDelete_Click;

            ToolStripButton btnSelectAll = CreateStatisticButton("btnStatisticSelectall", "全选", Resources.quanxuan1);
            btnSelectAll.Click += (sender, e) =>
            {
                var view = dgvStatics.MainView as GridView;
                if (view == null)
                    return;
                view.SelectAll();
            };

            ToolStripButton btnLocation = CreateStatisticButton("btnStatisticLocation", "定位图元", Resources.xuanzetuyuan);
            btnLocation.Click += BtnLocation_Click;

            ToolStripButton btnExport = CreateStatisticButton("btnStatisticExport", "导出", Resources.daochu);
            btnExport.Click += BtnExport_Click;

            ToolStrip toolStatisics = new ToolStrip();
            toolStatisics.Items.AddRange(new ToolStripItem[] { btnSelectAll, btnLocation, btnDelete, btnExport });
            toolStatisics.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;

            dgvStatics.Dock = DockStyle.Fill;
            toolStatisics.Dock = DockStyle.Right;
            staticsPanel.AddControl(dgvStatics);
            staticsPanel.AddControl(toolStatisics);
            staticsPanel.Dock = DockStyle.Fill;
            page.Controls.Add(staticsPanel);

            return page;
        }

        /// <summary>
        /// Strips one trailing ↑ or ↓ if present, so "Depth↑" becomes "Depth" and "Depth" is
        /// returned unchanged.
        /// </summary>
        private string RemoveOrderIndicator(string title)
        {
            if (title.EndsWith("↑") || title.EndsWith("↓"))
            {
                return title.Remove(title.Length - 1);
            }
            else
                return title;
        }
        /// <summary>
        /// Clicking the same column again flips the direction, and a new column starts ascending.
        /// The arrows are stripped from every sortable header before one is added to the clicked
        /// header, so at most one sortable header shows an arrow. For example, clicking A gives
        /// "A↑", clicking A again gives "A↓", and clicking B gives "B↑" while A goes back to "A".
        /// </summary>
        private void DataGridViewColumnHeader_MouseClick(object? sender, DataGridViewCellMouseEventArgs e)
        {
            var dgv = sender as DataGridView;
            var clickColumn = dgv.Columns[e.ColumnIndex];
            if (clickedColumn != null && clickedColumn == clickColumn)
            {
                isAscending = !isAscending;
            }
            else
            {
                isAscending = true;
                clickedColumn = clickColumn;
            }
            // 清除其他列的排序图标
            dgv.Columns.Cast<DataGridViewColumn>().ToList().ForEach(column =>
            {
                if (column.SortMode != DataGridViewColumnSortMode.NotSortable)
                    column.HeaderCell.Value = RemoveOrderIndicator(column.HeaderCell.Value.ToString());
            });


            // 获取点击的列头单元格


            System.Windows.Forms.DataGridViewColumnHeaderCell cell = clickColumn.HeaderCell;

            // 更改排序图标
            if (isAscending)
            {
                cell.SortGlyphDirection = SortOrder.Ascending;
                cell.Value += "↑";
            }
            else
            {
                cell.SortGlyphDirection = SortOrder.Descending;
                cell.Value += "↓";
            }

            // 执行排序
            var direction = isAscending ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending;
             // The sort runs after the header text is updated, using the same direction as the
             // glyph.
             dgv.Sort(clickColumn, direction);
        }

        /// <summary>
        /// Writes a header line of field names and then one line per row, skipping the column named
        /// columnExcept in both, compared without regard to case. A value that contains a comma is
        /// wrapped in double quotes, so 1,2 is written as "1,2". FileMode.Create truncates any
        /// existing file. Encoding.UTF8 makes the writer emit a byte order mark. The method returns
        /// true or throws; every failure is rethrown wrapped, and the finally block closes the
        /// writer before the stream.
        /// </summary>
        private bool ExportGrid2Csv(GridControl grid, string fileName, string columnExcept = "Position")
        {
            Stream fs = null;
            StreamWriter sw = null;
            try
            {
                fs = File.Open(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                sw = new StreamWriter(fs, Encoding.UTF8);
                var view = grid.MainView as GridView;
                string strHead = string.Empty;
                for (int i = 0; i < view.Columns.Count; i++)
                {
                    if (view.Columns[i].FieldName.Equals(columnExcept, StringComparison.CurrentCultureIgnoreCase))
                        continue;

                    if (!string.IsNullOrEmpty(strHead))
                        strHead += ",";

                    strHead += view.Columns[i].FieldName;
                }
                sw.WriteLine(strHead);
                // Rows are read by handles 0 to RowCount-1, so the file follows the grid view's
                // current row order.
                for (int i = 0; i < view.RowCount; i++)
                {
                    string temp = string.Empty;
                    for (int j = 0; j < view.Columns.Count; j++)
                    {
                        if (view.Columns[j].FieldName.Equals(columnExcept, StringComparison.CurrentCultureIgnoreCase))
                            continue;

                        if (!string.IsNullOrEmpty(temp))
                            temp += ",";
                        var val = view.GetRowCellValue(i, view.Columns[j])?.ToString() ?? string.Empty;
                        if (val.Contains(","))
                            temp += ("\"" + val + "\"");
                        else temp += val;
                    }
                    sw.WriteLine(temp);
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Failed to export grid data", ex);
            }
            finally
            {
                sw?.Close();
                fs?.Close();
            }
        }

        /// <summary>
        /// Viewer is left null here because the viewer is created later. The constructor assigns it
        /// afterwards.
        /// </summary>
        private Krypton.Navigator.KryptonPage MakePropertyPanel()
        {
            this.pnlProperty = new global::UCDraw.PanelProperty();
            this.pnlProperty.CurrentStyle = null;
            this.pnlProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProperty.ElementProperty = null;
            this.pnlProperty.LayerName = null;
            this.pnlProperty.Location = new System.Drawing.Point(0, 0);
            this.pnlProperty.Margin = new System.Windows.Forms.Padding(4);
            this.pnlProperty.Name = "pnlProperty";
            this.pnlProperty.Size = new System.Drawing.Size(381, 257);
            this.pnlProperty.TabIndex = 0;
            this.pnlProperty.Viewer = null;

            Krypton.Navigator.KryptonPage pageProperty = new Krypton.Navigator.KryptonPage();
            pageProperty.Width = 400;
            pageProperty.Text = "属性";
            pageProperty.TextTitle = pageProperty.Text;
            pageProperty.TextDescription = pageProperty.Text;
            pageProperty.UniqueName = pageProperty.Text;
            pageProperty.Controls.Add(pnlProperty);

            return pageProperty;
        }

        /// <summary>
        /// The tree starts with no viewer, no current node and no activation handler assigned; this
        /// method only builds the control and wraps it in the "图层" page.
        /// </summary>
        private Krypton.Navigator.KryptonPage MakeLayerTreePanel()
        {
            this.layerTree = new global::UCDraw.LayerTree();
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

            Krypton.Navigator.KryptonPage pageLayer = new Krypton.Navigator.KryptonPage();
            pageLayer.Text = "图层";
            pageLayer.TextTitle = pageLayer.Text;
            pageLayer.TextDescription = pageLayer.Text;
            pageLayer.UniqueName = pageLayer.Text;
            pageLayer.Controls.Add(layerTree);
            return pageLayer;
        }

        #region Common Response Method
        /// <summary>
        /// Passes the text to GetLengthAngleEvent. Nothing happens when no handler is attached.
        /// </summary>
        public void GetLengthAngle(string info)
        {
            GetLengthAngleEvent?.Invoke(info);
        }

        /// <summary>
        /// Returns early while the viewer or its document is missing. Otherwise it refreshes the
        /// button states and then the dirty marker, both of which need a document.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            if (viewer == null)
                return;
            EltaVikXY? geo = viewer.GetEltaVik();
            if (geo == null)
            {
                return;
            }
            SetStatusOfControls();
            SetStatusFileDirty();
        }


        /// <summary>
        /// Set Dirty
        /// </summary>
        private void SetStatusFileDirty()
        {
            // Acts only when the engine's modified flag differs from IsFileDirty. A dirty document
            // gains a single leading '*' ("Map" becomes "*Map"), and a clean one loses it ("*Map"
            // becomes "Map"). An empty title is left as is, but FileModifyEvent is still raised.
            var geo = viewer.GetEltaVik();
            bool isDirty = geo.Sigma_IsDocumentModified();
            if (IsFileDirty != isDirty)
            {
                IsFileDirty = isDirty;
                string text = this.Text;
                if (string.IsNullOrEmpty(text))
                {
                    FileModifyEvent?.Invoke(this, IsFileDirty);
                    return;
                }
                if (isDirty)
                {
                    if (text[0] != '*')
                    {
                        text = "*" + text;
                    }
                }
                else
                {
                    if (text[0] == '*')
                    {
                        text = text.Remove(0, 1);
                    }
                }
                this.Text = text;
                FileModifyEvent?.Invoke(this, IsFileDirty);
            }
        }

        /// <summary>
        /// 根据文档的改变而设置ToolStrip中控件的状态
        /// </summary>
        private void SetStatusOfControls()
        {
            // Each of the three buttons is updated, and ToolStatusChandedEvent raised with "undo",
            // "redo" or "undoView", only when its state changes. Polling on every idle pass
            // therefore raises no repeated events. View undo is enabled while the zoom stack holds
            // at least one entry.
            var geo = viewer.GetEltaVik();

            bool status = false;
            status = geo.EltaVik_CanUndo();
            if (status != undoButton.Enabled)
            {
                undoButton.Enabled = status;
                ToolStatusChandedEvent?.Invoke("undo", status);
            }

            status = geo.EltaVik_CanRedo();
            if (status != redoButton.Enabled)
            {
                redoButton.Enabled = status;
                ToolStatusChandedEvent?.Invoke("redo", status);
            }

            status = (geo.EltaVik_GetZoomStackCount()) > 0;
            if (status != undoViewButton.Enabled)
            {
                undoViewButton.Enabled = status;
                ToolStatusChandedEvent?.Invoke("undoView", status);
            }
        }

        /// <summary>
        /// 双击统计列表视图楼元素跳转到元素
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DgvStatisc_DoubleClick(System.Object sender, System.EventArgs e)
        {
            // The row is found by hit-testing the cursor position. A double-click outside any row
            // gives no parsable POSITION, and any exception is swallowed, so the click then does
            // nothing.
            try
            {
                var view = sender as GridView;
                Point clientPoint = view.GridControl.PointToClient(Cursor.Position);
                GridHitInfo hitInfo = view.CalcHitInfo(clientPoint);
                int rowHandle = hitInfo.RowHandle;
                var strPos = view.GetRowCellValue(rowHandle, POSITION) as string;
                if (long.TryParse(strPos, out long position))
                {

                    ActiveElement(position);
                    viewer.Redraw();
                }
            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// 功能方法：选中图元
        /// 入参为图元唯一编码
        /// </summary>
        /// <param name="position"></param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public void ActiveElement(long position)
        {
            // Zero and negative ids are rejected. For example, 0 throws
            // ArgumentOutOfRangeException. The select tool is switched on before the element is
            // activated, and the property panel is then refreshed to show it.
            if (position <= 0)
                throw new ArgumentOutOfRangeException(nameof(position));

            ToolSelect();
            viewer.GetEltaVik().ActiveEelement(position);
            viewer.Drawer.RefreshProperty();
        }

        /// <summary>
        /// 功能方法：选中多个图元
        /// </summary>
        /// <param name="positions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void ActiveElements(long[] positions)
        {
            // Only null is rejected; an empty array is passed through. Unlike ActiveElement, this
            // does not refresh the property panel, and callers redraw afterwards.
            if (positions == null)
                throw new ArgumentNullException(nameof(positions));

            ToolSelect();
            viewer.GetEltaVik().ActiveElements(positions);
        }



        /// <summary>
        /// 功能方法：移除多个元素
        /// </summary>
        /// <param name="positions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void RemoveElement(long[] positions)
        {
            // Deletes the elements in the engine but neither redraws nor reloads the grid.
            // BtnDelete_Click removes the grid rows itself and then redraws.
            if (positions == null)
                throw new ArgumentNullException(nameof(positions));

            viewer.GetEltaVik().DeleteElement(positions);
        }

        /// <summary>
        /// 响应坐标服务
        /// </summary>
        /// <param name="mouseXY"></param>
        public void ShowMouseInfo(string mouseXY)
        {
            // Forwards the coordinate text to MouseMoveXYEvent when a handler is attached.
            MouseMoveXYEvent?.Invoke(mouseXY);
        }

        /// <summary>
        /// 响应提示信息输出
        /// </summary>
        /// <param name="tipMessage"></param>
        public void ShowTipMessage(string tipMessage)
        {
            // Forwards the message to TipMessageHandler when a handler is attached.
            TipMessageHandler?.Invoke(tipMessage);
        }

        #endregion

        #region EltaVikXY Interface
        /// <summary>
        /// Returns the viewer's own result unchanged.
        /// </summary>
        public bool SelectWriteTemplate(string outputFile)
        {
            return viewer.SelectWriteTemplate(outputFile);
        }

        /// <summary>
        /// The four coordinates and the layer name pass through unchanged. The layer tree is
        /// reloaded before the redraw, so any new layer appears in the tree.
        /// </summary>
        public void ImageFileMerge(string fileName, bool onBottom, double locationX, double locationY, double endX, double endY, string layerName)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            viewer.Geo.ImageFileMerge(fileName, onBottom, locationX, locationY, endX, endY, layerName);
            LoadLayerTree();
            viewer.Redraw();
        }
        /// <summary>
        /// Returns true whenever the merge call does not throw. Engine exceptions reach the caller.
        /// </summary>
        public bool FileMerge(string fileName, bool onBottom = false)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            viewer.Geo.FileMerge(fileName, onBottom);
            LoadLayerTree();
            viewer.Redraw();
            return true;
        }
        /// <summary>
        /// Marks the document as modified rather than redrawing as FileMerge does, so the idle pass
        /// then adds the '*' to the title.
        /// </summary>
        public bool WellPoleFileMerge(string fileName, bool onBottom = false)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            viewer.Geo.WellPoleFileMerge(fileName, onBottom);
            LoadLayerTree();
            viewer.EltaVik_SetDocumentModified(true);
            return true;
        }

        /// <summary>
        /// Follows the same pattern as WellPoleFileMerge: merge, reload the layer tree, then mark
        /// the document as modified without a redraw.
        /// </summary>
        public bool MultiWellSectionFileMerge(string fileName, bool onBottom = false)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            viewer.Geo.MultiWellSectionFileMerge(fileName, onBottom);
            LoadLayerTree();
            viewer.EltaVik_SetDocumentModified(true);
            return true;
        }

        /// <summary>
        /// Merges the file relative to the named layer, then reloads the tree and redraws. Both
        /// arguments must be non-null.
        /// </summary>
        public bool FileMergeBefore(string fileName, string layerBefore)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            if (layerBefore == null)
                throw new ArgumentNullException(layerBefore);
            viewer.Geo.FileMergeBefore(fileName, layerBefore);
            LoadLayerTree();
            viewer.Redraw();
            return true;
        }
        /// <summary>
        /// Mirrors FileMergeBefore, with layerAfter as the reference layer.
        /// </summary>
        public bool FileMergeAfter(string fileName, string layerAfter)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            if (layerAfter == null)
                throw new ArgumentNullException(layerAfter);
            viewer.Geo.FileMergeAfter(fileName, layerAfter);
            LoadLayerTree();
            viewer.Redraw();
            return true;
        }
        /// <summary>
        /// The FileSave* wrappers all follow one pattern: reject a null name, forward to the
        /// engine, and return true if no exception occurs. None of them reloads the tree or
        /// redraws.
        /// </summary>
        public bool FileSaveView(string fileName)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            viewer.Geo.FileSaveView(fileName);
            return true;
        }
        public bool FileSaveSelect(string fileName)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            viewer.Geo.FileSaveSelect(fileName);
            return true;
        }
        public bool FileSavePoint(string fileName)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            viewer.Geo.FileSavePoint(fileName);
            return true;
        }
        public bool FileSaveCurve(string fileName)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            viewer.Geo.FileSaveCurve(fileName);
            return true;
        }
        public bool FileSaveSolid(string fileName)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            viewer.Geo.FileSaveSolid(fileName);
            return true;
        }
        public bool FileSaveText(string fileName)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            viewer.Geo.FileSaveText(fileName);
            return true;
        }
        public bool FileSaveCleanCurve(string fileName)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            viewer.Geo.FileSaveCleanCurve(fileName);
            return true;
        }
        public bool FileSaveToXyz(string fileName)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            viewer.Geo.FileSaveToXyz(fileName);
            return true;
        }
        #endregion
    }
}
