/*
 * Handles menu and toolbar actions of the Drawer control. The range-selection handlers switch to
 * the select tool, ask it to pick elements of one type, and then refresh the property view.
 * UpdateMapLayerView replaces the satellite layer. It downloads map tiles into a maplayer folder
 * under the application directory while a modal progress form polls Geo. The reserves-area handler
 * keeps one FormSecAutoArea, wires it so point picks flow into the form and algorithm submissions
 * flow into Geo, and seeds it with the selected wells. Dispose releases the timers, the tooltip
 * and Geo.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EltaVikDrawLib;
using SigmaDrawerElement;

namespace UCDraw
{
    public partial class Drawer : UserControl
    {

        private void ToolStripMenuItemEditTrackData_Click(object sender, EventArgs e)
        {

        }

        private void ToolStripMenuItemWellTrackDel_Click(object sender, EventArgs e)
        {

        }

        private void ToolStripMenuItemMergerLeftTrack_Click(object sender, EventArgs e)
        {

        }

        private void ToolStripMenuItemMergeRightTrack_Click(object sender, EventArgs e)
        {


        }

        private void toolStripMenuItemGroupTrackDel_Click(object sender, EventArgs e)
        {


        }

        private void toolStripMenuItemGroupTrackAdd_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItemGroupTrackMergeLeft_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItemGroupTrackMergeRight_Click(object sender, EventArgs e)
        {

        }

        private void ToolStripMenuItemDelWellObjInTrack_Click(object sender, EventArgs e)
        {

        }
        private void ToolStripMenuItemDelPictureInTrack_Click(object sender, EventArgs e)
        {

        }
        private void ToolStripMenuItemImportPicutreInTrack_Click(object sender, EventArgs e)
        {

        }
        private void WellTestingColumnSelectRange_Click(object sender, EventArgs e)
        {
            ActiveTool = DrawToolType.Select;
            // The tool comes from the tools array, indexed by the enum value. The entry at that
            // index must be a DrawToolSelect, or the cast throws.
            DrawToolSelect tool = (DrawToolSelect)tools[(int)DrawToolType.Select];
            tool.SelectInRange(DrawElementType.WellTestingColumn);
            // Refreshes the property view so it reflects the new selection.
            RefreshProperty();
        }
        private void WellSelectRange_Click(object sender, EventArgs e)
        {
            ActiveTool = DrawToolType.Select;
            DrawToolSelect tool = (DrawToolSelect)tools[(int)DrawToolType.Select];
            tool.SelectInRange(DrawElementType.Well);
            RefreshProperty();
        }
        private void UpdateMapLayerView()
        {
            // Does nothing unless map display is on. A null map URL stops with a warning before
            // any layer is removed.
            if (Geo.MapState)
            {

                if (Geo.MapUrlString == null)
                {
                    XtraMessageBox.Show(this, "请配置有效的地图源", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                string[] LayerName = { "卫星地图" };
                // The old satellite layer is removed before the download starts. After a cancelled
                // download, no satellite layer is left.
                Geo.DeleteLayer(LayerName, false);
                string basePath = AppDomain.CurrentDomain.BaseDirectory;
                // The folder holds both the tile database named by Geo.MapDBName and the composed
                // MapImage.png.
                string mapPath = Path.Combine(basePath, "maplayer");
                if (!Directory.Exists(mapPath))
                {
                    Directory.CreateDirectory(mapPath);
                }

                string mapDbPath = Path.Combine(mapPath, Geo.MapDBName);
                var imagePath = Path.Combine(mapPath, "MapImage.png");

                int mapLevel = Geo.MapZoom;
                // The download starts before the dialog opens. The progress form polls
                // Geo.downloadProgress, and its stop callback calls StopDownloadMaplayer.
                Geo.DownloadSigmaViewItemMapView(mapLevel, mapDbPath, imagePath);
                using (var progressForm = new FrmGeneralProgress(() => Geo.downloadProgress, () => Geo.StopDownloadMaplayer(), ""))
                {
                    var result = progressForm.ShowDialog(this);
                    // Any result other than Cancel adds the downloaded image as the layer. Cancel
                    // stops the download again instead.
                    if (result != DialogResult.Cancel)
                    {
                        Geo.AddSigmaViewMapImage(imagePath);

                    }
                    else
                    {
                        Geo.StopDownloadMaplayer();
                    }
                }
                // The redraw runs whether or not an image was added, so a removed layer also
                // disappears from view.
                ReDraw();
            }
        }

        private void SecReservesArea_Click(object sender, EventArgs e)
        {
            // Only one form is kept. A missing or disposed form is rebuilt and rebound, while an
            // open one is only restored and brought to the front.
            if (SecAutoAreaForm == null || SecAutoAreaForm.IsDisposed)
            {
                SecAutoAreaForm = new FormSecAutoArea();
                var parent = this.FindForm();
                if (parent != null)
                {
                    SecAutoAreaForm.Owner = parent;// 赋值 Owner 会让它在 parent 的前面   
                }
                // Binding must come before the loop below, because BindSecFormEvents assigns
                // PointPickedAction, which the loop uses to push each selected well into the form.
                BindSecFormEvents(SecAutoAreaForm);
                var selectedElements = GetSelectedElements();
                if (selectedElements != null && selectedElements.Count > 0)
                {
                    foreach (var item in selectedElements)
                    {
                        if (item == null || item.Element == null)
                            continue ;
                        if (item.ElementType == DrawElementType.Well)
                        {
                            var well = item.Element as DrawerPoint;
                            if (well != null)
                            {
                                // For example, a well at X=1234.567, Y=89.1 becomes
                                // "1234.57,89.10". Type 0 tells the action to add it as a well
                                // node.
                                string coord = $"{well.X:F2},{well.Y:F2}";
                                PointPickedAction?.Invoke(well.Name, coord, 0);
                            }
                        }
                    }  
                }
            }
                if (SecAutoAreaForm.WindowState == FormWindowState.Minimized)
            {
                SecAutoAreaForm.WindowState = FormWindowState.Normal;
            }
            SecAutoAreaForm.Show();
            SecAutoAreaForm.Activate();
        }

        private void BindSecFormEvents(FormSecAutoArea frm)
        {

            // 1. 状态变更处理（状态机核心）
            frm.OnSelectionStateChanged += (mode) =>
            {
                // The mode is stored for the drawing code. Any mode other than None shows a cross
                // cursor and forces the select tool so that clicks pick points.
                currentInternalMode = mode;
                this.Cursor = (mode == SelectionMode.None) ? Cursors.Default : Cursors.Cross;

                if (mode != SelectionMode.None) this.ActiveTool = DrawToolType.Select;
            };

            // 2. 建立跨组件通信：外界通过这个 Action 传数据给表单
            this.PointPickedAction = (name, xyString, type) => {
                if (frm.IsDisposed) return;
                // Type 0 adds a well node, and any other type updates the boundary text.
                if (type == 0) frm.AddWellNode(name, xyString);
                else frm.UpdateBoundaryString(name, xyString);
         };

            frm.OnSubmitPDPAlgorithm += (wells, boundaries, w, h, a, gap, clip, color) =>
            {
                // The lists are copied to arrays for Geo. The same redraw-and-notify step follows
                // each of the three algorithms.
                Geo.GenerateSECCalculatePDP(wells.ToArray(), boundaries.ToArray(), w, h, a, gap, clip, color);
                FinishAlgorithmUpdate();
            };

            frm.OnSubmitPDNPAlgorithm += (wells, boundaries, w, h, a, gap, clip, color) =>
            {
                Geo.GenerateSECCalculatePDNP(wells.ToArray(), boundaries.ToArray(), w, h, a, gap, clip, color); 
                FinishAlgorithmUpdate();
            };

            // 处理 PUD 算法
            frm.OnSubmitPUDAlgorithm += (wells, boundaries, w, h, a, gap, pudRange, clip, color) =>
            {
                // 调用算法层生成截断图
                Geo.GenerateSECCalculatePUD(wells.ToArray(), boundaries.ToArray(), w, h, a, gap, pudRange, clip, color);
                FinishAlgorithmUpdate();
            };
        }

        private void FinishAlgorithmUpdate()
        {
            ReDraw();
            // Listeners get the "update layer" message only after the redraw has run.
            ChangeLayerEvent?.Invoke("update layer");
        }

        protected override void Dispose(bool disposing)
        {
            // Cleanup runs only on explicit disposal when designer components exist. The tick
            // handler is detached before the timer is stopped and disposed.
            if (disposing && (components != null))
            {
                if (timer != null)
                {
                    timer.Tick -= new System.EventHandler(Timer_Tick);
                    timer.Stop();
                    timer.Enabled = false;
                    timer.Dispose();
                }

                if (slowTimer != null) //慢动作
                {
                    slowTimer.Dispose();
                    // Nulling the field makes a second Dispose call skip it. The same applies to
                    // toolTip and Geo below.
                    slowTimer = null;
                }
                clearViewStatus();
                if (toolTip != null)
                {
                    toolTip.Dispose();
                    toolTip = null;
                }
                if (Geo != null)
                {
                    Geo.Dispose();
                    Geo = null;
                }

                components.Dispose();
            }
            // The base class releases the control's own handle and resources after the fields
            // above.
            base.Dispose(disposing);
        }
    }
}
