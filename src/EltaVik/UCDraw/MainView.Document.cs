/*
 * Connects the form's document commands (new, open, save, save as, export, print) to the viewer
 * control and its Geo object, and keeps the layer tree, property panel and statistics grid in step
 * with the drawing. Most public methods delegate to the viewer; after a call changes layers or
 * loads a document, LoadLayerTree rebuilds the tree so it matches the viewer's current layer.
 * BindEvent must run before the tree and viewer events are useful, because it routes their
 * statistics, selection, layer and command notifications into the handlers here. Online map tiles
 * are downloaded into a "maplayer" folder and added as an image layer, and they are refreshed
 * after each zoom or view-all while map mode is on. FileFullName and isNewDocument hold the target
 * path and the new-document flag for later saves.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using EltaVik.SigmaDrawerStyle;
using EltaVikDrawLib;
using EltaVikViewer;
using Microsoft.Win32;
using NetTopologySuite.Geometries;
using NetTopologySuite.Index.HPRtree;
using NetTopologySuite.Noding.Snapround;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SigmaDrawerElement; //加载IDrawerElement接口 
using SigmaDrawerUtil;
using SqlServerDAL;
using UCDraw;
using UCDraw.Print;
using UCDraw.Util;
using UCDraw.Util.Attibutes;
using UCDraw.Util.Tools;
using Tool = UCDraw.Tool;
using static EltaVikDrawLib.EltaVikXY;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
namespace EltaVik.UCDraw
{
    public partial class MainView : Form
	{
        public bool FileSaveToMark()
        {
            // The range cursor is set before the tool is switched, so the cursor is already in
            // place when the drawer starts the save-as-symbol operation.
            viewer.Drawer.Cursor = CustomDrawCursors.Range;
            if (ViewControl.Drawer.ActiveTool != DrawToolType.SaveAsSymbol)
            {
                viewer.Drawer.ActiveTool = DrawToolType.SaveAsSymbol;
            }
            // An empty string is passed as the target, and the method always returns true whatever
            // the Geo call does.
            viewer.Geo.FileSaveToMark(string.Empty);
            return true;
        }

        public void ImportDataFile()
        {
            // The dialog gets the current Geo so the import writes straight into the open drawing.
            ImportFileDialog importFileDialog = new ImportFileDialog();
            importFileDialog.StartPosition = FormStartPosition.CenterParent;
            importFileDialog.GeoObj = viewer.Geo;
            try
            {
                // The tree is rebuilt only when the dialog returns OK, because only then can
                // layers have changed; the view is redrawn in every case that does not throw.
                if (importFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {//如果 ok 就重新加载一下树图层
                    LoadLayerTree();
                }
                viewer.Redraw();
            }
            catch (Exception ex)
            {
                // Any error from the dialog or the reload is shown to the user and not rethrown.
                MessageBox.Show(ex.Message);
            }
        }

        public void ExportDataFile()
        {
            // A proportion element named "比例尺" is created with fixed arguments before the export
            // dialog opens, so it is part of the Geo that the dialog exports.
            viewer.Geo.CreateProportionFull("比例尺",0,0,60,40,100,6,10);

            using (var dlg = new ExporFilesDialog())
            {
                dlg.Geo = viewer.Geo;

                dlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                // A successful export may add layers to the document, so the tree is reloaded on
                // OK; the dialog is disposed by the using block either way.
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    LoadLayerTree();
                }
            }

        }


        #region 在线地图处理

        /// <summary>
        /// Raised when the user cancels a map download, so listeners can bring their map layer view
        /// index back in line.
        /// </summary>
        public event UpdateMapLayerViewIndex UpdateMapViewIndex;
        /// <summary>
        /// Downloads tiles for the given zoom into the application's "maplayer" folder, shows a
        /// modal progress form while that runs, and adds the finished image as a layer unless the
        /// user cancels.
        /// </summary>
        public void AddMapViewLayer(int zoom)
        {
            // Without a map source no download is started and the user only gets a warning.
            if (viewer.Geo.MapUrlString == null)
            {
                XtraMessageBox.Show(this, "请配置有效的地图源", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //初始化图层路径
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            string mapDir = Path.Combine(exeDir, "maplayer");
            // The folder is created on first use, so the download paths below always have an
            // existing parent directory.
            if (!Directory.Exists(mapDir))
            {
                Directory.CreateDirectory(mapDir);
            }
            // The tile store is named after MapDBName, while the merged image always goes to
            // MapImage.png in the same folder and is overwritten by each download.
            string imagePath = Path.Combine(mapDir, viewer.Geo.MapDBName);
            string mapImagePath = Path.Combine(mapDir, @"MapImage.png");
            viewer.Geo.DownloadSigmaViewItemMapView(zoom, imagePath, mapImagePath);

            // The progress form reads progress through the first delegate and stops the download
            // through the second, so it stays tied to the Geo state and needs no timer of its own.
            using (FrmGeneralProgress processForm = new FrmGeneralProgress(() => viewer.Geo.downloadProgress, () => viewer.Geo.StopDownloadMaplayer(), ""))
            {
                var ret = processForm.ShowDialog(this);
                // Any result other than Cancel adds the merged image as a layer.
                if (ret != DialogResult.Cancel)
                {
                    viewer.Geo.AddSigmaViewMapImage(mapImagePath);
                }
                else
                {
                    // On cancel, listeners are told first, and then the download is stopped.
                    UpdateMapViewIndex?.Invoke();
                    viewer.Geo.StopDownloadMaplayer();
                }

            }
        }

        public void DeleteMapViewLayer()
        {
            // Only the layer named "卫星地图" is removed; false is passed to DeleteLayer as its second
            // argument.
            string[] names = { "卫星地图" };
            viewer.Geo.DeleteLayer(names, false);
        }

        public void SetMapViewState(bool state)
        {
            viewer.Geo.MapState = state;
        }
        #endregion

        #region 重新加载文件数据

        /// <summary>
        /// 重新加载数据
        /// </summary>
        /// <returns></returns>
        public bool ReloadFile()
        {
            // When the viewer cannot reload, nothing else is touched and false is returned, so the
            // tree and grid keep their old state.
            if (!viewer.ReloadFile())
            {
                return false;
            }
            if (ReloadFileEvent != null)
            {
                // Listeners are notified before the tree is rebuilt and the statistics grid is
                // cleared, since statistics from before the reload no longer match the data.
                ReloadFileEvent();
            }

            LoadLayerTree();
            if (dgvStatics != null)
            {
                dgvStatics.DataSource = null;
            }
            return true;
        }

        #endregion

        public void ClearGeo()
        {
            viewer.ClearGeo();
        }

        public void SetBackColor(int r, int g, int b)
        {
            viewer.SetBackColor(r, g, b);
        }

        public void SetSymbolView(bool isSymbolView)
        {
            viewer.SetSymbolView(isSymbolView);
        }

        #region 保存文件

        /// <summary>
        /// Saves to FileFullName, asking for a path first when none is set; returns the viewer's
        /// save result.
        /// </summary>
        public bool SaveFile()
        {
            // 触发保存前事件
            if (BeforeSaveFileEvent != null)
            {
                var args = new CancelEventArgs();
                BeforeSaveFileEvent(args);
                // A handler that cancels stops the save, but true is returned, so callers treat
                // the cancelled save as handled and not as failed.
                if (args.Cancel)
                    return true;
            }
            if (viewer == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(this.FileFullName))
            {
                // The dialog is seeded with the window title; an empty result means the user
                // backed out, and false is returned with nothing written.
                this.FileFullName = DocHelper.SaveDialog(this.Text);
                if (string.IsNullOrEmpty(this.FileFullName))
                {
                    return false;
                }
            }
            return viewer.SaveFile(this.FileFullName);
        }

        // 地图文件是否修改过
        public bool IsDocumentModified()
        {
            // A missing viewer or Geo counts as unmodified, so close prompts do not ask to save an
            // empty view.
            if (viewer == null || viewer.Geo == null)
                return false;

            return this.viewer.GetEltaVik().Sigma_IsDocumentModified();
        }

        // 设置文档修改状态
        public void SetDocumentModified(bool isModified)
        {
            // Does nothing when there is no viewer or Geo, to match IsDocumentModified.
            if (viewer == null || viewer.Geo == null)
                return;

            this.viewer.GetEltaVik().Sigma_SetDocumentModified(isModified);
        }

        /// <summary>
        /// 另存为 将会替换掉之前的文件
        /// </summary>
        /// <returns></returns>
        public bool SaveAs()
        {
            if (viewer == null)
            {
                return false;
            }

            // The dialog is seeded with the current path, and FileFullName is replaced as soon as
            // a name is chosen, before the save runs.
            string newFileName = DocHelper.SaveDialog(this.FileFullName);
            if (string.IsNullOrEmpty(newFileName))
            {
                return false;
            }
            this.FileFullName = newFileName;
            var filename = new System.IO.FileInfo(FileFullName);

            bool bReturn = false;
            string ext = filename.Extension;
            // The extension is compared exactly, so the PDF branch is taken for a lowercase
            // ".pdf"; any other name goes through the plain viewer save.
            if (ext == ".pdf")
            {
                BELVOLOR.Construction.NewLook.Result.FrmPdfExport pdfDlg = new BELVOLOR.Construction.NewLook.Result.FrmPdfExport(FileFullName);
                var dlgRet = pdfDlg.ShowDialog(this);
                if (dlgRet != DialogResult.OK)
                    return false;
                // The PDF dialog may change the path, so FileFullName takes the dialog's final
                // path before anything is written.
                FileFullName = pdfDlg.FilePath;

                int paperType = pdfDlg.PaperType;
                // The margins are kept in form fields, so they remain available after this export
                // as well as being passed to the save.
                pdfLeftMargin = pdfDlg.LeftMargin;
                pdfRightMargin = pdfDlg.RightMargin;
                pdfTopMargin = pdfDlg.TopMargin;
                pdfBottomMargin = pdfDlg.BottomMargin;
                var ahIndex = pdfDlg.RgpAHIndex;
                var paperIndex = pdfDlg.RgpPaperIndex;
                bReturn = viewer.SaveFile(FileFullName, pdfLeftMargin, pdfRightMargin, pdfTopMargin, pdfBottomMargin, paperType, ahIndex, paperIndex);
            }
            else
            {
                bReturn = viewer.SaveFile(FileFullName);
                //Kev保存完之后，就更改标题名称  
                ext = Path.GetExtension(FileFullName).ToLower();
                // Only these project and KML formats make the saved file the current document; an
                // image or other export leaves the title and new-document flag unchanged.
                string[] saveTypes = { ".kev", ".pcg", ".dfd", ".gdbx", ".kml" };
                // Both conditions must hold: for example, a successful save to "plan.KEV"
                // lowercases to ".kev", matches, and the title becomes "plan.KEV".
                if (Array.Exists(saveTypes, e => e == ext) && bReturn)
                {
                    this.Text = filename.Name;
                    this.isNewDocument = false;
                }
            }
            return bReturn;
        }

        #endregion

        #region 另存为(kev pcg gdbx dfd)

        /// <summary>
        /// 将当前工程文件另存为另一种格式的工程文件
        /// 如果是非工程文件则会保存为kev文件
        /// </summary>
        /// <returns></returns>
        public bool SaveTo(string newFile)
        {
            if (viewer == null)
            {
                return false;
            }

            // FileInfo is used only to take the bare file name for the title; FileFullName itself
            // is left as it was.
            var filename = new System.IO.FileInfo(newFile);
            bool isSuc = viewer.SaveFile(newFile);
            // The title and flag change only after a successful write, so a failed save leaves the
            // window describing the old document.
            if (isSuc)
            {
                this.Text = filename.Name;
                isNewDocument = false;
            }
            return isSuc;
        }

        #endregion

        #region 新建空白文件

        /// <summary>
        /// 新建空白文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns></returns>
        public bool NewFile(string fileName, eViewType
            vType = eViewType.viewTypeWorld)
        {
            if (viewer == null)
            {
                return false;
            }
            // The path is recorded before the viewer creates the document, so a later SaveFile
            // writes there without asking.
            this.FileFullName = fileName;
            viewer.NewFile(fileName, vType);

            // The title shows the full given name, not just the file part as OpenFile does.
            this.Text = fileName;
            LoadLayerTree();
            // Marked new so that callers can tell the document has not been saved in its own
            // format yet.
            this.isNewDocument = true;
            tspElement.Enabled = true;
            return true;
        }
        #endregion

        public bool OpenFile(string filePath, bool setZColor = false, eViewType vType = eViewType.viewTypeWorld)
        {
            // The mesh-pack setting has to be copied to the viewer before opening, since it
            // affects how the file is loaded.
            viewer.EnableMeshPack = EnableMeshPack;
            if (!viewer.OpenFile(filePath, vType))
            {
                return false;
            }
            // The default Z color is applied only on request, after a successful open, using the
            // form's ZColorWidth.
            if (setZColor)
                SetZColorDefault(ZColorWidth);
            this.isNewDocument = false;
            this.FileFullName = filePath;
            this.Text = Path.GetFileName(filePath);
            string ext = Path.GetExtension(filePath);
            ext = ext.ToUpper();
            // The upper-cased extension makes the check case-insensitive: "site.png" and
            // "site.PNG" both match.
            if (ext == ".JPG" || ext == ".BMP" || ext == ".PNG")
            {
                // An opened picture is treated as a new document whose save target is a .kev file
                // beside it; for example, C:\maps\site.png gives FileFullName C:\maps\site.kev,
                // while the title still shows site.png.
                this.isNewDocument = true;
                var folder = Path.GetDirectoryName(filePath);
                var onlyName = Path.GetFileNameWithoutExtension(filePath);
                string newExt = "kev";
                this.FileFullName = Path.Combine(folder, onlyName + "." + newExt);
            }
            LoadLayerTree();
            tspElement.Enabled = true;
            return true;
        }

        /// <summary>
        /// Returns true only when the file existed and was deleted; a missing file or any exception
        /// from the delete gives false.
        /// </summary>
        public bool DeleteFile(string fileFullPath)
        {
            try
            {
                if (File.Exists(fileFullPath))
                {
                    File.Delete(fileFullPath);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool Export2Image(string fileFullPath)
        {
            return viewer.Export2Image(fileFullPath);
        }

        public void ShareFile()
        {
            viewer.ShareFile();
        }
        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvent()   
        {
            // Each statistics event of the layer tree is routed to its own loader, and these
            // loaders fill the shared dgvStatics grid.
            layerTree.LayerActiveEvent += new NodeActived(layerTree_LayerSelect);
            layerTree.StatiscElementLoadEvent += this.LoadElementData;
            layerTree.StatiscTrapsLoadEvent += this.LoadTrapsData;
            layerTree.StatiscFaultLoadEvent += this.LoadFaultDataNew;
            layerTree.StatiscSurveyLoadEvent += this.LoadSurveyData;
            layerTree.StatiscLayerLoadEvent += this.LoadLayerData;
            layerTree.StatiscWellsLoadEvent += this.LoadWellsData;
            layerTree.StatiscVolumnLoadEvent += this.LoadVolumnData;
            layerTree.StatiscResourceAnalysisEvent += this.LoadResourcComment;
            layerTree.StatiscRangeEvent += this.LoadRangeRation;
            layerTree.StatiscCurveCrossPointEvent += this.StatiscCurveCrossPoints;
            layerTree.StatiscWellInclinationPointEvent += this.LoadWellInclination;
            layerTree.StatiscBlockElementsEvent += this.StatiscBlockElements;
            layerTree.StatiscAzimuthElementsEvent += this.StatiscAzimuthElements;
            layerTree.BeginStatisticsEvent += LayerTree_BeginStatisticsEvent;
            layerTree.EndStatisticsEvent += LayerTree_EndStatisticsEvent;
            // Focus events from both the tree and the viewer are raised again through this form's
            // single DrawerGotFocus event.
            layerTree.DrawerGotFocus += (sender, ea) =>
            {
                DrawerGotFocus?.Invoke(sender, ea);
            };
            viewer.ENCurveLoadHandler += LoadElementData;
            viewer.DrawerGotFocus += (obj, ea) =>
            {
                DrawerGotFocus?.Invoke(obj, ea);
            };
            // These viewer members are compared to null, so a handler is attached only when none
            // is already present and the handler runs once per command.
            if (viewer.ViewerCommandStart == null)
                viewer.ViewerCommandStart += OnCommandStart;
            if (viewer.ViewerCommandFinish == null)
                viewer.ViewerCommandFinish += OnCommandFinish;
            viewer.MouseMoveEvent += ShowMouseInfo;
            if (viewer.SelectedElementChanged == null)
                viewer.SelectedElementChanged += this.viewer_SelectedElementChanged;
            viewer.ChangeLayerEvent += new DrawerViewChangeLayerEvent(OnChangeLayer);
            viewer.GetLengthAngleEvent += new MainViewInfoHandler(GetLengthAngle);
            // 添加应用程序空闲事件处理
            Application.Idle += Application_Idle;
        }

        private void LayerTree_EndStatisticsEvent(string title)
        {
            // End of statistics: the title with progress 0 and the flag false tells listeners to
            // close their wait indicator.
            WaitProgressEvent?.Invoke(this, new ProgressEventArgs(title, 0, false));
        }

        private void LayerTree_BeginStatisticsEvent(string title)
        {
            // Start of statistics: the same event with the flag true tells listeners to show the
            // wait indicator.
            WaitProgressEvent?.Invoke(this, new ProgressEventArgs(title, 0, true));
        }

        /// <summary>
        /// Converts one XML cell text to the type of its grid column; for example, "12.5" for a
        /// double column gives 12.5, and "" for any column gives DBNull.
        /// </summary>
        private object ConvertToType(string value, Type targetType)
        {
            // 处理空值（数据库NULL或XML空节点）
            if (string.IsNullOrEmpty(value))
                return DBNull.Value;

            // Only int, double, long and string are handled; int, double and long use Parse with
            // the current culture, so separators must match it.
            try
            {
                // 类型转换核心逻辑
                if (targetType == typeof(int))
                    return int.Parse(value);
                else if (targetType == typeof(double))
                    return double.Parse(value);
                else if (targetType == typeof(long))
                    return long.Parse(value);
                else if (targetType == typeof(string))
                    return value;
                else
                    throw new InvalidCastException($"不支持的目标类型: {targetType}");
            }
            catch (Exception ex)
            {
                // Every failure, the unsupported-type exception included, is wrapped as a
                // FormatException that names the value and target type, so one bad cell aborts the
                // whole table load in the caller.
                throw new FormatException($"无法将值 '{value}' 转换为类型 {targetType}: {ex.Message}");
            }
        }

        /// <summary>
        /// Fills the statistics grid with curve crossing points from an XML string and then asks
        /// listeners to show the result panel.
        /// </summary>
        private void StatiscCurveCrossPoints(string xml)
        {
            // Empty input clears the grid but still raises the show event, so the panel opens with
            // no rows.
            if (string.IsNullOrEmpty(xml))
            {
                this.dgvStatics.DataSource = null;
                this.ShowStatisticResult?.Invoke(this, new global::UCDraw.Tool.DataControlArgs("曲线交点统计"));
                return;
            }

            DataTable dt = new DataTable("ROOT");
            dt.Columns.Add("名称", typeof(string));
            dt.Columns.Add("X", typeof(double));
            dt.Columns.Add("Y", typeof(double));

            try
            {
                // 2. 加载XML数据
                XmlDocument xmlDoc = new XmlDocument();
                // Each child of the root element is one row, and each child of a row is a cell
                // whose element name must equal a column name; the root and row element names are
                // not checked.
                xmlDoc.LoadXml(xml);

                // 3. 解析XML并绑定数据
                foreach (XmlNode row in xmlDoc.DocumentElement.ChildNodes)
                {
                    DataRow dr = dt.NewRow();

                    // For example, a row with cells 名称=A and X=1.5 and no Y cell becomes a row
                    // whose Y stays DBNull; cells named after no column are skipped.
                    foreach (XmlNode cell in row.ChildNodes)
                    {
                        string colName = cell.Name;
                        string cellValue = cell.InnerText;

                        // 确保XML节点对应DataTable的列
                        if (dt.Columns.Contains(colName))
                        {
                            // 根据列定义转换数据类型
                            DataColumn column = dt.Columns[colName];
                            dr[colName] = ConvertToType(cellValue, column.DataType);
                        }
                    }

                    dt.Rows.Add(dr);
                }

                // 4. 绑定Grid数据源
                this.dgvStatics.DataSource = dt;

                this.ShowStatisticResult?.Invoke(this, new global::UCDraw.Tool.DataControlArgs("曲线交点统计"));
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载统计数据失败: " + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads well inclination results into the statistics grid with the same XML row and cell
        /// layout as the crossing point loader, over twelve typed columns.
        /// </summary>
        private void LoadWellInclination(string xml)
        {
            // As with crossing points, empty input clears the grid and still opens the result
            // panel.
            if (string.IsNullOrEmpty(xml))
            {
                this.dgvStatics.DataSource = null;
                this.ShowStatisticResult?.Invoke(this, new global::UCDraw.Tool.DataControlArgs("井点倾角统计"));
                return;
            }

            DataTable dt = new DataTable("ROOT");
            dt.Columns.Add("序号", Type.GetType("System.Int32"));
            dt.Columns.Add("井名", Type.GetType("System.String"));
            dt.Columns.Add("倾角", Type.GetType("System.Double"));
            dt.Columns.Add("井点X", Type.GetType("System.Double"));
            dt.Columns.Add("井点Y", Type.GetType("System.Double"));
            dt.Columns.Add("井点Z", Type.GetType("System.Double"));
            dt.Columns.Add("目标X", Type.GetType("System.Double"));
            dt.Columns.Add("目标Y", Type.GetType("System.Double"));
            dt.Columns.Add("目标Z", Type.GetType("System.Double"));
            dt.Columns.Add("最近断层", Type.GetType("System.String"));
            dt.Columns.Add("断层距离", Type.GetType("System.Double"));
            dt.Columns.Add("Position", Type.GetType("System.String"));

            try
            {
                // 2. 加载XML数据
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xml);

                // 3. 解析XML并绑定数据
                foreach (XmlNode row in xmlDoc.DocumentElement.ChildNodes)
                {
                    DataRow dr = dt.NewRow();

                    foreach (XmlNode cell in row.ChildNodes)
                    {
                        string colName = cell.Name;
                        string cellValue = cell.InnerText;

                        // 确保XML节点对应DataTable的列
                        if (dt.Columns.Contains(colName))
                        {
                            // 根据列定义转换数据类型
                            DataColumn column = dt.Columns[colName];
                            dr[colName] = ConvertToType(cellValue, column.DataType);
                        }
                    }

                    dt.Rows.Add(dr);
                }

                // 4. 绑定Grid数据源
                this.dgvStatics.DataSource = dt;

                this.ShowStatisticResult?.Invoke(this, new global::UCDraw.Tool.DataControlArgs("井点倾角统计"));
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载统计数据失败: " + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SetTitle(string filePath)
        {
            this.Text = Path.GetFileName(filePath);
        }

        /// <summary>
        /// Rejects a null name, asks Geo to activate elements by that name, redraws, and returns
        /// the count that Geo reports.
        /// </summary>
        public int ActiveElementByName(string elementName)
        {
            if (elementName == null)
            {
                throw new ArgumentNullException("elementName");
            }
            int count = viewer.Geo.ActiveElementByName(elementName);
            this.ToolRedraw();
            return count;
        }

        /// <summary>
        /// 根据名称、横坐标、纵坐标及图层名激活元素
        /// </summary>
        /// <param name="elementName">元素名称</param>
        /// <param name="x">横坐标</param>
        /// <param name="y">纵坐标</param>
        /// <param name="layerName">图层名</param>
        public void ActiveElement(string elementName, double x, double y, string layerName)
        {
            if (elementName == null)
            {
                throw new ArgumentNullException("elementName");
            }
            if (layerName == null)
            {
                throw new ArgumentNullException("layerName");
            }
            // Only a position greater than zero is taken as found; otherwise nothing is activated
            // or redrawn.
            long pos = viewer.Geo.FindPointByInfo(elementName, x, y, layerName);
            if (pos > 0)
            {
                this.ActiveElement(pos);
                this.ToolRedraw();
            }
        }

        /// <summary>
        /// Finds a point by name, coordinates and layer, changes its name and coordinates, and
        /// writes it back at the same position; returns true only when that write succeeds.
        /// </summary>
        public bool ReplacePoint(string elementName, double x, double y, string layerName, string newName, double newX, double newY)
        {
            var pos = viewer.Geo.FindPointByInfo(elementName, x, y, layerName);
            string prop = viewer.Geo.GetElementByPosition(pos, false);
            var p = DrawerElementHelp.Deserialize(prop);
            // A failed deserialization returns false before anything is changed.
            if (p == null)
            {
                return false;
            }

            // Only true point elements are edited; any other element type falls through to false.
            if (p.ElementType == DrawElementType.Point)
            {
                var p1 = p.Element as DrawerPoint;
                if (p1 != null)
                {
                    p1.Name = newName;
                    p1.X = newX;
                    p1.Y = newY;
                    var serial = DrawerElementHelp.Serialize(p);
                    // The edited element is serialized again and written back at the position it
                    // was read from, so it replaces that element in place.
                    bool suc = viewer.Geo.SelectSetElement(serial, pos, true, 0, 0);
                    if (suc)
                        return true;
                }
            }
            return false;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            this.ActiveElementByName("Point");
        }


        public void PrintDraw()
        {
            // The preview works on the viewer's underlying drawing object; after the modal form
            // closes the view is redrawn, since printing may have changed the drawing state.
            var frm = new FormPrintPreview(this.viewer.GetEltaVik());
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this);
            this.viewer.Redraw();
        }


        public void Escape()
        {
            if (viewer == null)
            {
                return;
            }
            // Ends the active tool through the DrawToolType.Finsih tool and redraws, so any
            // preview drawn by the tool is removed.
            viewer.ActiveTool = DrawToolType.Finsih;
            viewer.Redraw();
        }


        #region 图层树

        /// <summary>
        /// 清除图层树信息
        /// </summary>
        public void ClearLayerTree()
        {
            if (this.layerTree != null)
            {
                // Resetting with an empty string empties the tree.
                this.layerTree.ResetLayers(string.Empty);
            }
        }

        /// <summary>
        /// 加载图层
        /// 初始可以显示工程树名称
        /// </summary>
        public void LoadLayerTree()
        {
            // With no viewer the tree is emptied instead of being filled.
            if (viewer == null)
            {
                this.layerTree.ResetLayers(string.Empty);
                return;
            }
            var xmlLayers = viewer.GetLayers(true);
            // The current layer is read before ResetLayers rebuilds the tree and is applied again
            // afterwards, so the highlighted node survives the rebuild.
            this.CurrentLayer = viewer.GetCurrentLayer();
            this.layerTree.DrawViewer = this.viewer;
            this.layerTree.ResetLayers(xmlLayers);
            this.layerTree.SetCurrentLayer(this.CurrentLayer);
            CurrentLayer = this.CurrentLayer;
        }
        /// <summary>
        /// 设置激活的层
        /// </summary>
        public void ReActiveCurrentLayer()
        {
            if (viewer != null)
            {
                this.CurrentLayer = viewer.GetCurrentLayer();
                this.layerTree.SetCurrentLayer(this.CurrentLayer);
            }
        }

        /// <summary>
        /// 改变层操作
        /// </summary>
        /// <param name="eventKind">事件类型</param>
        public void OnChangeLayer(string eventKind)
        {
            // The event kinds are exact string keys; any other string is ignored. Each handled
            // kind shows the panel's current element again, so its values reflect the new layer
            // state.
            if (eventKind == "update layer") // 更新层事件，更新层信息
            {
                this.LoadLayerTree();
                this.pnlProperty.ShowElementProperty(this.pnlProperty.ElementProperty, this.pnlProperty.ElementPosition);
            }
            else if (eventKind == "change current layer")  // 改变当前层
            {
                string CurrentLayerName = this.viewer.Geo.GetCurrentLayer();
                this.layerTree.SetCurrentLayer(CurrentLayerName);
                // 改变图层后，需要重新绑定到当前层的属性值
                this.pnlProperty.ShowElementProperty(this.pnlProperty.ElementProperty, this.pnlProperty.ElementPosition);
            }
            else if (eventKind == "change element layer")    // 改变选中的元素属性
            {
                // 改变元素所属层之后，需要重新设置属性，如果设置不成功，会出现异常
                this.pnlProperty.ShowElementProperty(this.pnlProperty.ElementProperty, this.pnlProperty.ElementPosition);
            }
        }

        //设置样式
        public void SetLayerStyle(CurveView curveStyle, string layerName, int propertyIndex)
        {
            // All three arguments are checked before the viewer is called; a negative property
            // index throws ArgumentOutOfRangeException.
            if (curveStyle == null)
            {
                throw new ArgumentNullException("curveStyle");
            }
            if (layerName == null)
            {
                throw new ArgumentNullException("layerName");
            }

            if (propertyIndex < 0)
            {
                throw new ArgumentOutOfRangeException("propertyIndex");
            }

            viewer.SetLayerStyle(curveStyle, layerName, propertyIndex);
        }

        public int RenameElement(string oldName, string newName, string layerName)
        {
            if (oldName == null)
            {
                throw new ArgumentNullException("oldName");
            }
            if (newName == null)
            {
                throw new ArgumentNullException("newName");
            }
            if (layerName == null)
            {
                throw new ArgumentNullException("layerName");
            }
            // Returns the integer from the viewer's rename unchanged.
            int ret = viewer.RenameElement(oldName, newName, layerName);
            return ret;
        }

        #region 层选择

        /// <summary>
        /// 层选择，显示层属性，显示层样式信息
        /// </summary>
        /// <param name="layerName"></param>
        private void layerTree_LayerSelect(string layerName)
        {
            string curveStyleString = string.Empty;
            string pointStyleString = string.Empty;
            // Both style strings start empty and are filled by reference; one that stays empty
            // means the layer has no style of that kind.
            viewer.GetLayerStyleData(layerName, ref curveStyleString, ref pointStyleString);

            // The "Layer:\" marker is removed everywhere in the path for display; for example,
            // "Layer:\Wells" is shown as "Wells". The full path is still stored in
            // pnlProperty.LayerName.
            string layerNameDisplay = layerName.Replace("Layer:\\", string.Empty);
            if (this.LayerSelected != null)
            {
                this.LayerSelected(this, new PropertyChangedEventArgs(layerNameDisplay));
            }

            DrawerStyle styleData = new DrawerStyle();
            if (curveStyleString != string.Empty)
            {
                styleData.DeserializeCurve(curveStyleString);
                if (styleData.CurveStyle != null)
                {
                    for (int i = 0; i < styleData.CurveStyle.Properties.Count; i++)
                    {
                        // Each curve style property gets the drawing object, so the property
                        // panel's editors can work with the live document.
                        styleData.CurveStyle.Properties[i].Geo = this.viewer.GetEltaVik();
                    }
                }
            }

            if (pointStyleString != string.Empty)
            {
                styleData.DeserializePoint(pointStyleString);
                if (styleData.PontStyle != null)
                {
                    styleData.PontStyle.Geo = this.viewer.GetEltaVik();
                }
            }

            // The panel gets the style object when either style parsed, and null otherwise so it
            // clears the layer view.
            if (styleData.CurveStyle != null || styleData.PontStyle != null)
            {
                this.pnlProperty.ShowLayerProperty(styleData);
            }
            else
            {
                this.pnlProperty.ShowLayerProperty(null);
            }
            this.pnlProperty.LayerName = layerName;
        }

        /// <summary>
        /// Attaches the viewer's Geo to the point style and to every curve style property of the
        /// element; styles that are null are skipped.
        /// </summary>
        private void UpdateDrawerElementPropertyGeo(DrawerElementProperty property)
        {
            if (property.PointStyle != null)
            {
                property.PointStyle.Geo = viewer.Geo;
            }
            if (property.CurveStyle != null)
            {
                foreach (CurveView cs in property.CurveStyle.Properties)
                {
                    cs.Geo = viewer.Geo;
                }
            }
        }

        private void viewer_SelectedElementChanged(object sender, ElementArgs e)
        {

            // A null argument means nothing is selected, so the panel is cleared with position 0.
            if (e == null)
            {
                this.pnlProperty.ShowElementProperty(null, 0);
            }
            else
            {
                DrawerElementProperty data = e.Data;
                UpdateDrawerElementPropertyGeo(data);
                this.pnlProperty.ShowElementProperty(data, e.Position);
                string layerPath;
                // The tree follows the selection only when the viewer can report the layer of the
                // selected element.
                if (viewer.SelectGetLayerName(out layerPath))
                {
                    this.layerTree.SelectLayer(layerPath);
                }
            }
        }
        #endregion

        #endregion


        private void contourMenuItem_Click(object sender, EventArgs e)
        {
            GridGeneraterContour();
        }
        public void GridGeneraterContour()
        {
            this.viewer.GridGenerateContour();
        }

        public DrawToolType ActiveTool
        {
            get
            {
                return this.viewer.ActiveTool;
            }
        }

        public ViewOperationKind ViewStatus
        {
            get
            {
                return this.viewer.GetViewOperationKind();
            }
        }

        private void surfaceSmoothMenuItem_Click(object sender, EventArgs e)
        {
            ToolGridSmooth();
        }
        public void ToolGridSmooth()
        {
            this.viewer.GridSmooth();
        }

        #region 工具栏响应实现

        #region 缩放操作
        //放大
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            this.viewer.ZoomIn();
        }

        #region 放大一层
        public void ToolZoomIn()
        {
            viewer.ZoomIn();
            // After a zoom while map mode is on and the map layer is not in view state, the
            // satellite layer is removed, fetched again at the new MapZoom through the modal
            // download, and the tree is rebuilt to show the replaced layer.
            if (viewer.Geo.MapState && !viewer.Geo.MapIsView)
            {
                DeleteMapViewLayer();
                int zoom = viewer.Geo.MapZoom;
                AddMapViewLayer(zoom);
                LoadLayerTree();
                this.ViewControl.Redraw();
            }
        }
        #endregion
        //缩小
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            this.viewer.ZoomOut();
        }

        #region 缩小一层
        public void ToolZoomOut()
        {
            viewer.ZoomOut();
            // Same map refresh as ToolZoomIn, run after zooming out, since the zoom level and the
            // visible area change.
            if (viewer.Geo.MapState && !viewer.Geo.MapIsView)
            {
                DeleteMapViewLayer();
                int zoom = viewer.Geo.MapZoom;
                AddMapViewLayer(zoom);
                LoadLayerTree();
                this.ViewControl.Redraw();
            }
        }
        #endregion

        #region 漫游
        private void tsbPan_Click(object sender, EventArgs e)
        {
            // Pan and window zoom act as mutually exclusive toggles: turning one on sets its view
            // mode and unchecks the other button, and turning it off returns to the default mode.
            this.tsbPan.Checked = !this.tsbPan.Checked;
            if (this.tsbPan.Checked)
            {
                this.viewer.SetViewOperationKind(ViewOperationKind.viewKindpan);
            }
            else
            {
                this.viewer.SetViewOperationKind(ViewOperationKind.viewKindDefault);
            }
            this.tsbViewWindow.Checked = false;
        }

        public void SetViewOperation(ViewOperationKind operationKind)
        {
            this.viewer.SetViewOperationKind(operationKind);
        }
        #endregion

        #region 局部放大
        private void tsbViewWindow_Click(object sender, EventArgs e)
        {
            // Mirror of the pan toggle, with the window-zoom view mode.
            this.tsbViewWindow.Checked = !this.tsbViewWindow.Checked;
            if (this.tsbViewWindow.Checked)
            {
                this.viewer.SetViewOperationKind(ViewOperationKind.viewKindZoomIn);
            }
            else
            {
                this.viewer.SetViewOperationKind(ViewOperationKind.viewKindDefault);
            }
            this.tsbPan.Checked = false;
        }
        #endregion

        #region 全局预览
        private void tsbViewAll_Click(object sender, EventArgs e)
        {
            this.ToolViewAll();
        }

        public void ToolViewAll()
        {
            viewer.ViewAll();
            // View-all changes the extent as well, so the same map re-download runs when map mode
            // is on.
            if (viewer.Geo.MapState && !viewer.Geo.MapIsView)
            {
                DeleteMapViewLayer();
                int zoom = viewer.Geo.MapZoom;
                AddMapViewLayer(zoom);
                LoadLayerTree();
                this.ViewControl.Redraw();
            }
        }
        #endregion

        /// <summary>
        /// 屏幕范围大小
        /// </summary>
        /// <param name="rect"></param>
        public void Extend(System.Drawing.RectangleF rect)
        {
            this.viewer.Extend(rect);
        }

        /// <summary>
        /// 初始化屏幕大小
        /// </summary>
        /// <param name="rect"></param>
        public void InitlizePaint(System.Drawing.RectangleF rect)
        {
            this.viewer.InitlizePaint(rect);
        }

        #endregion

        #region 重绘操作
        private void tsbRedraw_Click(object sender, EventArgs e)
        {
            this.ToolRedraw();
        }

        public void ToolRedraw()
        {
            viewer.Redraw();
        }
        #endregion

        #region 默认操作
        private void tsbToolDefault_Click(object sender, EventArgs e)
        {
            this.ToolDefault();
        }

        public void ToolRestore()
        {
            viewer.ToolRestore();
        }

        public void RestoreToolDefault()
        {
            viewer.RestoreToolDefault();
        }

        public void ToolDefault()
        {
            this.viewer.ActiveTool = DrawToolType.Default;
        }
        #endregion

        #region 选择操作
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            if (this.ToolSelect())
            {
            }
        }

        public bool ToolSelect()
        {
            // When Select is already active the button is checked again and false is returned, so
            // callers can tell that no tool change happened.
            if (this.viewer.ActiveTool == DrawToolType.Select)
            {
                this.tsbSelect.Checked = true;
                return false;
            }
            this.viewer.ActiveTool = DrawToolType.Select;
            return true;

        }

        public bool ToolWellGroupEdit()
        {
            // Returns false without change when group editing is already active, and true after
            // switching to it.
            if (this.viewer.ActiveTool == DrawToolType.WellGroupEdit)
            {
                return false;
            }
            this.viewer.ActiveTool = DrawToolType.WellGroupEdit;
            return true;
        }

        #endregion

        #region 增加点操作
        private void tsbPointAdd_Click(object sender, EventArgs e)
        {
            this.ToolAddPoint();
        }
        private void crossPointButton_Click(object sender, EventArgs e)
        {
            this.ToolAddCrossPoint();
        }
        public void ToolAddPoint()
        {
            this.viewer.ActiveTool = DrawToolType.Point;
        }
        public void ToolAddCrossPoint()
        {
            this.viewer.ActiveTool = DrawToolType.CrossPoint;
        }
        #endregion

        #region 增加折线操作
        private void tsbCurveAdd_Click(object sender, EventArgs e)
        {
            this.ToolAddCurve();
        }

        public void ToolAddCurve()
        {
            this.viewer.ActiveTool = DrawToolType.Curve;
        }
        #endregion

        #region 比例尺
        private void tsbProportionAdd_Click(object sender, EventArgs e)
        {
            this.ToolAddProportion();
        }

        public void ToolAddProportion()
        {
            this.viewer.ActiveTool = DrawToolType.Proportion;
        }
        #endregion

        #region 网格操作
        private void rectangularCSGridButton_Click(object sender, EventArgs e)
        {
            this.ToolCSGrid();
        }

        private void rectangularNetGridButton_Click(object sender, EventArgs e)
        {
            this.ToolNetGrid();
        }
        public void ToolCSGrid()
        {
            this.viewer.ActiveTool = DrawToolType.RectangularCSGrid;
        }
        public void ToolNetGrid()
        {
            this.viewer.ActiveTool = DrawToolType.RectangularNetGrid;
        }
        #endregion


        #region 矩形工具
        private void drawRectangleButton_Click(object sender, EventArgs e)
        {
            ToolRectangle();
        }

        public void ToolRectangle()
        {
            viewer.ActiveTool = DrawToolType.Rectangle;
        }
        #endregion
        #endregion
    }
}
