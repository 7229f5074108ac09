/*
 * Routes the drawing control's menu and context-menu commands either to the active tool or to the
 * geo engine, then refreshes the view, the property panel or the layer listeners as each command
 * needs. Commands do one of three things: switch ActiveTool, pass a tag string to the active
 * tool's Execute, or open a dialog and forward its values to an engine call, usually redrawing
 * only when the dialog returns OK. Mesh rebuilding exports layers to files under the startup
 * folder, runs GridModel.exe on them, and reads the produced .nc file back. OnListener parses JSON
 * events from a native buffer and marshals redraw and move handling onto the UI thread.
 * InsertCommonCommand lets callers add nested items to the common context menu whose clicks
 * receive the current selection.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EltaVikDrawLib;
using EltaVik.UCDraw.UC.Result;
using EltaVik.UCDraw;
using SigmaDrawerElement;
using BELVOLOR.Construction.NewLook.Result;
using System.Threading.Tasks;
using EltaVik.UCDraw.UC;

namespace UCDraw
{
    public partial class Drawer : UserControl
    {
        /// <summary>
        /// Double-clicks are ignored while viewOperation.IsValid() is true. Otherwise only the left
        /// button is forwarded, to the tool stored at the index of activeTool, so the tools array
        /// must follow DrawToolType order.
        /// </summary>
        private void Drawer_MouseDoubleClick(Object sender, MouseEventArgs e)
        {
            if (viewOperation.IsValid())
                return;
            if (e.Button == MouseButtons.Left)
            {
                tools[(int)activeTool].OnMouseDoubleClick(this, e);
            }
        }

        /// <summary>
        /// The item's Tag names the command for the active tool. Concatenating String.Empty turns a
        /// null Tag into "" instead of null, so a Tag of "cancelAll" gives "cancelAll" and a
        /// missing Tag gives "".
        /// </summary>
        private void ExcudeCmd(Object sender, EventArgs e)
        {
            String strcmd = ((ToolStripItem)sender).Tag?.ToString() + String.Empty;
            this.tools[(int)this.activeTool].Execute(strcmd);
        }

        /// <summary>
        /// Dispatches the same way as ExcudeCmd, so which command runs depends only on this item's
        /// Tag.
        /// </summary>
        private void confirmCaptureMenuItem_Click(Object sender, EventArgs e)
        {
            String strcmd = ((ToolStripItem)sender).Tag?.ToString() + String.Empty;
            this.tools[(int)this.activeTool].Execute(strcmd);
        }

        /// <summary>
        /// Identical to the confirm handler; only the item's Tag string distinguishes the two.
        /// </summary>
        private void cancelCaptureMenuItem_Click(Object sender, EventArgs e)
        {
            String strcmd = ((ToolStripItem)sender).Tag?.ToString() + String.Empty;
            this.tools[(int)this.activeTool].Execute(strcmd);
        }

        private void contourMenuItem_Click(object sender, EventArgs e)
        {
            GridGenerateContour();
        }

        /// <summary>
        /// An empty string from Sigma_GetInfoStringForCreatingContour means no surface is selected,
        /// and the user gets a "no surface selected" message. Otherwise the dialog's information
        /// string is passed unchanged to Sigma_CreateContour, and layer listeners are told to
        /// update after the redraw.
        /// </summary>
        public void GridGenerateContour()
        {
            var gridString = geo.Sigma_GetInfoStringForCreatingContour();
            if (gridString.Length == 0)
            {
                MessageBox.Show("未选中曲面","提示");
                return;
            }

            var dlg = new ContourGenerationDialog(geo);
            var re = dlg.ShowDialog(this);
            if (re != DialogResult.OK)
            {
                return;
            }

            geo.Sigma_CreateContour(dlg.GetInfomationString());
            ReDraw();
            ChangeLayerEvent?.Invoke("update layer");
        }

        private void surfaceSmoothMenuItem_Click(object sender, EventArgs e)
        {
            GridSmooth();
        }

        /// <summary>
        /// Cancelling leaves the surface untouched. On OK, the ratio and step count read from the
        /// dialog go straight to Sigma_SmoothSurface.
        /// </summary>
        public void GridSmooth()
        {
            SurfaceSmoothDialog dialog = new SurfaceSmoothDialog();
            var nRe = dialog.ShowDialog(this);
            if (nRe != DialogResult.OK)
            {
                return;
            }

            dialog.GetResult(out double ratio, out int stepTimes);
            geo.Sigma_SmoothSurface(ratio, stepTimes);
            ReDraw();
        }

        private void statisticsMenuItem_Click(object sender, EventArgs e)
        {
            GridStatics();
        }

        /// <summary>
        /// The dialog opens modeless with this control as owner, so the method returns at once
        /// while the dialog stays usable.
        /// </summary>
        public void GridStatics()
        {
            StatisticsGraphDialog dialog = new StatisticsGraphDialog(this);
            dialog.Show(this);
        }

        private void saveAsMenuItem_Click(Object sender, EventArgs e)
        {
            Geo.SurfaceSaveAs(SelectedElementPosition);
        }

        private void editGridNodeMenuItem_Click(object sender, EventArgs e)
        {
            ActiveTool = DrawToolType.EditGridPoint;
        }

        private void editGridNormalizationMenuItem_Click(object sender, EventArgs e)
        {
            GridNormalization();
        }

        /// <summary>
        /// After the engine normalizes the grid, the view is redrawn and the property panel
        /// refreshed so displayed values match the changed grid.
        /// </summary>
        public void GridNormalization()
        {
            geo.Sigma_GridNormalization();
            ReDraw();
            RefreshProperty();
        }

        private void editGenerationBoundaryMenuItem_Click(object sender, EventArgs e)
        {
            GridGenerationBoundary();
        }

        /// <summary>
        /// Follows the same sequence as GridNormalization, but also raises the layer-update event
        /// after the refresh.
        /// </summary>
        public void GridGenerationBoundary()
        {
            geo.Sigma_GridGenerationBoundary();
            ReDraw();
            RefreshProperty();
            this.ChangeLayerEvent?.Invoke("update layer");
        }

        private void editGridExpansionMenuItem_Click(object sender, EventArgs e)
        {
            GridExpansion();
        }

        public void GridExpansion()
        {
            FrmGridExpansionArg frmGridExpansionArg = new FrmGridExpansionArg();
            var re = frmGridExpansionArg.ShowDialog(this);
            if (re != DialogResult.OK)
            {
                return;
            }

            // When the four margins sum to zero there is nothing to expand, so neither the engine
            // nor ReDraw is called. For example, margins 0,0,0,0 return here, while 0,5,0,0
            // proceed.
            if (frmGridExpansionArg.LeftMargin + frmGridExpansionArg.RightMargin + frmGridExpansionArg.TopMargin + frmGridExpansionArg.BottomMargin == 0)
                return;

            // Only the exact, case-sensitive string "RBF" selects the RBF call with its smoothing,
            // neighbour and kernel values. Any other value, null included, uses IDW with its k and
            // p values. Both calls take the same margins, mask radius and numStep.
            if (frmGridExpansionArg.InterpolationType == "RBF") {
                geo.Sigma_RBFGridExpansion(
                    frmGridExpansionArg.LeftMargin,
                    frmGridExpansionArg.RightMargin,
                    frmGridExpansionArg.TopMargin,
                    frmGridExpansionArg.BottomMargin,
                    frmGridExpansionArg.MaskRadius,
                    frmGridExpansionArg.RbfSmoothing,
                    frmGridExpansionArg.RbfNeighbors,
                    frmGridExpansionArg.RbfKernel,
                    frmGridExpansionArg.numStep);
            } else {
                geo.Sigma_IDWGridExpansion(
                    frmGridExpansionArg.LeftMargin,
                    frmGridExpansionArg.RightMargin,
                    frmGridExpansionArg.TopMargin,
                    frmGridExpansionArg.BottomMargin,
                    frmGridExpansionArg.MaskRadius,
                    frmGridExpansionArg.IdwK,
                    frmGridExpansionArg.IdwP,
                    frmGridExpansionArg.numStep);
            }
            ReDraw();
            RefreshProperty();
        }

        private void onlySaveHaveDataPointMenuItem_Click(Object sender, EventArgs e)
        {
            Geo.SaveDataPointOnly(SelectedElementPosition);
        }

        private void editColorCodeIntervalMenuItem_Click(object sender, EventArgs e)
        {
            editColorList();
        }

        /// <summary>
        /// The colour scale editor opens modeless and receives this Drawer rather than the geo
        /// engine.
        /// </summary>
        public void editColorList()
        {
            var frm = new FormColorScaleEditor(this);
            frm.Show(this);
        }

        private void deleteMenuItem_Click(Object sender, EventArgs e)
        {
            // The redraw follows whether or not anything was deleted.
            EltaVik_Delete();
            ReDraw();
        }
        private void changeTypeMenuItem_Click(Object sender, EventArgs e)
        {
            ChangeElementLayer();
        }

        /// <summary>
        /// No owner window is passed to ShowDialog. Only OK triggers the redraw and the layer
        /// update, so a cancelled dialog leaves the view as it is.
        /// </summary>
        public void ChangeElementLayer()
        {
            var dlg = new LayerNameChangeDialog(Geo);
            var ret = dlg.ShowDialog();

            if (ret == DialogResult.OK)
            {
                ReDraw();
                ChangeLayerEvent?.Invoke("update layer");
            }
        }

        private void setCurrentLayerMenuItem_Click(Object sender, EventArgs e)
        {
            String strLayName = String.Empty;
            // A position of zero or less means no selected element, so neither the current layer
            // nor the listeners change. Otherwise the element's layer name is filled by ref and
            // made current.
            if (SelectedElementPosition <= 0)
                return;
            Geo.SelectGetLayerName(SelectedElementPosition, ref strLayName);
            Geo.SetCurrentLayer(strLayName);
            ChangeLayerEvent?.Invoke("change current layer");
        }

        private void changeToCurrentLayerMenuItem_Click(Object sender, EventArgs e)
        {
            // The selected elements move to the current layer. An empty or whitespace-only current
            // layer name stops before any engine call.
            var layerName = Geo.GetCurrentLayer();
            if (string.IsNullOrWhiteSpace(layerName))
                return;

            Geo.SelectChangeToLayer(layerName);
            ChangeLayerEvent?.Invoke("change element layer");
        }
        private void displaOrderTopMenuItem_Click(Object sender, EventArgs e)
        {
            // This handler and the three display-order handlers below only switch the active tool;
            // the reordering itself is left to that tool.
            ActiveTool = DrawToolType.DisplayOrderTop;
        }

        private void displayOrderBottomMenuItem_Click(Object sender, EventArgs e)
        {
            ActiveTool = DrawToolType.DisplayOrderBottom;
        }

        private void displayOrderFrontMenuItem_Click(Object sender, EventArgs e)
        {
            ActiveTool = DrawToolType.DisplayOrderFront;
        }

        private void displayOrderBackMenuItem_Click(Object sender, EventArgs e)
        {
            ActiveTool = DrawToolType.DisplayOrderBack;
        }

        /// <summary>
        /// The list dialog picks an element position. That element's JSON is fetched and
        /// deserialized, then published as the new selection. A cancelled dialog, a failed lookup
        /// or unparsable JSON stops without a redraw.
        /// </summary>
        private void aboutObjectMenuItem_Click(Object sender, EventArgs e)
        {
            ElementListDialog dialog = new ElementListDialog(geo);
            dialog.StartPosition = FormStartPosition.CenterScreen;
            DialogResult dr = dialog.ShowDialog(this);
            if (dr != DialogResult.OK)
            {
                return;
            }

            String strJsonData = string.Empty;
            var position = dialog.GetPosition();
            var nRet = Geo.Select_GetElementByPosition(ref strJsonData, position);
            if (!nRet)
            {
                return;
            }

            DrawerElementProperty pro = DrawerElementHelp.Deserialize(strJsonData);
            if (pro == null)
            {
                return;
            }

            InvokeSelectedChanged(pro, position);
            ReDraw();
        }

        private void endMenuItem_Click(Object sender, EventArgs e)
        {
            // Sends the fixed command "fill" to the active tool, whatever this item's Tag holds.
            this.tools[(int)this.activeTool].Execute("fill");
        }

        /// <summary>
        /// GetKeyState sets its high-order bit while the key is down. The short result is
        /// sign-extended to int, but the 0x8000 mask keeps only that bit. For example, -127
        /// (0xFF81) &amp; 0x8000 = 32768, so the key is down, while 1 &amp; 0x8000 = 0, so it is
        /// up.
        /// </summary>
        private bool IsKeyDown(int virtKey)
        {
            var keyState = GetKeyState(virtKey);
            int result = keyState & 0x8000;
            bool isKeyDown = result > 0;
            return isKeyDown;
        }

        private void tsmiMakeGroup_Click(object sender, EventArgs e)
        {
            // A positive id from Select_CreateGroup becomes the selected element position. Zero or
            // a negative value leaves the selection and the view unchanged.
            var id = Geo.Select_CreateGroup();
            if (id > 0)
            {
                SelectedElementPosition = id;
                ReDraw();
            }
        }

        private void tsmiUnGroup_Click(object sender, EventArgs e)
        {
            int ungroupCount = 0;
            // ungroupCount is filled by ref. A successful call always redraws, but layer listeners
            // are told only when at least one group was dissolved.
            var nRet = Geo.Select_UngroupAll(ref ungroupCount);
            if (nRet)
            {
                ReDraw();
                if (ungroupCount > 0)
                {
                    ChangeLayerEvent?.Invoke("update layer");
                }
            }
        }

        /// <summary>
        /// The KML is written under a ".kml.tmp_write" name and renamed afterwards, so a file with
        /// the final .kml name appears only after Select_SaveSelectKml has finished. The timestamp
        /// has millisecond resolution, so two exports in the same millisecond share a name.
        /// </summary>
        public void SendDataGIS()
        {
            var rootPath = Path.Combine(Environment.CurrentDirectory, "kml_incoming");
            var strTime = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            string strKmlFileName = "KMLGIS_" + strTime + ".kml";
            var tempFile = Path.Combine(rootPath, strKmlFileName + ".tmp_write");
            var newFile = Path.Combine(rootPath, strKmlFileName);
            var bresultKml = Geo.Select_SaveSelectKml(this.SelectedElementPosition, tempFile);
            if (!bresultKml)
            {
                return;
            }

            try
            {
                // The rename happens only if the temporary file exists, so a successful save that
                // wrote nothing leaves no file. If the move throws, for example because the target
                // already exists, the temporary file is removed and the exception is not reported.
                if (File.Exists(tempFile))
                {
                    File.Move(tempFile, newFile);
                }
            }
            catch (Exception)
            {
                if (File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }
            }
        }

        /// <summary>
        /// text is a backslash-separated path: "A\B\C" gives top item A, submenu B and leaf C. At
        /// each level an item with matching text is reused. New top-level items are inserted at
        /// index 5 of ctmCommon, so that menu must already hold at least five items. Only the last
        /// segment receives the handler and Tag; with a single segment, the top item is the leaf.
        /// </summary>
        public void InsertCommonCommand(string text, EventHandler handler, bool needElement = true, DrawElementType elementType = DrawElementType.None)
        {
            string[] items = text.Split('\\');
            ToolStripMenuItem itemParent = null;
            for (int i = 0; i < items.Length; i++)
            {
                if (i == 0)
                {
                    foreach (ToolStripItem tsItem in ctmCommon.Items)
                    {
                        // The comparison is exact and case-sensitive. A matching item that is not
                        // a ToolStripMenuItem casts to null, so a new item with the same text is
                        // created.
                        if (tsItem.Text.Equals(items[i]))
                        {
                            itemParent = tsItem as ToolStripMenuItem;
                            break;
                        }
                    }
                    if (itemParent == null)
                    {
                        itemParent = new ToolStripMenuItem();
                        itemParent.Text = items[i];
                        ctmCommon.Items.Insert(5, itemParent);
                    }

                    if (i == items.Length - 1)
                    {
                        SetItemEvent(handler, needElement, elementType, itemParent);
                    }
                }
                else
                {
                    ToolStripMenuItem itemSub = null;
                    foreach (ToolStripItem tsItem in itemParent.DropDownItems)
                    {
                        if (tsItem.Text.Equals(items[i]))
                        {
                            itemSub = tsItem as ToolStripMenuItem;
                            break;
                        }
                    }
                    if (itemSub == null)
                    {
                        itemSub = new ToolStripMenuItem();
                        itemSub.Text = items[i];
                        itemParent.DropDownItems.Add(itemSub);
                    }

                    if (i == items.Length - 1)
                    {
                        SetItemEvent(handler, needElement, elementType, itemSub);
                    }
                    // The current item becomes the parent for the next segment, which makes the
                    // loop descend one level per path segment.
                    itemParent = itemSub;
                }
            }
            // The separator is shown once any common command has been inserted.
            this.toolSeperatorCommon.Visible = true;
        }

        /// <summary>
        /// The Tag is replaced by a MenuItemOption holding needElement and elementType. A new Click
        /// handler is attached on every call, so registering the same path twice makes both
        /// handlers run. The selection is read at click time, and the list is null when
        /// SelectGetElements returns false.
        /// </summary>
        private void SetItemEvent(EventHandler handler, bool needElement, DrawElementType elementType, ToolStripMenuItem itemSub)
        {
            MenuItemOption op = new MenuItemOption(needElement, elementType);
            itemSub.Tag = op;
            if (handler != null)
            {
                itemSub.Click += (sender, ex) =>
                {
                    var lst = GetSelectedElements();
                    var args = new SelectedElementsArgs(lst);
                    handler?.Invoke(sender, args);
                };
            }
        }

        /// <summary>
        /// The engine writes the layer's elements as JSON into strJsonData. A false return gives
        /// null rather than an empty list, so callers must check for null.
        /// </summary>
        public List<DrawerElementProperty> GetDataByLayer(string layerName)
        {
            String strJsonData = string.Empty;
            var found = geo.GetDataByLayer(layerName, ref strJsonData);
            if (!found)
                return null;

            var helper = new DrawerElementHelp();
            List<DrawerElementProperty> lst = helper.DeserializeList(strJsonData);
            return lst;
        }

        public List<DrawerElementProperty> GetLayerCurve(string layerName)
        {
            string strJsonData = string.Empty;
            // A curve count of zero returns null without parsing; otherwise the JSON list is
            // deserialized as in GetDataByLayer.
            var count = geo.LayerGetCurves(layerName, ref strJsonData);
            if (count == 0)
                return null;

            var helper = new DrawerElementHelp();
            List<DrawerElementProperty> lst = helper.DeserializeList(strJsonData);
            return lst;
        }

        /// <summary>
        /// Returns the current selection as a list, or null when SelectGetElements returns false.
        /// SetItemEvent passes this result to custom command handlers.
        /// </summary>
        public List<DrawerElementProperty> GetSelectedElements()
        {
            String strJsonData = string.Empty;
            var nRet = geo.SelectGetElements(ref strJsonData);
            if (!nRet)
                return null;

            var helper = new DrawerElementHelp();
            List<DrawerElementProperty> lst = helper.DeserializeList(strJsonData);
            return lst;
        }

        /// <summary>
        /// The menu only opens for the curve-node edit tool and the curve tool; otherwise opening
        /// is cancelled. In node editing, add-node and delete-node always show; any cursor type
        /// other than 2 and 3 also shows multi-node delete.
        /// </summary>
        private void ctmCurve_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.activeTool == DrawToolType.EditCurveNode)
            {
                // The flag is fixed to true, so this branch always hides next, merge, auto-close,
                // set-reference and cancel, and shows status, cancel-all and end before the
                // cursor-type adjustment.
                var bClosetCurve = true;
                this.tsmiCurveNext.Visible = !bClosetCurve;
                this.MergeToolStripMenuItem.Visible = !bClosetCurve;
                this.AutoClosedToolStripMenuItem.Visible = !bClosetCurve;
                this.StatusToolStripMenuItem.Visible = bClosetCurve;
                this.tsmiCurveSetRefer.Visible = !bClosetCurve;
                this.CancelToolStripMenuItem.Visible = !bClosetCurve;
                this.tsmiCancelAll.Visible = bClosetCurve;
                this.EndToolStripMenuItem.Visible = bClosetCurve;
                this.btnCurveAddNode.Visible = true;
                this.btnCurveDeleteNode.Visible = true;

                // The cast requires the tool at the EditCurveNode index to be a
                // DrawToolEditCurveNode. For cursor types 2 and 3 the multi-node delete item is
                // not touched, so it keeps whatever visibility it had from the previous opening.
                var type = ((DrawToolEditCurveNode)this.tools[(int)this.activeTool]).CursorType;
                switch (type)
                {
                    case 2:
                    case 3:
                        this.tsmiCancelAll.Visible = false;
                        this.EndToolStripMenuItem.Visible = false;
                        break;
                    default:
                        this.btnCurveDeleteMultNode.Visible = true;
                        break;
                }
            }
            else if (this.activeTool == DrawToolType.Curve)
            {
                // The flag is fixed to false, so in the curve tool the drawing commands show and
                // every node-editing item, multi-node delete included, is hidden.
                var bEdit = false;
                this.tsmiCurveNext.Visible = !bEdit;
                this.MergeToolStripMenuItem.Visible = !bEdit;
                this.AutoClosedToolStripMenuItem.Visible = !bEdit;
                this.StatusToolStripMenuItem.Visible = !bEdit;
                this.tsmiCurveSetRefer.Visible = bEdit;
                this.CancelToolStripMenuItem.Visible = !bEdit;
                this.tsmiCancelAll.Visible = bEdit;
                this.EndToolStripMenuItem.Visible = !bEdit;
                this.btnCurveAddNode.Visible = bEdit;
                this.btnCurveDeleteNode.Visible = bEdit;
                this.btnCurveDeleteMultNode.Visible = bEdit;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void tsmiCancelAll_Click(object sender, EventArgs e)
        {
            // Sends the fixed "cancelAll" command to the active tool.
            this.tools[(int)this.activeTool].Execute("cancelAll");
        }

        private void ctmSelectRange_Click(object sender, EventArgs e)
        {
            // The Select tool is made active first. SelectInRange is then called on that tool
            // object directly by index, and the property panel is refreshed for the new selection.
            this.ActiveTool = DrawToolType.Select;
            ((DrawToolSelect)this.tools[(int)DrawToolType.Select]).SelectInRange();
            RefreshProperty();
        }

        private void tmiSelectSameProperty_Click(object sender, EventArgs e)
        {
            // Uses the same order as the range selection: activate the Select tool, select
            // elements sharing properties, then refresh the property panel.
            this.ActiveTool = DrawToolType.Select;
            ((DrawToolSelect)this.tools[(int)DrawToolType.Select]).SelectSamePropertyElements();
            RefreshProperty();
        }

        private async void tsmiRebuitMesh_Click(object sender, EventArgs e)
        {
            // Event handlers must return void, so this async handler awaits the Task-returning
            // mesh method.
            await CreateMeshByDataAsync();
        }

        public async Task CreateMeshByDataAsync()
        {
            var dlg = new MeshGenerateForm(Geo);
            var ret = dlg.ShowDialog(this);
            if (ret != DialogResult.OK)
            {
                return;
            }

            if (!dlg.IsValid())
            {
                return;
            }
            var param = dlg.GetParam();

            // The three input files have fixed names in the GridModel folder under the startup
            // path and are overwritten on each run. The output .nc goes under "temp" in the
            // working directory, with a name of second resolution.
            string inputFile = Path.Combine(Application.StartupPath, "GridModel\\input.xyz");
            string faultFile = Path.Combine(Application.StartupPath, "GridModel\\fault.xyz");
            string outlineFile = Path.Combine(Application.StartupPath, "GridModel\\border.xyz");
            string tempFile = Path.Combine(Environment.CurrentDirectory, "temp", DateTime.Now.ToString("yyMMddHHmmss") + ".nc");
            // A false result means the data-layer export produced no points, so GridModel.exe is
            // not started. A failed fault or outline export does not stop the run.
            var nRet = await this.SaveDataForMesh(inputFile, faultFile, outlineFile, param.DataLayer, param.FaultLayer, param.OutlineLayer);
            if (!nRet)
            {
                return;
            }

            // Location is passed as 0,0, and the bounds come from the dialog's parameters.
            // CreateMeshByImageAsync instead takes them from the current view extents.
            nRet = await this.RecreateMesh(inputFile, faultFile, outlineFile, tempFile,
                0, 0, param.Dx, param.Dy, param.NumX, param.NumY, param.OutPutRatio,
                param.Smooth, param.XMin, param.YMin, param.XMax, param.YMax);
            if (nRet == false)
            {
                return;
            }

            // The output file is read back only after the external tool has exited.
            ReadOutXYZ(tempFile);
        }

        public async Task CreateMeshByImageAsync()
        {
            var dlg = new MeshGenerateForm(Geo);
            var ret = dlg.ShowDialog(this);
            if (ret != DialogResult.OK)
            {
                return;
            }

            if (!dlg.IsValid())
            {
                return;
            }
            var param = dlg.GetParam();

            string inputFile = Path.Combine(Application.StartupPath, "GridModel\\input.xyz");
            string faultFile = Path.Combine(Application.StartupPath, "GridModel\\fault.xyz");
            string outlineFile = Path.Combine(Application.StartupPath, "GridModel\\border.xyz");
            string tempFile = Path.Combine(Environment.CurrentDirectory, "temp", DateTime.Now.ToString("yyMMddHHmmss") + ".nc");
            var nRet = await this.SaveDataForMesh(inputFile, faultFile, outlineFile, param.DataLayer, param.FaultLayer, param.OutlineLayer);
            if (!nRet)
            {
                return;
            }

            // This differs from CreateMeshByDataAsync only here: the grid covers the current
            // view's min and max coordinates instead of the dialog's bounds.
            nRet = await this.RecreateMesh(inputFile, faultFile, outlineFile, tempFile,
                0, 0, param.Dx, param.Dy, param.NumX, param.NumY, param.OutPutRatio,
                param.Smooth, geo.ViewGetMinX(), geo.ViewGetMinY(), geo.ViewGetMaxX(), geo.ViewGetMaxY());

            if (nRet == false)
            {
                return;
            }

            ReadOutXYZ(tempFile);
        }

        /// <summary>
        /// The buffer is read as a string and parsed as a JSON DrawEvent. Blank text or JSON that
        /// fails to parse is dropped. Because both handlers marshal themselves onto the UI thread,
        /// this method may run on another thread.
        /// </summary>
        public void OnListener(IntPtr pBuff)
        {
            var strData = MarshalHelper.GetString(pBuff);
            if (string.IsNullOrWhiteSpace(strData))
                return;

            DrawEvent drawEvent = null;
            try
            {
                drawEvent = Newtonsoft.Json.JsonConvert.DeserializeObject<DrawEvent>(strData);
            }
            catch (Exception)
            {
                System.Diagnostics.Debug.WriteLine("Unknown event type: " + drawEvent?.Event);
                return;
            }

            var eventType = drawEvent.Event;
            // Event names are matched case-sensitively; anything besides "redraw" and "move" is
            // only written to the debug output.
            switch (eventType)
            {
                case "redraw":
                    HandleRedraw();
                    break;

                case "move":
                    HandleMove(drawEvent.Data);
                    break;

                default:
                    System.Diagnostics.Debug.WriteLine("Unknown event type: " + eventType);
                    break;
            }
        }

        /// <summary>
        /// When called off the UI thread, Invoke blocks the caller until the UI thread has re-run
        /// this method, where InvokeRequired is false. The flag is set before drawing.
        /// </summary>
        private void HandleRedraw()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(HandleRedraw));
                return;
            }

            EnableRedraw = true;
            ReDraw();
        }

        /// <summary>
        /// The data is a comma-separated list of element positions. For example, "12,57" looks up
        /// positions 12 and 57, drops any not found, and raises ElementsMovedEvent only if at least
        /// one remains. An item long.Parse rejects, such as "12,x", throws; the exception is caught
        /// and the whole event is discarded.
        /// </summary>
        private void HandleMove(string dataString)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => HandleMove(dataString)));
                return;
            }

            if (string.IsNullOrWhiteSpace(dataString))
                return;

            try
            {
                var movedElements = dataString.Split(',')
                    .Select(item => long.Parse(item))
                    .Select(pos => GetElementByPosition(pos))
                    .Where(element => element != null)
                    .ToList();
                if (movedElements.Count != 0)
                {
                    ElementsMovedEvent?.Invoke(this, movedElements);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Error handling move event: " + ex.Message);
            }
        }

        private DrawerElementProperty GetElementByPosition(long pos)
        {
            String strJsonData = string.Empty;
            // Returns null when the lookup fails or yields empty JSON, which lets HandleMove
            // filter missing elements.
            if (Geo.Select_GetElementByPosition(ref strJsonData, pos, false) && !string.IsNullOrEmpty(strJsonData))
            {
                return DrawerElementHelp.Deserialize(strJsonData);
            }
            return null;
        }


        private async Task<bool> RecreateMesh(string xyzFile, string faultFile, string outlineFile, string outputFile,
            double locationX, double locationY, double dDeltX, double dDeltY, 
            int numX, int numY, double ratio, double smooth,
            double xMin, double yMin, double xMax, double yMax)
        {
            // Task.Yield returns control to the caller before the blocking work; the rest runs as
            // a continuation on the captured context. A fault or outline file that does not exist
            // becomes the literal argument NULL.
            await Task.Yield();
            if (!File.Exists(faultFile))
            {
                faultFile = null;
            }
            if (!File.Exists(outlineFile))
            {
                outlineFile = null;
            }
            //Generate data
            var strModelExe = Application.StartupPath + "\\GridModel.exe";
            // The argument order is: input, output, ratio, outline or NULL, fault or NULL, numX,
            // smooth, a literal 0, then xMin, yMin, xMax, yMax. Paths are quoted so spaces
            // survive.
            var strParameterFormat = "\"{0}\" \"{1}\" {2} \"{3}\" \"{4}\" {5} {6} {7} {8} {9} {10} {11}";
            var strParameter = string.Format(strParameterFormat, xyzFile, outputFile, ratio, string.IsNullOrEmpty(outlineFile)? "NULL" : outlineFile, string.IsNullOrEmpty(faultFile)? "NULL" : faultFile, 
                   numX, smooth, 0, xMin, yMin, xMax, yMax);
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = strModelExe;
            p.StartInfo.UseShellExecute = false;        //是否使用操作系统shell启动
            p.StartInfo.RedirectStandardInput = false;  //接受来自调用程序的输入信息
            p.StartInfo.RedirectStandardOutput = false; //由调用程序获取输出信息
            p.StartInfo.RedirectStandardError = false;  //重定向标准错误输出
            p.StartInfo.CreateNoWindow = true;          //不显示程序窗口
            p.StartInfo.Arguments = strParameter;       //启动程序的参数
            p.Start();
            // WaitForExit blocks until GridModel.exe ends. Its exit code is not read; true is
            // returned whenever Start returned.
            p.WaitForExit();
            p.Close();
            return true;
        }

        //Save Data for calculate nc
        async Task<bool> SaveDataForMesh(string strXyzFile, string strFaultFile, string borderFile, string xyzLayer, string faultLayer, string outlineLayer)
        {
            await Task.Yield();
            var ret = true;
            // An empty layer name falls back to the layer named "等值线". Only this export decides
            // the result: zero or fewer exported items give false.
            if (geo.LayerSaveLayerToXyz(string.IsNullOrEmpty(xyzLayer)? "等值线" : xyzLayer, strXyzFile) <= 0)
            {
                ret = false;
            }
            
            // Old fault and border files are deleted before export, and again if the export
            // reports nothing. This way a stale file from an earlier run never reaches
            // RecreateMesh, which passes NULL for missing files.
            if (File.Exists(strFaultFile))
            {
                File.Delete(strFaultFile);
            }
            if (!string.IsNullOrEmpty(faultLayer))
            {
                if (geo.LayerSaveLayerToKev(faultLayer, strFaultFile) <= 0)
                {
                    if (File.Exists(strFaultFile))
                    {
                        File.Delete(strFaultFile);
                    }
                }
            }
            if (File.Exists(borderFile))
            {
                File.Delete(borderFile);
            }
            if (!string.IsNullOrEmpty(outlineLayer))
            {
                if (geo.LayerSaveLayerToKev(outlineLayer, borderFile) <= 0)
                {
                    if (File.Exists(borderFile))
                    {
                        File.Delete(borderFile);
                    }
                }
            }
            return ret;
        }

        private void tsmiGridVolumn_Click(object sender, EventArgs e)
        {
            this.ActiveTool = DrawToolType.CalculateVolume;
        }

        private void tsmiGridSetZ_Click(object sender, EventArgs e)
        {
            this.ActiveTool = DrawToolType.SetZValueOfSurface;
        }

        private void tsmiWellGroupData_Click(object sender, EventArgs e)
        {
            // The engine's well-group statistics JSON is handed to a modal form owned by this
            // control.
            var strJson = geo.WellGroupStatistic();
            var frm = new EltaVik.UCDraw.UC.FrmWellGroupData(strJson);
            frm.ShowDialog(this);
        }

        private void tsmiWellgroupClone_Click(object sender, EventArgs e)
        {
            // The view is redrawn only when WellGroupClone reports success for the selected
            // position.
            var bRe = Geo.WellGroupClone(this.SelectedElementPosition);
            if (bRe)
            {
                this.ReDraw();
            }
        }

        private void Drawer_MouseEnter(object sender, EventArgs e)
        {

        }

        private void SetVtkMainMeshMenuItem_Click(object sender, EventArgs e)
        {
            // Raises SetVtkMainMeshEvent with this drawing's file name and the engine's selected
            // mesh.
            this.SetVtkMainMeshEvent?.Invoke(this.DrawFileName, geo.GetSelectMesh());
        }

        private void RecoverMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void LegendAddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var legendDialog = new LegendDialog(Geo);
            // The legend dialog works on Geo directly, so only OK needs a redraw.
            var nRet = legendDialog.ShowDialog(this);
            if (nRet == DialogResult.OK)
            {
                this.ReDraw();
            }
        }

        private void DisperseMetaEmf_Click(object sender, EventArgs e)
        {
            // The current UTC time in Unix seconds is passed with the selected position; the view
            // is redrawn only when the engine call succeeds.
            var timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var br = Geo.Select_DisperseMetaEmf(this.SelectedElementPosition, timestamp);
            if (br)
            {
                this.ReDraw();
            }
        }

        private void ToolStripMenuItemAddWellTrack_Click(object sender, EventArgs e)
        {
        }

        private void ToolStripMenuItemWellTrackAdd_Click(object sender, EventArgs e)
        {
        }
    }
}
