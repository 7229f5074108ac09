/*
 * Partial MainView form code that turns menu and toolbar events into operations on the viewer and
 * its Geo document. Most public Tool methods only switch viewer.ActiveTool, and the selected tool
 * does the work. Others call Geo directly and then call Redraw so the change is painted. Find and
 * filter both reuse the dgvStatics grid: element statistics are loaded into its DataTable and rows
 * are removed in place. Facies generation writes into a work folder under the startup path, waits
 * on a modal progress dialog, opens the result and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using EltaVikDrawLib;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using EltaVik.UCDraw.UC;
using UCDraw;
using System.Text;
using System.Text.RegularExpressions;
using EltaVik.SigmaDrawerUtil;
using static System.Windows.Forms.AxHost;
using System.Drawing.Drawing2D;
using EltaVik.SigmaDrawerStyle;
using Newtonsoft.Json;

namespace EltaVik.UCDraw
{
    public partial class MainView : Form
    {
        #region 工具方法

        //修改底部网格线大小
        public void ToolSetBKGridSize()
        {
            // The dialog edits the grid settings on the Geo it is given, so nothing needs copying
            // back here. Only an OK result forces a repaint.
            GridSettingDialog dlg = new GridSettingDialog(viewer.Geo);
            dlg.StartPosition = FormStartPosition.CenterParent;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                viewer.Redraw();
            }
        }

        private void arcToCurveMenuItem_Click(object sender, EventArgs e)
        {
            // The same ToolShape2Curve entry point is also reached from tsbtnShape2Curve_Click, so
            // the menu and the toolbar stay in step.
            ToolShape2Curve();
        }

        public void ToolShape2Curve()
        {
            // Switching ActiveTool only arms the arc-to-curve mode; nothing is converted until the
            // viewer's tool acts.
            viewer.ActiveTool = DrawToolType.ArcToCurve;
        }

        public void ToolCurveZFromSuface()
        {
            viewer.ActiveTool = DrawToolType.CurveZFromSurface;
        }

        private void mathFindMenuItem_Click(object sender, EventArgs e)
        {
            ToolFilter();
        }

        public void ToolFilter()
        {
            // The assistor works on the current Geo and writes its matches into dgvStatics. The
            // event and the StatisticVisble flag then bring that grid into view, labelled with the
            // filter caption.
            MathFindAssistor assistor = new MathFindAssistor();
            assistor.Execute(viewer.Geo, dgvStatics);
            this.ShowStatisticResult?.Invoke(this, new global::UCDraw.Tool.DataControlArgs("筛选"));
            StatisticVisble = true;
        }

        private void findMenuItem_Click(object sender, EventArgs e)
        {
            ToolFind(false);
        }

        public void ToolFind(bool isReplace)
        {
            // A new dialog is built on every call and shown modeless with Show. Each instance gets
            // its own FindAll subscription, so several dialogs can be open and each can refill the
            // same grid.
            FindReplaceDialog dlg = new FindReplaceDialog(viewer.Drawer);
            if (isReplace)
            {
                dlg.ChangeToReplaceTab();
            }
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.FindAll += FindAll;
            dlg.Show();
        }

        /// <summary>
        /// Compares an element name (text1) with the search text (text2). Example: name "Fault-A",
        /// search "fault", ignoreCase true, exactMatch false gives "fault-a".Contains("fault"),
        /// which is true. The test is name-contains-search, never the reverse. A null on either
        /// side never matches.
        /// </summary>
        private bool Match(string text1, string text2, bool exactMatch, bool ignoreCase)
        {
            if (text1 == null || text2 == null)
                return false;
            if (ignoreCase)
            {
                text1 = text1.ToLower();
                text2 = text2.ToLower();
            }
            if (exactMatch)
                return text1 == text2;
            return text1.Contains(text2);
        }

        private void FindAll(string text, bool exactMatch, bool ignoreCase)
        {
            // The grid is rebuilt from scratch on each search, so earlier filtering is discarded.
            // Element-type statistics for the whole document are loaded into dgvStatics before
            // filtering.
            var geo = viewer.GetEltaVik();
            var result = geo.Statisc(null, true, (int)MainViewBottomType.Element, -1);
            LoadElementData(result);

            DataTable table = dgvStatics.DataSource as DataTable;
            // The last row, held in totalRowIndex, is removed before filtering so it is never
            // tested against the search text. On an empty table the index is -1 and nothing is
            // removed.
            int totalRowIndex = table.Rows.Count - 1;
            if (totalRowIndex >= 0)
            {
                table.Rows.RemoveAt(totalRowIndex);
            }

            // Non-matching rows are collected into a list first. Removing rows from a DataTable
            // while enumerating it would change the collection mid-enumeration.
            List<DataRow> unmatchedRows = table.AsEnumerable().Where(row => 
            {
                string curveName = row.Field<string>("名称");
                return !Match(curveName, text, exactMatch, ignoreCase);
            }).ToList();
            foreach (var row in unmatchedRows)
            {
                table.Rows.Remove(row);
            }
        }

        public void ToolMeasure()
        {
            viewer.ActiveTool = DrawToolType.Measure;
        }

        public void Rotation(int x, int y, double angle)
        {
            // Rotates the document around the given point, then repaints so the new geometry is
            // shown.
            viewer.Geo.Rotation(x, y, angle);
            viewer.Redraw();
        }

        private void findAndReplaceButton_ButtonClick(object sender, EventArgs e)
        {
            ToolFind(true);
        }

        private void replaceMenuItem_Click(object sender, EventArgs e)
        {
            ToolFind(true);
        }

        private void selectAllMenuItem_Click(object sender, EventArgs e)
        {
            ToolSelectAll();
        }

        public void ToolSelectAll()
        {
            viewer.SelectAll();
        } 

        private void selectAllPointMenuItem_Click(object sender, EventArgs e)
        {
            ToolSelectAllPoint();
        }

        public void ToolSelectAllPoint()
        {
            viewer.SelectAllPoint();
        }

        private void selectAllCurveMenuItem_Click(object sender, EventArgs e)
        {
            ToolSelectAllCurve();
        }

        public void ToolSelectAllCurve()
        {
            viewer.SelectAllCurve();
        }

        private void undoViewButton_Click(object sender, EventArgs e)
        {
            ToolZoomBack();
        }

        public void ToolZoomBack()
        {
            // Steps back to the previous view state; the explicit Redraw shows it.
            viewer.EltaVik_UndoView();
            viewer.Redraw();
        }

        private void crossLineButton_Click(object sender, EventArgs e)
        {
            // Only the Checked state enables the cross line; Unchecked and Indeterminate both
            // disable it.
            if (crossLineButton.CheckState == CheckState.Checked)
            {
                ToolCrossEnable(true);
            }
            else
            {
                ToolCrossEnable(false);
            }
        }

        public void ToolCrossEnable(bool enable)
        {
            viewer.EnableCrossLine(enable);
        }

        private void fourCalibrationMenuItem_Click(object sender, EventArgs e)
        {
            // Sets the tool directly, exactly as ToolCalibration4 does, rather than calling that
            // method.
            viewer.ActiveTool = DrawToolType.Calibration4;
        }

        public void ToolCalibration4()
        {
            viewer.ActiveTool = DrawToolType.Calibration4;
        }

        private void twoCalibrationMenuItem_Click(object sender, EventArgs e)
        {
            // Sets the tool directly, exactly as ToolCalibration2 does.
            viewer.ActiveTool = DrawToolType.Calibration2;
        }

        public void ToolCalibration2()
        {
            viewer.ActiveTool = DrawToolType.Calibration2;
        }

        private void fillByPointMenuItem_Click(object sender, EventArgs e)
        {
            ToolCurveConnectFill();
        }

        public void ToolCurveConnectFill()
        {
            viewer.ActiveTool = DrawToolType.ConnectCurveFilling;
        }

        public void ToolSolidLink()
        {
            viewer.ActiveTool = DrawToolType.SolidLink;
        }

        public void ToolSolidAuto()
        {
            viewer.ActiveTool = DrawToolType.SolidAuto;
        }

        public void ToolWellGroup()
        {
            viewer.ActiveTool = DrawToolType.WellGroup;
        }

        private void zPositiveNegativeMenuItem_Click(object sender, EventArgs e)
        {
            viewer.ActiveTool = DrawToolType.PositiveNegativeSign;
        }

        private void conditionButton_Click(object sender, EventArgs e)
        {
            viewer.ActiveTool = DrawToolType.DeleteCondition;
        }

        private void fractionPointMenuItem_Click(object sender, EventArgs e)
        {
            ToolDrawFractionPoint();
        }

        public void ToolDrawFractionPoint()
        {
            viewer.ActiveTool = DrawToolType.FractionPoint;
        }

        public void ToolEraser()
        {
            viewer.ActiveTool = DrawToolType.Eraser;
        }

        public void ToolFaultBroaden()
        {
            viewer.ActiveTool = DrawToolType.CurveBroaden;
        }
        public void ToolFaultSimply()
        {
            viewer.ActiveTool = DrawToolType.FaultSymply;
        }

        private void CurveNameSettingMenuItem_Click(object sender, EventArgs e)
        {
            ToolCurveNameSet();
        }

        public void ToolCurveNameSet()
        {
            viewer.ActiveTool = DrawToolType.CurveNameSetting;
        }
        /// <summary>
        /// 所有曲线名字从图层名获取
        /// </summary>
        public void ToolSetContourName()
        {
            viewer.ActiveTool = DrawToolType.SetContourName;
        }

        private void NameToZMenuItem_Click(object sender, EventArgs e)
        {
            ToolCurveName2z();
        }

        public void ToolCurveName2z()
        {
            viewer.ActiveTool = DrawToolType.NameToZ;
        }

        private void ZToNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolCurveZ2Name();
        }

        public void ToolCurveZ2Name()
        {
            viewer.ActiveTool = DrawToolType.ZToName;
        }

        private void EmptyNameCurveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolCurveFindEmptyName();
        }

        public void ToolCurveFindEmptyName()
        {
            viewer.ActiveTool = DrawToolType.FindCurveOfEmptyName;
        }

        private void BatchCutImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            global::UCDraw.UC.BatchFilesCutImageDialog dlg = new global::UCDraw.UC.BatchFilesCutImageDialog(viewer.Geo);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog(this);
        }

        private void batchFileTransformationMenuItem_Click(object sender, EventArgs e)
        {
            BatchFileTransformationDialog dlg = new BatchFileTransformationDialog(viewer.Geo);
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowDialog(this);
        }

        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        private void tsbtnLayerPanel_Click(object sender, EventArgs e)
        {
            // The event is raised with a null sender and a fixed true before LayerVisible is
            // toggled, so handlers still read the old LayerVisible value.
            LayerVisibleChanged?.Invoke(null, true);
            LayerVisible = !LayerVisible;
        }

        #endregion

        private void tspElement_MouseMove(object sender, MouseEventArgs e)
        {
            // Gives the strip keyboard focus as soon as the mouse moves over it, without a click.
            // CanFocus is checked so Focus is not called when the strip cannot take focus.
            if (!tspElement.Focused && tspElement.CanFocus)
            {
                tspElement.Focus();
            }
        }

        private void tspArrange_MouseMove(object sender, MouseEventArgs e)
        {
            if (!tspArrange.Focused && tspArrange.CanFocus)
            {
                tspArrange.Focus();
            }
        }

        private void tsbEnableMeshPackage_Click(object sender, EventArgs e)
        {
            // The button's Checked state after the click is passed straight through as the enable
            // flag.
            ToolGridEnablePack(tsbEnableMeshPackage.Checked);
        }

        public void ToolGridEnablePack(bool enable)
        {
            // With no document loaded there is nothing to pack, so the call is skipped. The
            // ForceMeshPack setting is forwarded with every change.
            if (viewer.Geo == null)
                return;
            viewer.Geo.EnableMeshPackage(enable, ForceMeshPack);
            viewer.Redraw();
        }

        public void ToolAntiAlias(bool enable)
        {
            // Unlike ToolGridEnablePack, there is no null check on Geo here, so a document must
            // already exist.
            viewer.Geo.SetAntiAlias(enable);
            viewer.Redraw();
        }

        public string FaultLayer
        {
            // Each layer property below is a pass-through with no cached copy. Every get and set
            // goes straight to the Geo document.
            get { return viewer.Geo.GetFaultLayer(); }
            set { viewer.Geo.SetFaultLayer(value); }
        }

        public string BorderLayer
        {
            get { return viewer.Geo.GetBorderLayer(); }
            set { viewer.Geo.SetBorderLayer(value); }
        }

        public string FaultLayer3D
        {
            get { return viewer.Geo.GetFaultLayer3D(); }
            set { viewer.Geo.SetFaultLayer3D(value); }
        }

        public string BorderLayer3D
        {
            get { return viewer.Geo.GetBorderLayer3D(); }
            set { viewer.Geo.SetBorderLayer3D(value); }
        }

        public string WellLayer3D
        {
            get { return viewer.Geo.GetWellLayer3D(); }
            set { viewer.Geo.SetWellLayer3D(value); }
        }

        public string MainMeshLayer3D
        {
            get { return viewer.Geo.GetMainMeshLayer3D(); }
            set { viewer.Geo.SetMainMeshLayer3D(value); }
        }

        public long MainMeshId3D
        {
            get { return viewer.Geo.GetMainMeshId3D(); }
            set { viewer.Geo.SetMainMeshId3D(value); }
        }

        private void tsbtnZColor_Click(object sender, EventArgs e)
        {
            ToolZColor();
        }

        public void ToolZColor()
        {
            // Applies Z-based point colours inside the viewer, then repaints.
            viewer.SetPointZColor();
            viewer.Redraw();
        }

        /// <summary>
        /// 默认给点颜色，颜色规则从颜色设置-》z颜色设置对应模板那里来。如何成功了，返回true，否则返回false
        /// </summary>
        public bool SetZColorDefault(double zColorSize)
        {
            double minZ = 0;
            double maxZ = 0;
            // Without a Z range there is nothing to map colours onto, so the method fails early
            // with false and changes nothing.
            var flag = viewer.Geo.GetPointsZRange(ref minZ, ref maxZ);
            if (!flag)
            {
                return false;
            }
            StringBuilder sb = new StringBuilder();

            #region 渐变色的模板最后处理成 当黑色时处理成点颜色

            // Five colour stops are added, then spread evenly and made continuous. Generate
            // stretches the stops over the actual minZ..maxZ of the points.
            GradientColorTemplate zColorTemplate = new GradientColorTemplate()
            {
                Name = "ZColor"
            };
            zColorTemplate.AddColor(255, 0, 0, 0);
            zColorTemplate.AddColor(255, 255, 0, 0);
            zColorTemplate.AddColor(70, 255, 255, 0);
            zColorTemplate.AddColor(192, 255, 255, 0);
            zColorTemplate.AddColor(0, 128, 251, 0);
            zColorTemplate.CreateZAverage(0, 100, 0);
            zColorTemplate.EnableAllContinue(true);
            var items = zColorTemplate.Generate(minZ, maxZ);

            #endregion

            foreach (var item in items)
            {
                // The last field is written as 1 when the item's Smooth mode is None, and 0
                // otherwise.
                var isGradient = item.Smooth == GradientColorItem.SmoothMode.None ? 1 : 0;
                // Each item becomes one CSV line with fields in the order Z, R, G, B, T and the
                // flag above.
                sb.AppendLine($"{item.Z},{item.R},{item.G},{item.B},{item.T},{isGradient}");
            }
            if (sb.Length > 0)
            {
                // Trim drops the trailing newline left by AppendLine. zColorSize is passed for
                // both size arguments.
                viewer.Geo.SetPointsColor(sb.ToString().Trim(), zColorSize, zColorSize);
            }
            // True is returned whenever a Z range was found, even if Generate produced no items
            // and no colours were set.
            return true;
        }

        private void tsbClearCurveProperty_Click(object sender, EventArgs e)
        {
            ToolClearCurveProperty();
        }

        public void ToolClearCurveProperty()
        {
            viewer.ActiveTool = DrawToolType.CurvePropertyClear;
        }

        private void tsbSetCurveProperty_Click(object sender, EventArgs e)
        {
            ToolSetCurveProperty();
        }
        public void ToolSetCurveProperty()
        {
            viewer.ActiveTool = DrawToolType.CurvePropertySet;
        }

        private void tsbAntiAlias_CheckStateChanged(object sender, EventArgs e)
        {
            ToolAntiAlias(tsbAntiAlias.Checked);
        }

        private void tsbtnShape2Curve_Click(object sender, EventArgs e)
        {
            ToolShape2Curve();
        }

        private void OnAutoAdjustDirection()
        {
            // Adjusts curve directions across the document and repaints; the argument is passed as
            // a fixed 0.
            viewer.Geo.AdjustDirectionAutomatically(0);
            viewer.Redraw();
        }

        public RectangleD GetRealViewRect()
        {
            double x1 = 0, y1 = 0, x2 = 0, y2 = 0;
            // Geo reports the visible area as two corners. Width and height are absolute
            // differences, so corner order does not matter. Example: (100,500) and (300,200) give
            // a rectangle at (100,500), size 200 by 300.
            viewer.Geo.GetRealViewRect(ref x1, ref y1, ref x2, ref y2);
            return new RectangleD(x1, y1, Math.Abs(x2 - x1), Math.Abs(y2 - y1));
        }

        public void SetRealViewRect(RectangleD rect)
        {
            // The fourth argument is rect.Y - rect.Height. For the rectangle in the example above
            // that is 500 - 300 = 200, the second y corner. The view is repainted with Refresh,
            // not Redraw.
            viewer.Geo.SetRealViewRect(rect.Left, rect.Top, rect.Right, rect.Y - rect.Height);
            viewer.Refresh();
        }

        public SizeD ScaleSize
        {
            get {
                return viewer.Geo.GetScaleSize();
            }
            set
            {
                viewer.Geo.SetScaleSize(value);
            }
        }

        private void MainView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A non-default tool still active at close is ended through ToolDefault, but only
            // while a document exists.
            if (viewer.Geo != null && viewer.ActiveTool != DrawToolType.Default)
                ToolDefault();
        }

        private void btnMergeCurve_Click(object sender, EventArgs e)
        {
            ToolMergeCurve();
        }

        private void btnJoinCurves_Click(object sender, EventArgs e)
        {
            ToolAutoJoinCurves();
        }

        private void btnFaultBroaden_Click(object sender, EventArgs e)
        {
            ToolFaultBroaden();
        }

        private void btnFaultSimplyfy_Click(object sender, EventArgs e)
        {
            // Only a click that leaves the button checked activates the tool; unchecking does not
            // switch tools back.
            if (btnFaultSimplyfy.Checked)
            {
                ToolFaultSimply();
            }
        }
        public void ClearAll()
        {
            // Clears through ViewControl rather than the viewer field, passing false.
            ViewControl.Geo.ClearAll(false);
        }
        private void btnFaultEdit_Click(object sender, EventArgs e)
        {
            // Only one edit window exists at a time; while it is open, further clicks do nothing.
            // The FormClosed handler resets the field, so the next click creates a fresh window.
            if (faultEditForm == null)
            {
                faultEditForm = new FaultEditForm(this);
                faultEditForm.TopMost = true;
                faultEditForm.Show();
                faultEditForm.FormClosed += (s, _) => faultEditForm = null;
            }
        }


        public void ViewExtendWidth()
        {
            
        }

        public void ViewExtendCenter()
        {
           
        }

        public void AddLayerMask(string strLayer, string rangeList)
        {
            viewer.Geo.AddLayerMask(strLayer, rangeList);
        }

        public bool GetLayerSort()
        {
            return viewer.EltaVik_GetLayerSort();
        }

        public void SetLayerSort(bool enable)
        {
           viewer.EltaVik_LayerSort(enable);
        }



        #region 沉积相网格生成

        /// <summary>
        /// IDW算法生成沉积相网格
        /// </summary>
        public void GenerateIDWFacies(string csvPath, string borderPath, double faciesGridInterval,
            int faciesSubBlockCount, int faciesIDWNeighbors, int faciesIDWPower,bool isFaciesBorder)
        {
            string dPath = Application.StartupPath;
            // Work folder under the application start-up directory. It is created if absent and
            // deleted recursively at the end, whether the run succeeded or was cancelled.
            string dataPath = System.IO.Path.Combine(dPath, "facies/grd");

            if (!Directory.Exists(dataPath))
            {
                Directory.CreateDirectory(dataPath);
            }

            string faciesKevPath = System.IO.Path.Combine(dataPath, "faciesOutput.kev");

            // Generation is started before the progress dialog opens. The dialog polls
            // downloadProgress and calls StopGenerateFacies if the user stops it.
            viewer.Geo.KedIDWGenerateFacies(csvPath, faciesKevPath, borderPath, faciesGridInterval, faciesSubBlockCount, faciesIDWNeighbors, faciesIDWPower, isFaciesBorder);

            using (var progressForm = new FrmGeneralProgress(() => viewer.Geo.downloadProgress, () => viewer.Geo.StopGenerateFacies(), "沉积相网格生成中..."))
            {
                var result = progressForm.ShowDialog(this);
                // On cancel nothing is loaded; the method only falls through to deleting the work
                // folder.
                if (result == DialogResult.Cancel)
                {
                }
                else
                {
                    viewer.Geo.GetFaciesMap();
                    // The facies map is read before OpenFile and written back after it, so the
                    // newly opened output document carries the map produced by this run.
                    var faciesCode = viewer.Geo.FaciesMap;

                    viewer.OpenFile(faciesKevPath, EltaVikXY.eViewType.ViewType_Unknown);
                    viewer.Geo.FaciesMap = faciesCode;

                    // A legend is added from the same facies codes. Then the ruler is turned off
                    // and the layer tree is reloaded to show the new document's layers.
                    viewer.Geo.KedXyFaciesLegendAdd(600, faciesCode);

                    viewer.Geo.KedFaciesEnableDrawRuler(false);
                    LoadLayerTree();
                }
            }
            // By this point OpenFile has already read the output .kev, so removing the folder
            // discards only the intermediate files. An exception above would skip this delete.
            Directory.Delete(dataPath, true);
        }

        /// <summary>
        /// Natural Neighbor算法生成沉积相网格
        /// </summary>
        public void GenerateNNFacies(string csvPath, string borderPath, double faciesGridInterval,
            double NNSigma, int NNOpenIter, int NNCloseIter, bool isFaciesBorder)
        {
            string dPath = Application.StartupPath;
            string dataPath = System.IO.Path.Combine(dPath, "facies/grd");

            if (!Directory.Exists(dataPath))
            {
                Directory.CreateDirectory(dataPath);
            }
            string faciesKevPath = System.IO.Path.Combine(dataPath, "faciesOutput.kev");

            // Same flow as GenerateIDWFacies; only the interpolation call and its smoothing and
            // morphology parameters differ.
            viewer.Geo.KedNNGenerateFacies(csvPath, faciesKevPath, borderPath, faciesGridInterval, NNSigma, NNOpenIter, NNCloseIter, isFaciesBorder);

            using (var progressForm = new FrmGeneralProgress(() => viewer.Geo.downloadProgress, () => viewer.Geo.StopGenerateFacies(), "沉积相网格生成中..."))
            {
                var result = progressForm.ShowDialog(this);
                if (result == DialogResult.Cancel)
                {
                }
                else
                {
                    viewer.Geo.GetFaciesMap();
                    var faciesCode = viewer.Geo.FaciesMap;

                    viewer.OpenFile(faciesKevPath, EltaVikXY.eViewType.ViewType_Unknown);
                    viewer.Geo.FaciesMap = faciesCode;

                    viewer.Geo.KedXyFaciesLegendAdd(600, faciesCode);

                    viewer.Geo.KedFaciesEnableDrawRuler(false);
                    LoadLayerTree();
                }
            }
            Directory.Delete(dataPath, true);
        }


        /// <summary>
        /// grd生成沉积相相界线
        /// </summary>
        public void KedGrdGenerateFaciesLines()
        {
            string dPath = Application.StartupPath;
            // Uses a separate "facies\\line" work folder. Both the .grd and .kev paths live inside
            // it and are removed with it at the end.
            string dataPath = System.IO.Path.Combine(dPath, "facies\\line");

            if (!Directory.Exists(dataPath))
            {
                Directory.CreateDirectory(dataPath);
            }

            string faciesKevPath = System.IO.Path.Combine(dataPath, "faciesOutput.kev");
            string faciesGrdPath = System.IO.Path.Combine(dataPath, "faciesOutput.grd");

            viewer.Geo.KedGrdGenerateFaciesLine(faciesGrdPath, faciesKevPath);
            using (var progressForm = new FrmGeneralProgress(() => viewer.Geo.downloadProgress, () => viewer.Geo.StopGenerateFacies(), "沉积相相界线生成中..."))
            {
                var result = progressForm.ShowDialog(this);
                if (result == DialogResult.Cancel)
                {
                }
                else
                {
                    // Unlike the grid methods, GetFaciesMap is not called first, so the map
                    // already held by Geo is carried into the newly opened document.
                    var faciesCode = viewer.Geo.FaciesMap;

                    viewer.OpenFile(faciesKevPath, EltaVikXY.eViewType.ViewType_Unknown);
                    viewer.Geo.FaciesMap = faciesCode;

                    viewer.Geo.KedXyFaciesLegendAdd(600, faciesCode);

                    LoadLayerTree();
                }
            }
            
            Directory.Delete(dataPath, true);
        }
        #endregion

        #region 窗体资源释放

        protected override void Dispose(bool disposing)
        {
            // Unhooked on every path, including finaliser-style calls with disposing false. The
            // static Application.Idle event would otherwise keep calling into this form.
            Application.Idle -= Application_Idle;
            if (disposing && (components != null))
            {
                components.Dispose();
                if (kryptonDockingManager != null)
                {
                    // Pages are walked from the last index down to 0. If disposing a page takes it
                    // out of Pages, the lower indices still to visit stay valid. Only each page's
                    // first child control is disposed explicitly before the page itself.
                    var len = kryptonDockingManager.Pages.Length;
                    for (int i = len - 1; i >= 0; i--)
                    {
                        var page = kryptonDockingManager.Pages[i];
                        if (page.Controls.Count > 0)
                        {
                            page.Controls[0].Dispose();
                        }
                        page.Dispose();
                    }
                    kryptonDockingManager.Clear();
                    kryptonDockingManager.Dispose();
                }
                kryptonPanel1.Dispose();
            }

            // The viewer, layer tree and property panel are disposed and set to null. A second
            // Dispose call then skips them instead of disposing them again.
            if (viewer != null)
            {
                viewer.Dispose();
                viewer = null;
            }
            if (layerTree != null)
            {
                layerTree.Dispose();
                layerTree = null;
            }
            if (pnlProperty != null)
            {
                pnlProperty.Dispose();
                pnlProperty = null;
            }

            base.Dispose(disposing);
        }
        #endregion

        //释放所有控件的像素和字体资源
        protected void DisposeControlTree(Control ctrl)
        {
            // Always takes index 0 because a disposed WinForms control removes itself from its
            // parent's Controls. Example: a panel with two buttons has its first button disposed
            // (Count 2 to 1), then the second (1 to 0), and the loop ends before the panel itself
            // is disposed.
            while (ctrl.Controls.Count > 0)
            {
                Control childCtrl = ctrl.Controls[0];
                DisposeControlTree(childCtrl);
            }
            // The whole tree is disposed except the form itself, which is left to its own Dispose.
            if (ctrl != this) ctrl.Dispose();
        }

    }
}
