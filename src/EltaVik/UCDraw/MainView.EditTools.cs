/*
 * Connects the main form's toolbar buttons and menu items to the drawing viewer's editing
 * features. Most Click handlers forward to a public Tool method that does one of two things: it
 * sets viewer.ActiveTool, so the viewer treats later mouse input as that tool, or it runs a
 * command at once on the viewer, on its Geo, or on the object that GetEltaVik returns, and then
 * redraws. Commands that use a dialog read its settings and apply them only when the dialog is
 * confirmed. After undo or redo, the returned action type decides whether the layer tree is
 * reloaded or the current layer is reactivated. OnCommandStart and OnCommandFinish route to
 * ChangeButtonStatus, which syncs the toolbar's checked states with a tool and raises
 * ButtonStatusChangeEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Krypton.Navigator;

using EltaVikDrawLib;

using UCDraw;

namespace EltaVik.UCDraw
{
    public partial class MainView : Form
    {
        /// <summary>
        /// The face of the ellipse split button replays the drop-down item chosen last. Its Tag
        /// must already hold a ToolStripMenuItem, set by one of the item handlers below, so that
        /// clicking the face selects the same shape tool again.
        /// </summary>
        private void sbtnEllipse_ButtonClick(object sender, EventArgs e)
        {
            var menu = sbtnEllipse.Tag as ToolStripMenuItem;
            menu.PerformClick();
        }
        private void drawEllipseButton_Click(object sender, EventArgs e)
        {
            // Keeps this item in Tag for sbtnEllipse_ButtonClick, then copies the item's image and
            // tooltip onto the split button so its face shows the shape used last. The arc, chord,
            // pie and equilateral handlers below repeat this sequence with their own tool.
            sbtnEllipse.Tag = sender as ToolStripMenuItem;
            ToolEllipse();
            sbtnEllipse.Image = (sender as ToolStripMenuItem).Image;
            sbtnEllipse.ToolTipText = (sender as ToolStripMenuItem).ToolTipText;
        }
        /// <summary>
        /// Only switches the viewer's mode; the shape is drawn later by the viewer from mouse
        /// input.
        /// </summary>
        public void ToolEllipse()
        {
            viewer.ActiveTool = DrawToolType.Ellipse;
        }
        private void drawArcButton_Click(object sender, EventArgs e)
        {
            // Same sequence as the ellipse item: remember the item in Tag, select the arc tool,
            // then restyle the split button.
            sbtnEllipse.Tag = sender as ToolStripMenuItem;
            ToolAcr();
            sbtnEllipse.Image = (sender as ToolStripMenuItem).Image;
            sbtnEllipse.ToolTipText = (sender as ToolStripMenuItem).ToolTipText;
        }
        public void ToolAcr()
        {
            viewer.ActiveTool = DrawToolType.Arc;
        }
        private void drawChordButton_Click(object sender, EventArgs e)
        {
            sbtnEllipse.Tag = sender as ToolStripMenuItem;
            ToolChord();
            sbtnEllipse.Image = (sender as ToolStripMenuItem).Image;
            sbtnEllipse.ToolTipText = (sender as ToolStripMenuItem).ToolTipText;
        }
        public void ToolChord()
        {
            viewer.ActiveTool = DrawToolType.Chord;
        }
        private void drawPieButton_Click(object sender, EventArgs e)
        {
            sbtnEllipse.Tag = sender as ToolStripMenuItem;
            ToolPie();
            sbtnEllipse.Image = (sender as ToolStripMenuItem).Image;
            sbtnEllipse.ToolTipText = (sender as ToolStripMenuItem).ToolTipText;
        }
        public void ToolPie()
        {
            viewer.ActiveTool = DrawToolType.Pie;
        }
        private void drawEquilateralButton_Click(object sender, EventArgs e)
        {
            sbtnEllipse.Tag = sender as ToolStripMenuItem;
            ToolEquilateral();
            sbtnEllipse.Image = (sender as ToolStripMenuItem).Image;
            sbtnEllipse.ToolTipText = (sender as ToolStripMenuItem).ToolTipText;
        }
        public void ToolEquilateral()
        {
            viewer.ActiveTool = DrawToolType.Equilateral;
        }
        private void drawTextButton_Click(object sender, EventArgs e)
        {
            ToolText();
        }
        /// <summary>
        /// Works as a toggle. When Text is already the active tool, a second call sets Finsih
        /// instead of selecting Text again. Otherwise Text becomes active.
        /// </summary>
        public void ToolText()
        {
            if (viewer.ActiveTool == DrawToolType.Text)
            {
                viewer.ActiveTool = DrawToolType.Finsih;
                return;
            }

            viewer.ActiveTool = DrawToolType.Text;
        }
        private void breakDirectButton_Click(object sender, EventArgs e)
        {
            ToolBreakDirect();
        }
        /// <summary>
        /// BreakDirect and Break are separate viewer tools, reached from separate buttons.
        /// </summary>
        public void ToolBreakDirect()
        {
            viewer.ActiveTool = DrawToolType.BreakDirect;
        }
        private void breakCurveButton_Click(object sender, EventArgs e)
        {
            ToolBreakCurve();
        }

        public void ToolBreakCurve()
        {
            viewer.ActiveTool = DrawToolType.Break;
        }
        private void deleteNormalButton_Click(object sender, EventArgs e)
        {
            ToolDeleteNormal();
        }
        /// <summary>
        /// Delete, DeleteIn and DeleteOut are three distinct tool modes, and each has its own
        /// button and its own case in ChangeButtonStatus.
        /// </summary>
        public void ToolDeleteNormal()
        {
            viewer.ActiveTool = DrawToolType.Delete;
        }
        private void deleteInButton_Click(object sender, EventArgs e)
        {
            ToolDeleteIn();
        }
        public void ToolDeleteIn()
        {
            viewer.ActiveTool = DrawToolType.DeleteIn;
        }
        private void deleteOutButton_Click(object sender, EventArgs e)
        {
            ToolDeleteOut();
        }
        public void ToolDeleteOut()
        {
            viewer.ActiveTool = DrawToolType.DeleteOut;
        }

        private void extendCurveButton_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The TSS button is the one that selects the extend-curve tool.
        /// </summary>
        private void extendCurveTSSButton_Click(object sender, EventArgs e)
        {
            ToolExtendCurve();
        }
        public void ToolExtendCurve()
        {
            viewer.ActiveTool = DrawToolType.ExtendCurve;
        }
        private void trimCurveButton_Click(object sender, EventArgs e)
        {
            ToolTrimCurve();
        }
        public void ToolTrimCurve()
        {
            viewer.ActiveTool = DrawToolType.TrimCurve;
        }
        private void closeCurveButton_Click(object sender, EventArgs e)
        {
            ToolCloseCurve();
        }

        public void ToolCloseCurve()
        {
            viewer.ActiveTool = DrawToolType.CloseCurve;
        }
        private void moveCurveNameButton_Click(object sender, EventArgs e)
        {
            ToolMoveCurveName();
        }
        public void ToolMoveCurveName()
        {
            viewer.ActiveTool = DrawToolType.MoveCurveName;
        }
        private void linkCurveButton_Click(object sender, EventArgs e)
        {
            ToolJoinCurve();
        }
        /// <summary>
        /// The method name says Join, but the tool it selects is LinkCurve, which is also the tool
        /// that linkCurveButton shows as checked.
        /// </summary>
        public void ToolJoinCurve()
        {
            viewer.ActiveTool = DrawToolType.LinkCurve;
        }

        /// <summary>
        /// The merge tool is activated only when the dialog returns OK. The merge type and the
        /// delete-old flag are handed to Geo first, as the tool merges curves already selected at once.
        /// </summary>
        public void ToolMergeCurve()
        {
            var dialog = new MergeCurveDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Geo receives the dialog's MergeTypeNum and DeleteOld before the tool switches.
                // When the dialog is cancelled, neither Geo nor the active tool changes.
                viewer.Geo.SetLinkCurveMergeMode(dialog.Settings.MergeTypeNum, dialog.Settings.DeleteOld);
                viewer.ActiveTool = DrawToolType.MergeCurve;
            }
        }

        /// <summary>
        /// Runs at once and enters no tool mode. AutoJoinCurves returns a count, and the view is
        /// redrawn only when the count is positive, so a run that joins nothing leaves the display
        /// untouched.
        /// </summary>
        public void ToolAutoJoinCurves()
        {
            int num = viewer.AutoJoinCurves();
            if (num > 0)
            {
                viewer.Redraw();
            }
        }

        private void reverseCurveButton_Click(object sender, EventArgs e)
        {
            ToolReverseCurve();
        }

        public void ToolReverseCurve()
        {
            viewer.ActiveTool = DrawToolType.ReverseCurve;
        }
        private void nameToZButton_Click(object sender, EventArgs e)
        {
            ToolName2Z();
        }
        public void ToolName2Z()
        {
            viewer.ActiveTool = DrawToolType.NameToZ;
        }
        private void copybtn_Click(object sender, EventArgs e)
        {
            ToolCopy();
        }
        /// <summary>
        /// Copy, paste and cut act immediately on the viewer and leave ActiveTool unchanged. Cut
        /// goes through the viewer's CutX method.
        /// </summary>
        public void ToolCopy()
        {
            viewer.Copy();
        }
        private void pastebtn_Click(object sender, EventArgs e)
        {
            ToolPaste();
        }
        public void ToolPaste()
        {
            viewer.Paste();
        }
        private void cutbtn_Click(object sender, EventArgs e)
        {
            ToolCut();
        }
        public void ToolCut()
        {
            viewer.CutX();
        }
        private void rangeToImageButton_Click(object sender, EventArgs e)
        {
            ToolImageCutRange();
        }
        /// <summary>
        /// Selects the range-capture tool. ChangeButtonStatus has an explicit empty case for
        /// RangeToImage, so no toolbar button shows as checked for it.
        /// </summary>
        public void ToolImageCutRange()
        {
            viewer.ActiveTool = DrawToolType.RangeToImage;
        }
        public void ToolImageCutRangeEx()
        {
            viewer.ActiveTool = DrawToolType.RangeToImageEx;
        }
        /// <summary>
        /// Needs a polygon selected beforehand. A SelectGetPolygon result of zero or less counts as
        /// no polygon, so the method shows a message and the active tool stays as it was.
        /// </summary>
        public void ToolImageCutPolygon()
        {
            var obj = viewer.Geo.SelectGetPolygon();
            if (obj <= 0)
            {
                MessageBox.Show("先选中一个多边形！");
                return;
            }
            viewer.ActiveTool = DrawToolType.PolygonToImage;
        }

        private void copyAllToImageButton_Click(object sender, EventArgs e)
        {
            ToolImageCutAll();
        }

        public void ToolImageCutAll()
        {
            // The null-conditional call makes this a no-op when no viewer exists.
            viewer?.ImageCutAll();
        }

        private void copyWindowButton_Click(object sender, EventArgs e)
        {
            ToolImageCutWindow();
        }

        /// <summary>
        /// Acts immediately, like ImageCutAll, without entering a tool mode.
        /// </summary>
        public void ToolImageCutWindow()
        {
            viewer.ImageCutWindow();
        }
        private void leftAlignButton_Click(object sender, EventArgs e)
        {
            ToolAlignLeft();
        }

        /// <summary>
        /// The six alignment methods below each select a distinct alignment tool, and the viewer
        /// applies it through later mouse input.
        /// </summary>
        public void ToolAlignLeft()
        {
            viewer.ActiveTool = DrawToolType.LeftAlignment;
        }
        private void rightAlignButton_Click(object sender, EventArgs e)
        {
            ToolAlignRight();
        }
        public void ToolAlignRight()
        {
            viewer.ActiveTool = DrawToolType.RightAlignment;
        }
        private void topAlignButton_Click(object sender, EventArgs e)
        {
            ToolAlignTop();
        }
        public void ToolAlignTop()
        {
            viewer.ActiveTool = DrawToolType.TopAlignment;
        }
        private void bottomAlignButton_Click(object sender, EventArgs e)
        {
            ToolAlignBottom();
        }
        public void ToolAlignBottom()
        {
            viewer.ActiveTool = DrawToolType.BottomAlignment;
        }
        private void hCenterAlignButton_Click(object sender, EventArgs e)
        {
            ToolAlignCenterH();
        }
        public void ToolAlignCenterH()
        {
            viewer.ActiveTool = DrawToolType.HCenterAlignment;
        }
        private void vCenterAlignButton_Click(object sender, EventArgs e)
        {
            ToolAlignCenterV();
        }
        public void ToolAlignCenterV()
        {
            viewer.ActiveTool = DrawToolType.VCenterAlignment;
        }
        private void displaOrderTopButton_Click(object sender, EventArgs e)
        {
            ToolOrderTop();
        }

        /// <summary>
        /// Applies a display-order change to the current selection and repaints. The wrappers below
        /// pass 0 for top, 1 for bottom, 2 for up and 3 for down. Redraw is re-enabled on Geo
        /// before the repaint, which goes through Drawer.ReDraw rather than viewer.Redraw.
        /// </summary>
        private void ToolOrder(int type)
        {
            viewer.Geo.DisplayOrder_Set(type);
            viewer.Geo.EnableRedraw(true);
            viewer.Drawer.ReDraw();
        }

        public void ToolOrderTop()
        {
            ToolOrder(0);
        }
        public void ToolOrderBottom()
        {
            ToolOrder(1);
        }
        public void ToolOrderUp()
        {
            ToolOrder(2);
        }
        public void ToolOrderDown()
        {
            ToolOrder(3);
        }
        private void displayOrderBottomButton_Click(object sender, EventArgs e)
        {
            ToolOrderBottom();
        }
        private void displayOrderFrontButton_Click(object sender, EventArgs e)
        {
            ToolOrderUp();
        }


        private void displayOrderBackButton_Click(object sender, EventArgs e)
        {
            ToolOrderDown();
        }
        
        private void horizontalMirrorButton_Click(object sender, EventArgs e)
        {
            ToolMirrorH();
        }

        /// <summary>
        /// The horizontal and vertical mirror methods only select a tool mode; the viewer then
        /// applies the mirror.
        /// </summary>
        public void ToolMirrorH()
        {
            viewer.ActiveTool = DrawToolType.HorizontalMirror;
        }
        private void verticalMirrorButton_Click(object sender, EventArgs e)
        {
            ToolMirrorV();
        }
        public void ToolMirrorV()
        {
            viewer.ActiveTool = DrawToolType.VerticalMirror;
        }
        private void printButton_Click(object sender, EventArgs e)
        {
            viewer.PreviewPrint();
        }
        private void ratioButton_Click(object sender, EventArgs e)
        {
            ToolDisplayScale();
        }
        private void setProjectionButton_Click(object sender, EventArgs e)
        {
            ToolSetProjection();
        }
        private void changeProjectionButton_Click(object sender, EventArgs e)
        {
            ToolProjectionChange();
        }

        /// <summary>
        /// Reads the current X/Y scale and the from/to unit codes into locals by ref, then seeds
        /// the dialog with them. Only when IsOK is true are both pairs read back through out
        /// parameters, written to EltaVik and followed by a redraw. If the dialog is closed any
        /// other way, the scale and units stay unchanged.
        /// </summary>
        public void ToolDisplayScale()
        {
            double dx = 0, dy = 0;
            viewer.GetEltaVik().GetXYScale(ref dx, ref dy);
            int from = 0;
            int to = 0;
            viewer.GetEltaVik().GetXYUnit(ref from, ref to);

            ScaleDialog dialog = new ScaleDialog();

            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.Init(dx, dy, from, to);
            // The viewer is passed as owner, so CenterParent places the dialog over the viewer
            // control.
            dialog.ShowDialog(viewer);
            if (!dialog.IsOK) { return; }
            dialog.GetScaleAndUnit( out dx, out dy, out from, out to);
            viewer.GetEltaVik().SetXYScale(dx, dy);
            viewer.GetEltaVik().SetXYUnit(from, to);
            viewer.Redraw();
        }
        /// <summary>
        /// The dialog is built from the current EltaVik object. On OK, its ProjectParameter is
        /// applied through Projection_SetParameter. ToolProjectionChange uses the same dialog but
        /// calls Projection_Change instead.
        /// </summary>
        public void ToolSetProjection()
        {
            ProjectionParameterDialog dialog = new ProjectionParameterDialog(viewer.GetEltaVik());
            dialog.StartPosition = FormStartPosition.CenterParent;
            
            if(dialog.ShowDialog(this) == DialogResult.OK)
            {
                viewer.GetEltaVik().Projection_SetParameter(dialog.ProjectParameter);
                viewer.Redraw();
            }
        }

        /// <summary>
        /// CreateVoronoi signals success with a positive result. On success the view is redrawn and
        /// the layer tree is rebuilt. Any other result shows the same message as the three methods
        /// below, and nothing is redrawn.
        /// </summary>
        public void ToolVoronoi()
        {
            if(viewer.CreateVoronoi() > 0)
            {
                viewer.Redraw();
                LoadLayerTree();
            }
            else
            {
                MessageBox.Show("先选中生成范围线，并且范围内至少有两个点数据！");
            }
        }
        /// <summary>
        /// Same success test and follow-up as ToolVoronoi, but generated through CreateVoronoi2.
        /// </summary>
        public void ToolVoronoi2()
        {
            if (viewer.CreateVoronoi2() > 0)
            {
                viewer.Redraw();
                LoadLayerTree();
            }
            else
            {
                MessageBox.Show("先选中生成范围线，并且范围内至少有两个点数据！");
            }
        }
        /// <summary>
        /// Uses the positive-result test shared by the Voronoi methods. On failure it shows the
        /// same message text.
        /// </summary>
        public void ToolDelaunay()
        {
            if (viewer.CreateDelaunay() > 0)
            {
                viewer.Redraw();
                LoadLayerTree();
            }
            else
            {

                MessageBox.Show("先选中生成范围线，并且范围内至少有两个点数据！");
            }
        }
        /// <summary>
        /// The constrained variant follows the same flow as ToolDelaunay, through
        /// CreateDelaunayConstraint.
        /// </summary>
        public void ToolDelaunayConstraint()
        {
            if (viewer.CreateDelaunayConstraint() > 0)
            {
                viewer.Redraw();
                LoadLayerTree();
            }
            else
            {
                MessageBox.Show("先选中生成范围线，并且范围内至少有两个点数据！");
            }
        }

        /// <summary>
        /// A SelectGetCount result of -1 is read as no selection. Any other value, including zero,
        /// counts as a selected area.
        /// </summary>
        public bool HasSelectedArea()
        {
            return viewer?.Geo.SelectGetCount() != -1;
        }

        /// <summary>
        /// Returns -1 when Geo is missing, otherwise the point count of the selection. ToolSimplify
        /// treats any value of zero or less as no points.
        /// </summary>
        private int SelectedPointCount()
        {
            if (viewer.Geo == null)
                return -1;
            return viewer.Geo.Select_PointCount();
        }

        /// <summary>
        /// Checks run in order: first a selection must exist, then it must contain points, and only
        /// then is the dialog shown. Each failed check shows its own message and stops. On OK,
        /// dialog.Value is passed to SimplifySelectPoints, and the view is redrawn.
        /// </summary>
        public void ToolSimplify()
        {
            if (!HasSelectedArea())
            {
                MessageBox.Show("请先选中一个区域");
            }
            else if (SelectedPointCount() <= 0)
            {
                MessageBox.Show("选中区域不包含任何点，无法抽稀");
            }
            else
            {
                var dialog = new EltaVik.UCDraw.Drawtool.SimplifyDialog();
                dialog.StartPosition = FormStartPosition.CenterParent;
                var dlgrt = dialog.ShowDialog(this);
                if (dlgrt == DialogResult.OK)
                {
                    viewer?.GetEltaVik().SimplifySelectPoints(dialog.Value);
                    viewer?.Redraw();
                }
            }
        }

        private void zoominDecorationButton_Click(object sender, EventArgs e)
        {
            PropertyZoomIn();
        }

        /// <summary>
        /// EltaVik_ScaleFont(true) enlarges fonts, and PropertyZoomOut passes false for the
        /// opposite step. Both redraw and then reload the layer tree.
        /// </summary>
        public void PropertyZoomIn ()
        {
            viewer.GetEltaVik().EltaVik_ScaleFont(true);
            viewer.Redraw();
            LoadLayerTree();
        }

        private void zoomoutDecorationButton_Click(object sender, EventArgs e)
        {
            PropertyZoomOut();
        }

        public void PropertyZoomOut()
        {
            viewer.GetEltaVik().EltaVik_ScaleFont(false);
            viewer.Redraw();
            LoadLayerTree();
        }
        private void curveDensityNodeButton_Click(object sender, EventArgs e)
        {
            ToolCurveDensity();
        }

        /// <summary>
        /// The flag is passed straight to CurveConnect. Its default of false is what callers get
        /// when they omit it.
        /// </summary>
        public void ToolCurveConnect( bool deleteOrignalCurves = false)
        {
            viewer.CurveConnect(deleteOrignalCurves);
        }
        /// <summary>
        /// Density, redundancy and connect run immediately on the viewer without changing
        /// ActiveTool.
        /// </summary>
        public void ToolCurveDensity ()
        {
            viewer.CurveExcuteDensity();
        }
        private void curveRedundancyButton_Click(object sender, EventArgs e)
        {
            ToolCurveRedundancy( );
        }
        public void ToolCurveRedundancy()
        {
            viewer.CurveRedundancy();
        }
        /// <summary>
        /// Sets the tool directly instead of calling ToolCurveSmooth, and both select CurveSmooth.
        /// </summary>
        private void smoothCurveButton_Click(object sender, EventArgs e)
        {
            viewer.ActiveTool = DrawToolType.CurveSmooth;
        }

        public void ToolCurveSmooth()
        {
            viewer.ActiveTool = DrawToolType.CurveSmooth;
        }
        private void cutOutByRectButton_Click(object sender, EventArgs e)
        {
            ToolCutOutByRect();
        }

        /// <summary>
        /// The rectangle and pickup cut methods below select four distinct tools: out by rectangle,
        /// in by rectangle, out by pickup and in by pickup.
        /// </summary>
        public void ToolCutOutByRect()
        {
            viewer.ActiveTool = DrawToolType.CutOutByRect;
        }
        private void cutInByRectButton_Click(object sender, EventArgs e)
        {
            ToolCutInByRect();
        }

        public void ToolCutInByRect()
        {
            viewer.ActiveTool = DrawToolType.CutInByRect;
        }
        private void pickupCutOutButton_Click(object sender, EventArgs e)
        {
            ToolCutOutByPickup();
        }
        public void ToolCutOutByPickup()
        {
            viewer.ActiveTool = DrawToolType.CutOutByPickup;
        }
        private void pickupCutInButton_Click(object sender, EventArgs e)
        {
            ToolCutInByPickup();
        }
        public void ToolCutInByPickup()
        {
            viewer.ActiveTool = DrawToolType.CutInByPickup;
        }

        //矿量计算
        private void calcVolumeStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolGridVolumeCalculate();
        }
        /// <summary>
        /// Selects a tool mode. The volume is computed later by the viewer, not in this call.
        /// </summary>
        public void ToolGridVolumeCalculate()
        {
            viewer.ActiveTool = DrawToolType.CalculateVolume;
        }

        private void setZOfSurfaceMenuItem_Click(object sender, EventArgs e)
        {
            ToolGridSetZValue();
        }
        public void ToolGridSetZValue()
        {
            viewer.ActiveTool = DrawToolType.SetZValueOfSurface;
        }

        private void statisticsMenuItem_Click(object sender, EventArgs e)
        {
            ToolGridStatics();
        }
        /// <summary>
        /// Runs immediately on the viewer, unlike the two grid tools above, which only select a
        /// mode.
        /// </summary>
        public void ToolGridStatics()
        {
            viewer.GridStatics();
        }

        /// <summary>
        /// Awaits the viewer's task, so any exception it throws reaches the caller at its own
        /// await.
        /// </summary>
        public async Task CreateMeshByDataAsync()
        {
            await viewer.CreateMeshByDataAsync();
        }

        public async Task CreateMeshByImageAsync()
        {
            await viewer.CreateMeshByImageAsync();
        }

        private void changeCoordinateMenuItem_Click(object sender, EventArgs e)
        {
            ToolCoordinateChange(); 
        }

        /// <summary>
        /// Returns early unless the dialog gives OK. GetResult fills a newly created
        /// SigmaProjectionParameter by ref. The same variable is then handed by ref to
        /// Projection_Change, which converts the drawing, and the view is redrawn.
        /// </summary>
        public void ToolProjectionChange()
        {
            ProjectionParameterDialog dialog = new ProjectionParameterDialog(viewer.GetEltaVik());
            dialog.StartPosition = FormStartPosition.CenterParent;
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            SigmaProjectionParameter param = new SigmaProjectionParameter();
            dialog.GetResult(ref param);
            viewer.GetEltaVik().Projection_Change(ref param);
            viewer.Redraw();
        }

        private void xyChangeMenuItem_Click(object sender, EventArgs e)
        {
            ToolCoordinateExchange();
        }

        /// <summary>
        /// Swaps X and Y through EltaVik at once and redraws. The user is not asked to confirm.
        /// </summary>
        public void ToolCoordinateExchange()
        {
            viewer.GetEltaVik().EltaVik_ExchangeXY();
            viewer.Redraw();
        }

        private void undoButton_Click(object sender, EventArgs e)
        {
            ToolUndo();
        }

        /// <summary>
        /// Only the four listed ActionType values count as layer operations. Any integer that
        /// ActionType does not define returns false. The list is rebuilt on every call.
        /// </summary>
        private bool IsLayerOperation(int type)
        {
            var layerOperationTypes = new List<EltaVikDrawLib.ActionType>
            {
                EltaVikDrawLib.ActionType.OperationLayerAdd,
                EltaVikDrawLib.ActionType.OperationLayerDelete,
                EltaVikDrawLib.ActionType.OperationLayerCurveDelete,
                EltaVikDrawLib.ActionType.OperationLayerRectangle
            };

            if(Enum.IsDefined(typeof(EltaVikDrawLib.ActionType), type))
            {
                return layerOperationTypes.Contains((EltaVikDrawLib.ActionType)type);
            }

            return false;
        }

        /// <summary>
        /// Same test as IsLayerOperation, run against the six embellishment action types.
        /// RefreshLayer uses it to decide whether to call ReActiveCurrentLayer.
        /// </summary>
        private bool IsLayerEmbellishOperation(int type)
        {
            var layerOperationTypes = new List<EltaVikDrawLib.ActionType>
            {
                EltaVikDrawLib.ActionType.OperationLayerEmbellishTextPaste,
                EltaVikDrawLib.ActionType.OperationLayerEmbellishLinePaste,
                EltaVikDrawLib.ActionType.OperationLayerEmbellishTextDelete,
                EltaVikDrawLib.ActionType.OperationLayerEmbellishLineDelete,
                EltaVikDrawLib.ActionType.OperationLayerEmbellishLineToCurve,
                EltaVikDrawLib.ActionType.OperationLayerCurveToEmbellishLine,
            };

            if (Enum.IsDefined(typeof(EltaVikDrawLib.ActionType), type))
            {
                return layerOperationTypes.Contains((EltaVikDrawLib.ActionType)type);
            }

            return false;
        }

        /// <summary>
        /// Undo returns the type of the action it reverted as an int. The view is redrawn first,
        /// and RefreshLayer then uses that type to choose which layer panels to refresh.
        /// </summary>
        public void ToolUndo()
        {
            var type = viewer.Undo();
            viewer.Redraw();
            RefreshLayer(type);
        }

        private void redoButton_Click(object sender, EventArgs e)
        {
            ToolRedo();
        }

        /// <summary>
        /// Mirrors ToolUndo: the action type returned by Redo drives RefreshLayer after the redraw.
        /// </summary>
        public void ToolRedo()
        {
            var type = viewer.Redo();
            viewer.Redraw();
            RefreshLayer(type);
        }
        /// <summary>
        /// The two checks are independent. A layer operation reloads the whole tree, and an
        /// embellishment operation reactivates the current layer. Any other action type triggers
        /// neither.
        /// </summary>
        private void RefreshLayer(int actionType)
        {
            if (IsLayerOperation(actionType))
            {
                LoadLayerTree();
            }

            if (IsLayerEmbellishOperation(actionType))
            {
                ReActiveCurrentLayer();
            }
        }

        /// <summary>
        /// Only a Cancel result aborts. Any other dialog result goes on to apply the expressions.
        /// </summary>
        public void ToolCoordinateChange()
        {
            global::UCDraw.UC.CoordinateChangeDialog dialog = new global::UCDraw.UC.CoordinateChangeDialog();

            dialog.StartPosition = FormStartPosition.CenterParent;
            if (dialog.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            int objectType = dialog.GetOperationObjectKind();
            // All four expressions are lower-cased before they are passed on. For example, "X*2+Y"
            // reaches Coordinate_ChangeByExpression as "x*2+y".
            string xExpress = dialog.GetXExpression().ToLower();
            string yExpress = dialog.GetYExpression().ToLower();
            string zExpress = dialog.GetZExpression().ToLower();
            string lExpress = dialog.GetLExpression().ToLower();

            // The object kind from the dialog and the four expressions for X, Y, Z and L go to
            // EltaVik in a single call, followed by one redraw.
            viewer.GetEltaVik().Coordinate_ChangeByExpression(objectType, xExpress, yExpress, zExpress, lExpress);

            viewer.Redraw();
        }

        private void OnCommandStart(DrawToolType toolType)
        {
            ChangeButtonStatus(toolType, true);
        }

        private void OnCommandFinish(DrawToolType toolType)
        {
            ChangeButtonStatus(toolType, false);
        }

        /// <summary>
        /// Every call first unchecks pan and view-window and resets the view operation kind,
        /// whatever toolType and bChecked are. After that, only the button that matches toolType
        /// takes bChecked. For example, a ViewWindow start unchecks tsbViewWindow and then checks
        /// it again in its case. A tool with no case, such as MergeCurve, only gets the reset and
        /// the event.
        /// </summary>
        public void ChangeButtonStatus(DrawToolType toolType, bool bChecked)
        {
            tsbPan.Checked = false;
            tsbViewWindow.Checked = false;
            viewer.SetViewOperationKind(ViewOperationKind.viewKindDefault);

            switch (toolType)
            {
                case DrawToolType.Default:
                    tsbToolDefault.Checked = bChecked;
                    break;
                case DrawToolType.ViewWindow:
                    tsbViewWindow.Checked = bChecked;
                    break;
                case DrawToolType.Select:
                    tsbSelect.Checked = bChecked;
                    break;
                case DrawToolType.Point:
                    tsbPointAdd.Checked = bChecked;
                    break;
                case DrawToolType.Curve:
                    tsbCurveAdd.Checked = bChecked;
                    break;
                case DrawToolType.Proportion:
                    tsbProportionAdd.Checked = bChecked;
                    break;
                case DrawToolType.RectangularCSGrid:
                    rectangularCSGridButton.Checked = bChecked;
                    break;
                case DrawToolType.RectangularNetGrid:
                    rectangularNetGridButton.Checked = bChecked;
                    break;
                case DrawToolType.Rectangle:
                    drawRectangleButton.Checked = bChecked;
                    break;
                // For each ellipse-family tool, both the split button face and the matching
                // drop-down item take the same checked state.
                case DrawToolType.Ellipse:
                    {
                        sbtnEllipse.Checked = btnEllipse.Checked = bChecked;
                    }
                    break;
                case DrawToolType.Arc:
                    {
                        sbtnEllipse.Checked = btnArc.Checked = bChecked;
                    }
                    break;
                case DrawToolType.Chord:
                    {
                        sbtnEllipse.Checked = btnChord.Checked = bChecked;
                    }
                    break;
                case DrawToolType.Pie:
                    {
                        sbtnEllipse.Checked = btnPie.Checked = bChecked;
                    }
                    break;
                case DrawToolType.Equilateral:
                    {
                        sbtnEllipse.Checked = btnEquilateral.Checked = bChecked;
                    }
                    break;
                case DrawToolType.Text:
                    drawTextButton.Checked = bChecked;
                    break;
                case DrawToolType.BreakDirect:
                    breakDirectButton.Checked = bChecked;
                    break;
                case DrawToolType.Break:
                    breakCurveButton.Checked = bChecked;
                    break;
                case DrawToolType.Delete:
                    deleteNormalButton.Checked = bChecked;
                    break;
                case DrawToolType.DeleteIn:
                    deleteInButton.Checked = bChecked;
                    break;
                case DrawToolType.DeleteOut:
                    deleteOutButton.Checked = bChecked;
                    break;
                case DrawToolType.DeleteCondition:
                    conditionButton.Checked = bChecked;
                    break;
                case DrawToolType.TrimCurve:
                    trimCurveButton.Checked = bChecked;
                    break;
                case DrawToolType.CloseCurve:
                    closeCurveButton.Checked = bChecked;
                    break;
                case DrawToolType.MoveCurveName:
                    moveCurveNameButton.Checked = bChecked;
                    break;
                case DrawToolType.LinkCurve:
                    linkCurveButton.Checked = bChecked;
                    break;
                case DrawToolType.ReverseCurve:
                    reverseCurveButton.Checked = bChecked;
                    break;
                case DrawToolType.NameToZ:
                    nameToZButton.Checked = bChecked;
                    break;
                // RangeToImage and WindowToImage deliberately update no button, so only the reset
                // above and the event apply to them.
                case DrawToolType.RangeToImage:
                    break;
                case DrawToolType.WindowToImage:
                    break;
                case DrawToolType.CrossPoint:
                    crossPointButton.Checked = bChecked;
                    break;
                case DrawToolType.CurvePropertySet:
                    tsbSetCurveProperty.Checked = bChecked;
                    break;
                case DrawToolType.CurvePropertyClear:
                    tsbClearCurveProperty.Checked = bChecked;
                    break;
                case DrawToolType.CurveNameSetting:
                    tsbClearCurveProperty.Checked = bChecked;
                    break;
                case DrawToolType.FaultSymply:
                    btnFaultSimplyfy.Checked = bChecked;
                    break;
            }

            // Raised for every toolType, including those with no case, so listeners see every
            // start and finish. The null-conditional call skips it when nobody has subscribed.
            ButtonStatusChangeEvent?.Invoke(toolType, bChecked);
        }

        private void kdnStatiscResult_CloseAction(object sender, CloseActionEventArgs e)
        {

        }

        /// <summary>
        /// Checks text and handler before anything else, so a null value throws
        /// ArgumentNullException even when viewer is null. Valid arguments, together with
        /// needElement and elementType, go to the viewer unchanged.
        /// </summary>
        public void InsertCommonCommand(string text, EventHandler handler, bool needElement = true, DrawElementType elementType = DrawElementType.None)
        {
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }

            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }

            viewer?.InsertCommonCommand(text, handler, needElement, elementType);
        }
    }
}
