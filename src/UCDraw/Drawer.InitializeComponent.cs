/*
 * Builds this control's context menus, wires their click handlers, and hooks its mouse and key
 * events.
 */
namespace UCDraw;

public partial class Drawer : System.Windows.Forms.UserControl
{
    protected void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(Drawer));
        this.ctmCurve = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.tsmiCurveNext = new System.Windows.Forms.ToolStripMenuItem();
        this.MergeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.AutoClosedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.StatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.straightLineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.splineMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.rightAngleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.dragSegmentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiCurveSetRefer = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiCancelAll = new System.Windows.Forms.ToolStripMenuItem();
        this.CancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.EndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.btnCurveAddNode = new System.Windows.Forms.ToolStripMenuItem();
        this.btnCurveDeleteNode = new System.Windows.Forms.ToolStripMenuItem();
        this.btnCurveDeleteMultNode = new System.Windows.Forms.ToolStripMenuItem();
        this.ctmCommon = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showCoordinateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiWellgroupClone = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiWellGroupData = new System.Windows.Forms.ToolStripMenuItem();
        this.surfaceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contourMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.surfaceSmoothMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiGridVolumn = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiGridSetZ = new System.Windows.Forms.ToolStripMenuItem();
        this.statisticsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editGridNodeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editGridNormalizationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editGenerationBoundaryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editGridExpansionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.onlySaveHaveDataPointMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editColorCodeIntervalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiRebuitMesh = new System.Windows.Forms.ToolStripMenuItem();
        this.DisperseMetaEmf = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.toolSeperatorCommon = new System.Windows.Forms.ToolStripSeparator();
        this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.pasteToCurrentLayerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.tmiSelectSameProperty = new System.Windows.Forms.ToolStripMenuItem();
        this.tmiSelectRange = new System.Windows.Forms.ToolStripMenuItem();
        this.WellSelectRange = new System.Windows.Forms.ToolStripMenuItem();
        this.WellTestingColumnSelectRange = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.changeTypeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.changeToCurrentLayerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.setCurrentLayerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.tsmiMakeGroup = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiUnGroup = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.displaOrderTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.displayOrderBottomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.aboutObjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SetVtkMainMeshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.LegendAddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ctmDefault = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.tmiDefaultCut = new System.Windows.Forms.ToolStripMenuItem();
        this.tmiDefaultCopy = new System.Windows.Forms.ToolStripMenuItem();
        this.tmiDefaultPaste = new System.Windows.Forms.ToolStripMenuItem();
        this.pasteToCurrentLayer2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ctmOkCancel = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.confirmCaptureMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.cancelCaptureMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ctmFilling = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.endMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.cancelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ctmWellPole = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.ToolStripMenuItemAddWellTrack = new System.Windows.Forms.ToolStripMenuItem();
        this.ctmWellTrack = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.ToolStripMenuItemWellTrackDel = new System.Windows.Forms.ToolStripMenuItem();
        this.ToolStripMenuItemWellTrackAdd = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
        this.ToolStripMenuItemMergerLeftTrack = new System.Windows.Forms.ToolStripMenuItem();
        this.ToolStripMenuItemMergeRightTrack = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        this.ToolStripMenuItemEditTrackData = new System.Windows.Forms.ToolStripMenuItem();
        this.ctmWellGroupTrack = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.toolStripMenuItemGroupTrackDel = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItemGroupTrackAdd = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripMenuItemGroupTrackMergeLeft = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItemGroupTrackMergeRight = new System.Windows.Forms.ToolStripMenuItem();
        this.ctmWellObjInTrack = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.ToolStripMenuItemDelWellObjInTrack = new System.Windows.Forms.ToolStripMenuItem();
        this.contextMenuStripPictureInTrack = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.ToolStripMenuItemDelPictureInTrack = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
        this.ToolStripMenuItemImportPicutreInTrack = new System.Windows.Forms.ToolStripMenuItem();
        this.SecReservesArea = new System.Windows.Forms.ToolStripMenuItem();
        this.ctmCurve.SuspendLayout();
        this.ctmCommon.SuspendLayout();
        this.ctmDefault.SuspendLayout();
        this.ctmOkCancel.SuspendLayout();
        this.ctmFilling.SuspendLayout();
        this.ctmWellPole.SuspendLayout();
        this.ctmWellTrack.SuspendLayout();
        this.ctmWellGroupTrack.SuspendLayout();
        this.ctmWellObjInTrack.SuspendLayout();
        this.contextMenuStripPictureInTrack.SuspendLayout();
        this.SuspendLayout();

        // 
        // curveContextMenuStrip
        // 
        this.ctmCurve.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
        this.ctmCurve.ImageScalingSize = new System.Drawing.Size(32, 32);
        this.ctmCurve.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCurveNext,
            this.MergeToolStripMenuItem,
            this.AutoClosedToolStripMenuItem,
            this.StatusToolStripMenuItem,
            this.tsmiCurveSetRefer,
            this.tsmiCancelAll,
            this.CancelToolStripMenuItem,
            this.EndToolStripMenuItem,
            this.btnCurveAddNode,
            this.btnCurveDeleteNode,
            this.btnCurveDeleteMultNode});
        this.ctmCurve.Name = "curveContextMenuStrip";
        this.ctmCurve.Size = new System.Drawing.Size(162, 246);
        this.ctmCurve.Opening += new System.ComponentModel.CancelEventHandler(this.ctmCurve_Opening);
        // 
        // tsmiCurveNext
        // 
        this.tsmiCurveNext.Image = ((System.Drawing.Image)(resources.GetObject("tsmiCurveNext.Image")));
        this.tsmiCurveNext.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsmiCurveNext.Name = "tsmiCurveNext";
        this.tsmiCurveNext.Size = new System.Drawing.Size(161, 22);
        this.tsmiCurveNext.Text = "下一条";
        this.tsmiCurveNext.Click += new System.EventHandler(this.tsmiCurveNext_Click);
        // 
        // MergeToolStripMenuItem
        // 
        this.MergeToolStripMenuItem.CheckOnClick = true;
        this.MergeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MergeToolStripMenuItem.Image")));
        this.MergeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.MergeToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Silver;
        this.MergeToolStripMenuItem.Name = "MergeToolStripMenuItem";
        this.MergeToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
        this.MergeToolStripMenuItem.Text = "追踪曲线";
        this.MergeToolStripMenuItem.Click += new System.EventHandler(this.MergeToolStripMenuItem_Click_1);
        // 
        // AutoClosedToolStripMenuItem
        // 
        this.AutoClosedToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AutoClosedToolStripMenuItem.Image")));
        this.AutoClosedToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.AutoClosedToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Silver;
        this.AutoClosedToolStripMenuItem.Name = "AutoClosedToolStripMenuItem";
        this.AutoClosedToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
        this.AutoClosedToolStripMenuItem.Text = "首尾闭合";
        this.AutoClosedToolStripMenuItem.Click += new System.EventHandler(this.AutoClosedToolStripMenuItem_Click_1);
        // 
        // StatusToolStripMenuItem
        // 
        this.StatusToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.straightLineMenuItem,
            this.splineMenuItem,
            this.rightAngleMenuItem,
            this.dragSegmentMenuItem});
        this.StatusToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("StatusToolStripMenuItem.Image")));
        this.StatusToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.StatusToolStripMenuItem.Name = "StatusToolStripMenuItem";
        this.StatusToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
        this.StatusToolStripMenuItem.Text = "绘制方式";
        // 
        // straightLineMenuItem
        // 
        this.straightLineMenuItem.Checked = true;
        this.straightLineMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.straightLineMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("straightLineMenuItem.Image")));
        this.straightLineMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.straightLineMenuItem.ImageTransparentColor = System.Drawing.Color.Silver;
        this.straightLineMenuItem.Name = "straightLineMenuItem";
        this.straightLineMenuItem.Size = new System.Drawing.Size(124, 22);
        this.straightLineMenuItem.Tag = "line";
        this.straightLineMenuItem.Text = "直线";
        // 
        // splineMenuItem
        // 
        this.splineMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("splineMenuItem.Image")));
        this.splineMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.splineMenuItem.ImageTransparentColor = System.Drawing.Color.Silver;
        this.splineMenuItem.Name = "splineMenuItem";
        this.splineMenuItem.Size = new System.Drawing.Size(124, 22);
        this.splineMenuItem.Tag = "spline";
        this.splineMenuItem.Text = "三次样条";
        // 
        // rightAngleMenuItem
        // 
        this.rightAngleMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("rightAngleMenuItem.Image")));
        this.rightAngleMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.rightAngleMenuItem.ImageTransparentColor = System.Drawing.Color.Silver;
        this.rightAngleMenuItem.Name = "rightAngleMenuItem";
        this.rightAngleMenuItem.Size = new System.Drawing.Size(124, 22);
        this.rightAngleMenuItem.Tag = "RightAngle";
        this.rightAngleMenuItem.Text = "90度线";
        // 
        // dragSegmentMenuItem
        // 
        this.dragSegmentMenuItem.Name = "dragSegmentMenuItem";
        this.dragSegmentMenuItem.Size = new System.Drawing.Size(124, 22);
        this.dragSegmentMenuItem.Tag = "DragSegment";
        this.dragSegmentMenuItem.Text = "线段拖拽";
        // 
        // tsmiCurveSetRefer
        // 
        this.tsmiCurveSetRefer.Enabled = false;
        this.tsmiCurveSetRefer.Name = "tsmiCurveSetRefer";
        this.tsmiCurveSetRefer.Size = new System.Drawing.Size(161, 22);
        this.tsmiCurveSetRefer.Text = "参照线";
        this.tsmiCurveSetRefer.ToolTipText = "靠近参照线时会被吸附到参照线的结点。";
        // 
        // tsmiCancelAll
        // 
        this.tsmiCancelAll.Image = ((System.Drawing.Image)(resources.GetObject("tsmiCancelAll.Image")));
        this.tsmiCancelAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsmiCancelAll.Name = "tsmiCancelAll";
        this.tsmiCancelAll.Size = new System.Drawing.Size(161, 22);
        this.tsmiCancelAll.Text = "取消所有";
        this.tsmiCancelAll.Click += new System.EventHandler(this.tsmiCancelAll_Click);
        // 
        // CancelToolStripMenuItem
        // 
        this.CancelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CancelToolStripMenuItem.Image")));
        this.CancelToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.CancelToolStripMenuItem.Name = "CancelToolStripMenuItem";
        this.CancelToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
        this.CancelToolStripMenuItem.Text = "取消";
        this.CancelToolStripMenuItem.Click += new System.EventHandler(this.CancelToolStripMenuItem_Click_1);
        // 
        // EndToolStripMenuItem
        // 
        this.EndToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("EndToolStripMenuItem.Image")));
        this.EndToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.EndToolStripMenuItem.Name = "EndToolStripMenuItem";
        this.EndToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
        this.EndToolStripMenuItem.Text = "结束";
        this.EndToolStripMenuItem.Click += new System.EventHandler(this.EndToolStripMenuItem_Click);
        // 
        // btnCurveAddNode
        // 
        this.btnCurveAddNode.Name = "btnCurveAddNode";
        this.btnCurveAddNode.Size = new System.Drawing.Size(161, 22);
        this.btnCurveAddNode.Text = "添加节点";
        this.btnCurveAddNode.Visible = false;
        this.btnCurveAddNode.Click += new System.EventHandler(this.btnCurveAddNode_Click);
        // 
        // btnCurveDeleteNode
        // 
        this.btnCurveDeleteNode.Name = "btnCurveDeleteNode";
        this.btnCurveDeleteNode.Size = new System.Drawing.Size(161, 22);
        this.btnCurveDeleteNode.Text = "删除节点";
        this.btnCurveDeleteNode.Visible = false;
        this.btnCurveDeleteNode.Click += new System.EventHandler(this.btnCurveDeleteNode_Click);
        // 
        // btnCurveDeleteMultNode
        // 
        this.btnCurveDeleteMultNode.CheckOnClick = true;
        this.btnCurveDeleteMultNode.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.btnCurveDeleteMultNode.Name = "btnCurveDeleteMultNode";
        this.btnCurveDeleteMultNode.Size = new System.Drawing.Size(161, 22);
        this.btnCurveDeleteMultNode.Text = "删除范围内节点";
        this.btnCurveDeleteMultNode.CheckedChanged += new System.EventHandler(this.btnCurveDeleteMultNode_CheckedChanged);
        // 
        // commonContextMenuStrip
        // 
        this.ctmCommon.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
        this.ctmCommon.ImageScalingSize = new System.Drawing.Size(32, 32);
        this.ctmCommon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editMenuItem,
            this.showCoordinateMenuItem,
            this.tsmiWellgroupClone,
            this.tsmiWellGroupData,
            this.surfaceMenuItem,
            this.SecReservesArea,
            this.DisperseMetaEmf,
            this.toolStripSeparator3,
            this.toolSeperatorCommon,
            this.cutMenuItem,
            this.copyMenuItem,
            this.pasteMenuItem,
            this.pasteToCurrentLayerMenuItem,
            this.deleteMenuItem,
            this.tmiSelectSameProperty,
            this.tmiSelectRange,
            this.WellSelectRange,
            this.WellTestingColumnSelectRange,
            this.toolStripSeparator1,
            this.changeTypeMenuItem,
            this.changeToCurrentLayerMenuItem,
            this.setCurrentLayerMenuItem,
            this.toolStripSeparator2,
            this.tsmiMakeGroup,
            this.tsmiUnGroup,
            this.toolStripSeparator5,
            this.displaOrderTopMenuItem,
            this.displayOrderBottomMenuItem,
            this.toolStripSeparator4,
            this.aboutObjectMenuItem,
            this.SetVtkMainMeshMenuItem,
            this.LegendAddToolStripMenuItem});
        this.ctmCommon.Name = "ctmCommon";
        this.ctmCommon.Size = new System.Drawing.Size(182, 686);
        this.ctmCommon.Opening += new System.ComponentModel.CancelEventHandler(this.ctmCommon_Opening);
        // 
        // editMenuItem
        // 
        this.editMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.editMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editMenuItem.Image")));
        this.editMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.editMenuItem.Name = "editMenuItem";
        this.editMenuItem.Size = new System.Drawing.Size(181, 24);
        this.editMenuItem.Text = "编辑";
        this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
        // 
        // showCoordinateMenuItem
        // 
        this.showCoordinateMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.showCoordinateMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("showCoordinateMenuItem.Image")));
        this.showCoordinateMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.showCoordinateMenuItem.Name = "showCoordinateMenuItem";
        this.showCoordinateMenuItem.Size = new System.Drawing.Size(181, 24);
        this.showCoordinateMenuItem.Text = "查看坐标";
        this.showCoordinateMenuItem.Click += new System.EventHandler(this.showCoordinateMenuItem_Click);
        // 
        // tsmiWellgroupClone
        // 
        this.tsmiWellgroupClone.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.tsmiWellgroupClone.Image = global::EltaVik.UCDraw.Properties.Resources.DifferentFirstPage_16x16;
        this.tsmiWellgroupClone.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsmiWellgroupClone.Name = "tsmiWellgroupClone";
        this.tsmiWellgroupClone.Size = new System.Drawing.Size(181, 24);
        this.tsmiWellgroupClone.Text = " 井组参数克隆";
        this.tsmiWellgroupClone.Click += new System.EventHandler(this.tsmiWellgroupClone_Click);
        // 
        // tsmiWellGroupData
        // 
        this.tsmiWellGroupData.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.tsmiWellGroupData.Image = ((System.Drawing.Image)(resources.GetObject("tsmiWellGroupData.Image")));
        this.tsmiWellGroupData.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsmiWellGroupData.Name = "tsmiWellGroupData";
        this.tsmiWellGroupData.Size = new System.Drawing.Size(181, 24);
        this.tsmiWellGroupData.Text = "井组数据";
        this.tsmiWellGroupData.Click += new System.EventHandler(this.tsmiWellGroupData_Click);
        // 
        // surfaceMenuItem
        // 
        this.surfaceMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contourMenuItem,
            this.surfaceSmoothMenuItem,
            this.tsmiGridVolumn,
            this.tsmiGridSetZ,
            this.statisticsMenuItem,
            this.saveAsMenuItem,
            this.editGridNodeMenuItem,
            this.editGridNormalizationMenuItem,
            this.editGenerationBoundaryMenuItem,
            this.editGridExpansionMenuItem,
            this.onlySaveHaveDataPointMenuItem,
            this.editColorCodeIntervalMenuItem,
            this.tsmiRebuitMesh});
        this.surfaceMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.surfaceMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("surfaceMenuItem.Image")));
        this.surfaceMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.surfaceMenuItem.Name = "surfaceMenuItem";
        this.surfaceMenuItem.Size = new System.Drawing.Size(181, 24);
        this.surfaceMenuItem.Text = "曲面处理";
        // 
        // contourMenuItem
        // 
        this.contourMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("contourMenuItem.Image")));
        this.contourMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.contourMenuItem.Name = "contourMenuItem";
        this.contourMenuItem.Size = new System.Drawing.Size(180, 22);
        this.contourMenuItem.Tag = "CreateContour";
        this.contourMenuItem.Text = "生成等值线";
        this.contourMenuItem.Click += new System.EventHandler(this.contourMenuItem_Click);
        // 
        // surfaceSmoothMenuItem
        // 
        this.surfaceSmoothMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("surfaceSmoothMenuItem.Image")));
        this.surfaceSmoothMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.surfaceSmoothMenuItem.Name = "surfaceSmoothMenuItem";
        this.surfaceSmoothMenuItem.Size = new System.Drawing.Size(180, 22);
        this.surfaceSmoothMenuItem.Text = "曲面平滑";
        this.surfaceSmoothMenuItem.Click += new System.EventHandler(this.surfaceSmoothMenuItem_Click);
        // 
        // tsmiGridVolumn
        // 
        this.tsmiGridVolumn.Image = ((System.Drawing.Image)(resources.GetObject("tsmiGridVolumn.Image")));
        this.tsmiGridVolumn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsmiGridVolumn.Name = "tsmiGridVolumn";
        this.tsmiGridVolumn.Size = new System.Drawing.Size(180, 22);
        this.tsmiGridVolumn.Text = "计算体积";
        this.tsmiGridVolumn.Click += new System.EventHandler(this.tsmiGridVolumn_Click);
        // 
        // tsmiGridSetZ
        // 
        this.tsmiGridSetZ.Image = ((System.Drawing.Image)(resources.GetObject("tsmiGridSetZ.Image")));
        this.tsmiGridSetZ.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsmiGridSetZ.Name = "tsmiGridSetZ";
        this.tsmiGridSetZ.Size = new System.Drawing.Size(180, 22);
        this.tsmiGridSetZ.Text = "设置Z值";
        this.tsmiGridSetZ.Click += new System.EventHandler(this.tsmiGridSetZ_Click);
        // 
        // statisticsMenuItem
        // 
        this.statisticsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("statisticsMenuItem.Image")));
        this.statisticsMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.statisticsMenuItem.Name = "statisticsMenuItem";
        this.statisticsMenuItem.Size = new System.Drawing.Size(180, 22);
        this.statisticsMenuItem.Text = "统计图";
        this.statisticsMenuItem.Click += new System.EventHandler(this.statisticsMenuItem_Click);
        // 
        // saveAsMenuItem
        // 
        this.saveAsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveAsMenuItem.Image")));
        this.saveAsMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.saveAsMenuItem.Name = "saveAsMenuItem";
        this.saveAsMenuItem.Size = new System.Drawing.Size(180, 22);
        this.saveAsMenuItem.Text = "另存为";
        this.saveAsMenuItem.Click += new System.EventHandler(this.saveAsMenuItem_Click);
        // 
        // editGridNodeMenuItem
        // 
        this.editGridNodeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editGridNodeMenuItem.Image")));
        this.editGridNodeMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.editGridNodeMenuItem.Name = "editGridNodeMenuItem";
        this.editGridNodeMenuItem.Size = new System.Drawing.Size(180, 22);
        this.editGridNodeMenuItem.Text = "编辑网格节点";
        this.editGridNodeMenuItem.Click += new System.EventHandler(this.editGridNodeMenuItem_Click);
        // 
        // editGridNormalizationMenuItem
        // 
        this.editGridNormalizationMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editGridNormalizationMenuItem.Image")));
        this.editGridNormalizationMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.editGridNormalizationMenuItem.Name = "editGridNormalizationMenuItem";
        this.editGridNormalizationMenuItem.Size = new System.Drawing.Size(180, 22);
        this.editGridNormalizationMenuItem.Text = "归一化";
        this.editGridNormalizationMenuItem.Click += new System.EventHandler(this.editGridNormalizationMenuItem_Click);
        // 
        // editGenerationBoundaryMenuItem
        // 
        this.editGenerationBoundaryMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editGenerationBoundaryMenuItem.Image")));
        this.editGenerationBoundaryMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.editGenerationBoundaryMenuItem.Name = "editGenerationBoundaryMenuItem";
        this.editGenerationBoundaryMenuItem.Size = new System.Drawing.Size(180, 22);
        this.editGenerationBoundaryMenuItem.Text = "生成边界";
        this.editGenerationBoundaryMenuItem.Click += new System.EventHandler(this.editGenerationBoundaryMenuItem_Click);
        // 
        // editGridExpansionMenuItem
        // 
        this.editGridExpansionMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editGridExpansionMenuItem.Image")));
        this.editGridExpansionMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.editGridExpansionMenuItem.Name = "editGridExpansionMenuItem";
        this.editGridExpansionMenuItem.Size = new System.Drawing.Size(180, 22);
        this.editGridExpansionMenuItem.Text = "网格外扩";
        this.editGridExpansionMenuItem.Click += new System.EventHandler(this.editGridExpansionMenuItem_Click);
        // 
        // onlySaveHaveDataPointMenuItem
        // 
        this.onlySaveHaveDataPointMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("onlySaveHaveDataPointMenuItem.Image")));
        this.onlySaveHaveDataPointMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.onlySaveHaveDataPointMenuItem.Name = "onlySaveHaveDataPointMenuItem";
        this.onlySaveHaveDataPointMenuItem.Size = new System.Drawing.Size(180, 22);
        this.onlySaveHaveDataPointMenuItem.Text = "保存为散点";
        this.onlySaveHaveDataPointMenuItem.Click += new System.EventHandler(this.onlySaveHaveDataPointMenuItem_Click);
        // 
        // 色标区间调整
        // 
        this.editColorCodeIntervalMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editGridExpansionMenuItem.Image")));
        this.editColorCodeIntervalMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.editColorCodeIntervalMenuItem.Name = "editColorCodeIntervalMenuItem";
        this.editColorCodeIntervalMenuItem.Size = new System.Drawing.Size(180, 22);
        this.editColorCodeIntervalMenuItem.Text = "色标区间调整";
        this.editColorCodeIntervalMenuItem.Click += new System.EventHandler(this.editColorCodeIntervalMenuItem_Click);
        // 
        // 更新曲面
        // 
        this.tsmiRebuitMesh.Image = ((System.Drawing.Image)(resources.GetObject("tsmiRebuitMesh.Image")));
        this.tsmiRebuitMesh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsmiRebuitMesh.Name = "tsmiRebuitMesh";
        this.tsmiRebuitMesh.Size = new System.Drawing.Size(180, 22);
        this.tsmiRebuitMesh.Text = "更新曲面";
        this.tsmiRebuitMesh.Visible = false;
        this.tsmiRebuitMesh.Click += new System.EventHandler(this.tsmiRebuitMesh_Click);
        // 
        // DisperseMetaEmf
        // 
        this.DisperseMetaEmf.Name = "DisperseMetaEmf";
        this.DisperseMetaEmf.Size = new System.Drawing.Size(181, 24);
        this.DisperseMetaEmf.Text = "元文件打散";
        this.DisperseMetaEmf.Click += new System.EventHandler(this.DisperseMetaEmf_Click);
        // 
        // toolStripSeparator3
        // 
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        this.toolStripSeparator3.Size = new System.Drawing.Size(178, 6);
        // 
        // toolSeperatorCommon
        // 
        this.toolSeperatorCommon.Name = "toolSeperatorCommon";
        this.toolSeperatorCommon.Size = new System.Drawing.Size(178, 6);
        this.toolSeperatorCommon.Visible = false;
        // 
        // cutMenuItem
        // 
        this.cutMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.cutMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cutMenuItem.Image")));
        this.cutMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.cutMenuItem.Name = "cutMenuItem";
        this.cutMenuItem.Size = new System.Drawing.Size(181, 24);
        this.cutMenuItem.Text = "剪切";
        this.cutMenuItem.Click += new System.EventHandler(this.cutMenuItem_Click);
        // 
        // copyMenuItem
        // 
        this.copyMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.copyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyMenuItem.Image")));
        this.copyMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.copyMenuItem.Name = "copyMenuItem";
        this.copyMenuItem.Size = new System.Drawing.Size(181, 24);
        this.copyMenuItem.Text = "复制";
        this.copyMenuItem.Click += new System.EventHandler(this.copyMenuItem_Click);
        // 
        // pasteMenuItem
        // 
        this.pasteMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.pasteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteMenuItem.Image")));
        this.pasteMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.pasteMenuItem.Name = "pasteMenuItem";
        this.pasteMenuItem.Size = new System.Drawing.Size(181, 24);
        this.pasteMenuItem.Text = "粘贴";
        this.pasteMenuItem.Click += new System.EventHandler(this.pasteMenuItem_Click);
        // 
        // pasteToCurrentLayerMenuItem
        // 
        this.pasteToCurrentLayerMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.pasteToCurrentLayerMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteToCurrentLayerMenuItem.Image")));
        this.pasteToCurrentLayerMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.pasteToCurrentLayerMenuItem.Name = "pasteToCurrentLayerMenuItem";
        this.pasteToCurrentLayerMenuItem.Size = new System.Drawing.Size(181, 24);
        this.pasteToCurrentLayerMenuItem.Text = "粘贴到当前层";
        this.pasteToCurrentLayerMenuItem.Click += new System.EventHandler(this.pasteToCurrentLayerMenuItem_Click);
        // 
        // deleteMenuItem
        // 
        this.deleteMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.deleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteMenuItem.Image")));
        this.deleteMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.deleteMenuItem.Name = "deleteMenuItem";
        this.deleteMenuItem.Size = new System.Drawing.Size(181, 24);
        this.deleteMenuItem.Text = "删除";
        this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
        // 
        // tmiSelectSameProperty
        // 
        this.tmiSelectSameProperty.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.tmiSelectSameProperty.Image = ((System.Drawing.Image)(resources.GetObject("tmiSelectSameProperty.Image")));
        this.tmiSelectSameProperty.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tmiSelectSameProperty.Name = "tmiSelectSameProperty";
        this.tmiSelectSameProperty.Size = new System.Drawing.Size(181, 24);
        this.tmiSelectSameProperty.Text = "选中同属性图元";
        this.tmiSelectSameProperty.Click += new System.EventHandler(this.tmiSelectSameProperty_Click);
        // 
        // tmiSelectRange
        // 
        this.tmiSelectRange.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.tmiSelectRange.Image = ((System.Drawing.Image)(resources.GetObject("tmiSelectRange.Image")));
        this.tmiSelectRange.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tmiSelectRange.Name = "tmiSelectRange";
        this.tmiSelectRange.Size = new System.Drawing.Size(181, 24);
        this.tmiSelectRange.Text = "选择区域内图元";
        this.tmiSelectRange.Click += new System.EventHandler(this.ctmSelectRange_Click);
        // 
        // WellSelectRange
        // 
        this.WellSelectRange.Name = "WellSelectRange";
        this.WellSelectRange.Size = new System.Drawing.Size(181, 24);
        this.WellSelectRange.Text = "选择区域内井点";
        this.WellSelectRange.Click += new System.EventHandler(this.WellSelectRange_Click);
        // 
        // WellTestingColumnSelectRange
        // 
        this.WellTestingColumnSelectRange.Name = "WellTestingColumnSelectRange";
        this.WellTestingColumnSelectRange.Size = new System.Drawing.Size(181, 24);
        this.WellTestingColumnSelectRange.Text = "选择区域内试油柱";
        this.WellTestingColumnSelectRange.Click += new System.EventHandler(this.WellTestingColumnSelectRange_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
        // 
        // changeTypeMenuItem
        // 
        this.changeTypeMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.changeTypeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("changeTypeMenuItem.Image")));
        this.changeTypeMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.changeTypeMenuItem.Name = "changeTypeMenuItem";
        this.changeTypeMenuItem.Size = new System.Drawing.Size(181, 24);
        this.changeTypeMenuItem.Text = "改变图层...";
        this.changeTypeMenuItem.Click += new System.EventHandler(this.changeTypeMenuItem_Click);
        // 
        // changeToCurrentLayerMenuItem
        // 
        this.changeToCurrentLayerMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.changeToCurrentLayerMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("changeToCurrentLayerMenuItem.Image")));
        this.changeToCurrentLayerMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.changeToCurrentLayerMenuItem.Name = "changeToCurrentLayerMenuItem";
        this.changeToCurrentLayerMenuItem.Size = new System.Drawing.Size(181, 24);
        this.changeToCurrentLayerMenuItem.Text = "改变到当前图层";
        this.changeToCurrentLayerMenuItem.Click += new System.EventHandler(this.changeToCurrentLayerMenuItem_Click);
        // 
        // setCurrentLayerMenuItem
        // 
        this.setCurrentLayerMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.setCurrentLayerMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("setCurrentLayerMenuItem.Image")));
        this.setCurrentLayerMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.setCurrentLayerMenuItem.Name = "setCurrentLayerMenuItem";
        this.setCurrentLayerMenuItem.Size = new System.Drawing.Size(181, 24);
        this.setCurrentLayerMenuItem.Text = "设置为当前图层";
        this.setCurrentLayerMenuItem.Click += new System.EventHandler(this.setCurrentLayerMenuItem_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(178, 6);
        // 
        // tsmiMakeGroup
        // 
        this.tsmiMakeGroup.Enabled = false;
        this.tsmiMakeGroup.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.tsmiMakeGroup.Image = ((System.Drawing.Image)(resources.GetObject("tsmiMakeGroup.Image")));
        this.tsmiMakeGroup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsmiMakeGroup.Name = "tsmiMakeGroup";
        this.tsmiMakeGroup.Size = new System.Drawing.Size(181, 24);
        this.tsmiMakeGroup.Text = "组合";
        this.tsmiMakeGroup.Click += new System.EventHandler(this.tsmiMakeGroup_Click);
        // 
        // tsmiUnGroup
        // 
        this.tsmiUnGroup.Enabled = false;
        this.tsmiUnGroup.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.tsmiUnGroup.Image = ((System.Drawing.Image)(resources.GetObject("tsmiUnGroup.Image")));
        this.tsmiUnGroup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsmiUnGroup.Name = "tsmiUnGroup";
        this.tsmiUnGroup.Size = new System.Drawing.Size(181, 24);
        this.tsmiUnGroup.Text = "取消组合";
        this.tsmiUnGroup.Click += new System.EventHandler(this.tsmiUnGroup_Click);
        // 
        // toolStripSeparator5
        // 
        this.toolStripSeparator5.Name = "toolStripSeparator5";
        this.toolStripSeparator5.Size = new System.Drawing.Size(178, 6);
        // 
        // displaOrderTopMenuItem
        // 
        this.displaOrderTopMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.displaOrderTopMenuItem.ForeColor = System.Drawing.Color.Black;
        this.displaOrderTopMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("displaOrderTopMenuItem.Image")));
        this.displaOrderTopMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.displaOrderTopMenuItem.Name = "displaOrderTopMenuItem";
        this.displaOrderTopMenuItem.Size = new System.Drawing.Size(181, 24);
        this.displaOrderTopMenuItem.Text = "置于顶层";
        this.displaOrderTopMenuItem.Click += new System.EventHandler(this.displaOrderTopMenuItem_Click);
        // 
        // displayOrderBottomMenuItem
        // 
        this.displayOrderBottomMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.displayOrderBottomMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("displayOrderBottomMenuItem.Image")));
        this.displayOrderBottomMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.displayOrderBottomMenuItem.Name = "displayOrderBottomMenuItem";
        this.displayOrderBottomMenuItem.Size = new System.Drawing.Size(181, 24);
        this.displayOrderBottomMenuItem.Text = "置于底层";
        this.displayOrderBottomMenuItem.Click += new System.EventHandler(this.displayOrderBottomMenuItem_Click);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        this.toolStripSeparator4.Size = new System.Drawing.Size(178, 6);
        // 
        // aboutObjectMenuItem
        // 
        this.aboutObjectMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.aboutObjectMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutObjectMenuItem.Image")));
        this.aboutObjectMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.aboutObjectMenuItem.Name = "aboutObjectMenuItem";
        this.aboutObjectMenuItem.Size = new System.Drawing.Size(181, 24);
        this.aboutObjectMenuItem.Text = "查看当前信息";
        this.aboutObjectMenuItem.Click += new System.EventHandler(this.aboutObjectMenuItem_Click);
        // 
        // SetVtkMainMeshMenuItem
        // 
        this.SetVtkMainMeshMenuItem.Name = "SetVtkMainMeshMenuItem";
        this.SetVtkMainMeshMenuItem.Size = new System.Drawing.Size(181, 24);
        this.SetVtkMainMeshMenuItem.Text = "设置为三维主网格";
        this.SetVtkMainMeshMenuItem.Click += new System.EventHandler(this.SetVtkMainMeshMenuItem_Click);
        //
        // LegendAddToolStripMenuItem
        // 
        this.LegendAddToolStripMenuItem.Name = "LegendAddToolStripMenuItem";
        this.LegendAddToolStripMenuItem.Size = new System.Drawing.Size(181, 24);
        this.LegendAddToolStripMenuItem.Text = "添加图例";
        this.LegendAddToolStripMenuItem.Click += new System.EventHandler(this.LegendAddToolStripMenuItem_Click);
        // 
        // ctmDefault
        // 
        this.ctmDefault.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
        this.ctmDefault.ImageScalingSize = new System.Drawing.Size(32, 32);
        this.ctmDefault.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmiDefaultCut,
            this.tmiDefaultCopy,
            this.tmiDefaultPaste,
            this.pasteToCurrentLayer2MenuItem});
        this.ctmDefault.Name = "ctmDefault";
        this.ctmDefault.Size = new System.Drawing.Size(150, 100);
        this.ctmDefault.Opening += new System.ComponentModel.CancelEventHandler(this.ctmDefault_Opening);
        // 
        // tmiDefaultCut
        // 
        this.tmiDefaultCut.Image = ((System.Drawing.Image)(resources.GetObject("tmiDefaultCut.Image")));
        this.tmiDefaultCut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tmiDefaultCut.Name = "tmiDefaultCut";
        this.tmiDefaultCut.Size = new System.Drawing.Size(149, 24);
        this.tmiDefaultCut.Text = "剪切";
        this.tmiDefaultCut.Click += new System.EventHandler(this.cutMenuItem_Click);
        // 
        // tmiDefaultCopy
        // 
        this.tmiDefaultCopy.Image = ((System.Drawing.Image)(resources.GetObject("tmiDefaultCopy.Image")));
        this.tmiDefaultCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tmiDefaultCopy.Name = "tmiDefaultCopy";
        this.tmiDefaultCopy.Size = new System.Drawing.Size(149, 24);
        this.tmiDefaultCopy.Text = "复制";
        this.tmiDefaultCopy.Click += new System.EventHandler(this.copyMenuItem_Click);
        // 
        // tmiDefaultPaste
        // 
        this.tmiDefaultPaste.Image = ((System.Drawing.Image)(resources.GetObject("tmiDefaultPaste.Image")));
        this.tmiDefaultPaste.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tmiDefaultPaste.Name = "tmiDefaultPaste";
        this.tmiDefaultPaste.Size = new System.Drawing.Size(149, 24);
        this.tmiDefaultPaste.Text = "粘贴";
        this.tmiDefaultPaste.Click += new System.EventHandler(this.pasteMenuItem_Click);
        // 
        // pasteToCurrentLayer2MenuItem
        // 
        this.pasteToCurrentLayer2MenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteToCurrentLayer2MenuItem.Image")));
        this.pasteToCurrentLayer2MenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.pasteToCurrentLayer2MenuItem.Name = "pasteToCurrentLayer2MenuItem";
        this.pasteToCurrentLayer2MenuItem.Size = new System.Drawing.Size(149, 24);
        this.pasteToCurrentLayer2MenuItem.Text = "粘贴到当前层";
        this.pasteToCurrentLayer2MenuItem.Click += new System.EventHandler(this.pasteToCurrentLayer2MenuItem_Click);
        // 
        // ctmOkCancel
        // 
        this.ctmOkCancel.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
        this.ctmOkCancel.ImageScalingSize = new System.Drawing.Size(32, 32);
        this.ctmOkCancel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.confirmCaptureMenuItem,
            this.cancelCaptureMenuItem});
        this.ctmOkCancel.Name = "ctmRangeToImage";
        this.ctmOkCancel.Size = new System.Drawing.Size(101, 48);
        // 
        // confirmCaptureMenuItem
        // 
        this.confirmCaptureMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("confirmCaptureMenuItem.Image")));
        this.confirmCaptureMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.confirmCaptureMenuItem.Name = "confirmCaptureMenuItem";
        this.confirmCaptureMenuItem.Size = new System.Drawing.Size(100, 22);
        this.confirmCaptureMenuItem.Tag = "confirm";
        this.confirmCaptureMenuItem.Text = "确定";
        this.confirmCaptureMenuItem.Click += new System.EventHandler(this.confirmCaptureMenuItem_Click);
        // 
        // cancelCaptureMenuItem
        // 
        this.cancelCaptureMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cancelCaptureMenuItem.Image")));
        this.cancelCaptureMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.cancelCaptureMenuItem.Name = "cancelCaptureMenuItem";
        this.cancelCaptureMenuItem.Size = new System.Drawing.Size(100, 22);
        this.cancelCaptureMenuItem.Tag = "cancel";
        this.cancelCaptureMenuItem.Text = "取消";
        this.cancelCaptureMenuItem.Click += new System.EventHandler(this.cancelCaptureMenuItem_Click);
        // 
        // filingMenuItem
        // 
        this.ctmFilling.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
        this.ctmFilling.ImageScalingSize = new System.Drawing.Size(32, 32);
        this.ctmFilling.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.endMenuItem,
            this.cancelMenuItem});
        this.ctmFilling.Name = "contextMenuStrip1";
        this.ctmFilling.Size = new System.Drawing.Size(101, 48);
        // 
        // endMenuItem
        // 
        this.endMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("endMenuItem.Image")));
        this.endMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.endMenuItem.Name = "endMenuItem";
        this.endMenuItem.Size = new System.Drawing.Size(100, 22);
        this.endMenuItem.Text = "结束";
        this.endMenuItem.Click += new System.EventHandler(this.endMenuItem_Click);
        // 
        // cancelMenuItem
        // 
        this.cancelMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cancelMenuItem.Image")));
        this.cancelMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.cancelMenuItem.Name = "cancelMenuItem";
        this.cancelMenuItem.Size = new System.Drawing.Size(100, 22);
        this.cancelMenuItem.Text = "取消";
        this.cancelMenuItem.Click += new System.EventHandler(this.cancelMenuItem_Click);
        // 
        // ctmWellPole
        // 
        this.ctmWellPole.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
        this.ctmWellPole.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAddWellTrack});
        this.ctmWellPole.Name = "ctmWellPole";
        this.ctmWellPole.Size = new System.Drawing.Size(125, 26);
        // 
        // ToolStripMenuItemAddWellTrack
        // 
        this.ToolStripMenuItemAddWellTrack.Name = "ToolStripMenuItemAddWellTrack";
        this.ToolStripMenuItemAddWellTrack.Size = new System.Drawing.Size(124, 22);
        this.ToolStripMenuItemAddWellTrack.Text = "添加井道";
        this.ToolStripMenuItemAddWellTrack.Click += new System.EventHandler(this.ToolStripMenuItemAddWellTrack_Click);
        // 
        // ctmWellTrack
        // 
        this.ctmWellTrack.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
        this.ctmWellTrack.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemWellTrackDel,
            this.ToolStripMenuItemWellTrackAdd,
            this.toolStripSeparator7,
            this.ToolStripMenuItemMergerLeftTrack,
            this.ToolStripMenuItemMergeRightTrack,
            this.toolStripSeparator6,
            this.ToolStripMenuItemEditTrackData});
        this.ctmWellTrack.Name = "ctmWellTrack";
        this.ctmWellTrack.Size = new System.Drawing.Size(137, 126);
        // 
        // ToolStripMenuItemWellTrackDel
        // 
        this.ToolStripMenuItemWellTrackDel.Name = "ToolStripMenuItemWellTrackDel";
        this.ToolStripMenuItemWellTrackDel.Size = new System.Drawing.Size(136, 22);
        this.ToolStripMenuItemWellTrackDel.Text = "删除";
        this.ToolStripMenuItemWellTrackDel.Click += new System.EventHandler(this.ToolStripMenuItemWellTrackDel_Click);
        // 
        // ToolStripMenuItemWellTrackAdd
        // 
        this.ToolStripMenuItemWellTrackAdd.Name = "ToolStripMenuItemWellTrackAdd";
        this.ToolStripMenuItemWellTrackAdd.Size = new System.Drawing.Size(136, 22);
        this.ToolStripMenuItemWellTrackAdd.Text = "增加道";
        this.ToolStripMenuItemWellTrackAdd.Click += new System.EventHandler(this.ToolStripMenuItemWellTrackAdd_Click);
        // 
        // toolStripSeparator7
        // 
        this.toolStripSeparator7.Name = "toolStripSeparator7";
        this.toolStripSeparator7.Size = new System.Drawing.Size(133, 6);
        // 
        // ToolStripMenuItemMergerLeftTrack
        // 
        this.ToolStripMenuItemMergerLeftTrack.Name = "ToolStripMenuItemMergerLeftTrack";
        this.ToolStripMenuItemMergerLeftTrack.Size = new System.Drawing.Size(136, 22);
        this.ToolStripMenuItemMergerLeftTrack.Text = "合并左侧道";
        this.ToolStripMenuItemMergerLeftTrack.Click += new System.EventHandler(this.ToolStripMenuItemMergerLeftTrack_Click);
        // 
        // ToolStripMenuItemMergeRightTrack
        // 
        this.ToolStripMenuItemMergeRightTrack.Name = "ToolStripMenuItemMergeRightTrack";
        this.ToolStripMenuItemMergeRightTrack.Size = new System.Drawing.Size(136, 22);
        this.ToolStripMenuItemMergeRightTrack.Text = "合并右侧道";
        this.ToolStripMenuItemMergeRightTrack.Click += new System.EventHandler(this.ToolStripMenuItemMergeRightTrack_Click);
        // 
        // toolStripSeparator6
        // 
        this.toolStripSeparator6.Name = "toolStripSeparator6";
        this.toolStripSeparator6.Size = new System.Drawing.Size(133, 6);
        // 
        // ToolStripMenuItemEditTrackData
        // 
        this.ToolStripMenuItemEditTrackData.Name = "ToolStripMenuItemEditTrackData";
        this.ToolStripMenuItemEditTrackData.Size = new System.Drawing.Size(136, 22);
        this.ToolStripMenuItemEditTrackData.Text = "编辑数据";
        this.ToolStripMenuItemEditTrackData.Click += new System.EventHandler(this.ToolStripMenuItemEditTrackData_Click);
        // 
        // ctmWellGroupTrack
        // 
        this.ctmWellGroupTrack.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
        this.ctmWellGroupTrack.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGroupTrackDel,
            this.toolStripMenuItemGroupTrackAdd,
            this.toolStripSeparator8,
            this.toolStripMenuItemGroupTrackMergeLeft,
            this.toolStripMenuItemGroupTrackMergeRight});
        this.ctmWellGroupTrack.Name = "ctmWellGroupTrack";
        this.ctmWellGroupTrack.Size = new System.Drawing.Size(137, 98);
        // 
        // toolStripMenuItemGroupTrackDel
        // 
        this.toolStripMenuItemGroupTrackDel.Name = "toolStripMenuItemGroupTrackDel";
        this.toolStripMenuItemGroupTrackDel.Size = new System.Drawing.Size(136, 22);
        this.toolStripMenuItemGroupTrackDel.Text = "删除";
        this.toolStripMenuItemGroupTrackDel.Click += new System.EventHandler(this.toolStripMenuItemGroupTrackDel_Click);
        // 
        // toolStripMenuItemGroupTrackAdd
        // 
        this.toolStripMenuItemGroupTrackAdd.Name = "toolStripMenuItemGroupTrackAdd";
        this.toolStripMenuItemGroupTrackAdd.Size = new System.Drawing.Size(136, 22);
        this.toolStripMenuItemGroupTrackAdd.Text = "增加道";
        this.toolStripMenuItemGroupTrackAdd.Click += new System.EventHandler(this.toolStripMenuItemGroupTrackAdd_Click);
        // 
        // toolStripSeparator8
        // 
        this.toolStripSeparator8.Name = "toolStripSeparator8";
        this.toolStripSeparator8.Size = new System.Drawing.Size(133, 6);
        // 
        // toolStripMenuItemGroupTrackMergeLeft
        // 
        this.toolStripMenuItemGroupTrackMergeLeft.Name = "toolStripMenuItemGroupTrackMergeLeft";
        this.toolStripMenuItemGroupTrackMergeLeft.Size = new System.Drawing.Size(136, 22);
        this.toolStripMenuItemGroupTrackMergeLeft.Text = "合并左侧道";
        this.toolStripMenuItemGroupTrackMergeLeft.Click += new System.EventHandler(this.toolStripMenuItemGroupTrackMergeLeft_Click);
        // 
        // toolStripMenuItemGroupTrackMergeRight
        // 
        this.toolStripMenuItemGroupTrackMergeRight.Name = "toolStripMenuItemGroupTrackMergeRight";
        this.toolStripMenuItemGroupTrackMergeRight.Size = new System.Drawing.Size(136, 22);
        this.toolStripMenuItemGroupTrackMergeRight.Text = "合并右侧道";
        this.toolStripMenuItemGroupTrackMergeRight.Click += new System.EventHandler(this.toolStripMenuItemGroupTrackMergeRight_Click);
        // 
        // ctmWellObjInTrack
        // 
        this.ctmWellObjInTrack.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
        this.ctmWellObjInTrack.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDelWellObjInTrack});
        this.ctmWellObjInTrack.Name = "ctmWellObjInTrack";
        this.ctmWellObjInTrack.Size = new System.Drawing.Size(101, 26);
        // 
        // ToolStripMenuItemDelWellObjInTrack
        // 
        this.ToolStripMenuItemDelWellObjInTrack.Name = "ToolStripMenuItemDelWellObjInTrack";
        this.ToolStripMenuItemDelWellObjInTrack.Size = new System.Drawing.Size(100, 22);
        this.ToolStripMenuItemDelWellObjInTrack.Text = "删除";
        this.ToolStripMenuItemDelWellObjInTrack.Click += new System.EventHandler(this.ToolStripMenuItemDelWellObjInTrack_Click);
        // 
        // contextMenuStripPictureInTrack
        // 
        this.contextMenuStripPictureInTrack.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
        this.contextMenuStripPictureInTrack.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDelPictureInTrack,
            this.toolStripSeparator9,
            this.ToolStripMenuItemImportPicutreInTrack});
        this.contextMenuStripPictureInTrack.Name = "contextMenuStripPictureInTrack";
        this.contextMenuStripPictureInTrack.Size = new System.Drawing.Size(125, 54);
        // 
        // ToolStripMenuItemDelPictureInTrack
        // 
        this.ToolStripMenuItemDelPictureInTrack.Name = "ToolStripMenuItemDelPictureInTrack";
        this.ToolStripMenuItemDelPictureInTrack.Size = new System.Drawing.Size(124, 22);
        this.ToolStripMenuItemDelPictureInTrack.Text = "删除";
        this.ToolStripMenuItemDelPictureInTrack.Click += new System.EventHandler(this.ToolStripMenuItemDelPictureInTrack_Click);
        // 
        // toolStripSeparator9
        // 
        this.toolStripSeparator9.Name = "toolStripSeparator9";
        this.toolStripSeparator9.Size = new System.Drawing.Size(121, 6);
        // 
        // ToolStripMenuItemImportPicutreInTrack
        // 
        this.ToolStripMenuItemImportPicutreInTrack.Name = "ToolStripMenuItemImportPicutreInTrack";
        this.ToolStripMenuItemImportPicutreInTrack.Size = new System.Drawing.Size(124, 22);
        this.ToolStripMenuItemImportPicutreInTrack.Text = "导入图片";
        this.ToolStripMenuItemImportPicutreInTrack.Click += new System.EventHandler(this.ToolStripMenuItemImportPicutreInTrack_Click);
        // 
        // SecReservesArea
        // 
        this.SecReservesArea.Name = "SecReservesArea";
        this.SecReservesArea.Size = new System.Drawing.Size(181, 24);
        this.SecReservesArea.Text = "SEC储量生成";
        this.SecReservesArea.Click += new System.EventHandler(this.SecReservesArea_Click);
        // 
        // Drawer
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.BackColor = System.Drawing.Color.Coral;
        this.Name = "Drawer";
        this.Size = new System.Drawing.Size(1655, 930);
        this.Load += new System.EventHandler(this.Drawer_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Drawer_KeyDown);
        this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Drawer_KeyUp);
        this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Drawer_MouseDoubleClick);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Drawer_MouseDown);
        this.MouseEnter += new System.EventHandler(this.Drawer_MouseEnter);
        this.MouseLeave += new System.EventHandler(this.Drawer_MouseLeave);
        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Drawer_MouseMove);
        this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Drawer_MouseUp);
        this.ctmCurve.ResumeLayout(false);
        this.ctmCommon.ResumeLayout(false);
        this.ctmDefault.ResumeLayout(false);
        this.ctmOkCancel.ResumeLayout(false);
        this.ctmFilling.ResumeLayout(false);
        this.ctmWellPole.ResumeLayout(false);
        this.ctmWellTrack.ResumeLayout(false);
        this.ctmWellGroupTrack.ResumeLayout(false);
        this.ctmWellObjInTrack.ResumeLayout(false);
        this.contextMenuStripPictureInTrack.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
