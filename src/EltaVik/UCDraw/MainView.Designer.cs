namespace EltaVik.UCDraw
{
    partial class MainView
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            this.tspElement = new System.Windows.Forms.ToolStrip();
            this.tsbtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLayerPanel = new System.Windows.Forms.ToolStripButton();
            this.tssepMain = new System.Windows.Forms.ToolStripSeparator();
            this.cutbtn = new System.Windows.Forms.ToolStripButton();
            this.copybtn = new System.Windows.Forms.ToolStripButton();
            this.pastebtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.undoButton = new System.Windows.Forms.ToolStripButton();
            this.redoButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolDefault = new System.Windows.Forms.ToolStripButton();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.highLightTipBtn = new System.Windows.Forms.ToolStripButton();
            this.crossLineButton = new System.Windows.Forms.ToolStripButton();
            this.tsbViewerGrid = new System.Windows.Forms.ToolStripSplitButton();
            this.tsbViewerGridSet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tsbPan = new System.Windows.Forms.ToolStripButton();
            this.tsbViewWindow = new System.Windows.Forms.ToolStripButton();
            this.tsbViewAll = new System.Windows.Forms.ToolStripButton();
            this.undoViewButton = new System.Windows.Forms.ToolStripButton();
            this.tsbRedraw = new System.Windows.Forms.ToolStripButton();
            this.tsbAntiAlias = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnElementEmblishEnlage = new System.Windows.Forms.ToolStripButton();
            this.btnElementEmbleshReduce = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCurveAdd = new System.Windows.Forms.ToolStripButton();
            this.sbtnPointAdd = new System.Windows.Forms.ToolStripSplitButton();
            this.tsbPointAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.fractionPointMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crossPointButton = new System.Windows.Forms.ToolStripMenuItem();
            this.drawTextButton = new System.Windows.Forms.ToolStripButton();
            this.tsbProportionAdd = new System.Windows.Forms.ToolStripButton();
            this.rectangularCSGridButton = new System.Windows.Forms.ToolStripButton();
            this.rectangularNetGridButton = new System.Windows.Forms.ToolStripButton();
            this.drawRectangleButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.breakDirectButton = new System.Windows.Forms.ToolStripButton();
            this.breakCurveButton = new System.Windows.Forms.ToolStripButton();
            this.trimCurveButton = new System.Windows.Forms.ToolStripButton();
            this.linkCurveButton = new System.Windows.Forms.ToolStripButton();
            this.closeCurveButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiCurveNodeDensity = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCurveRedundancy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCurveSmooth = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConvert2Curve = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteNormalButton = new System.Windows.Forms.ToolStripButton();
            this.deleteOutButton = new System.Windows.Forms.ToolStripButton();
            this.deleteInButton = new System.Windows.Forms.ToolStripButton();
            this.conditionButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnMergeCurve = new System.Windows.Forms.ToolStripButton();
            this.btnJoinCurves = new System.Windows.Forms.ToolStripButton();
            this.btnFaultBroaden = new System.Windows.Forms.ToolStripButton();
            this.btnFaultSimplyfy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDrawTop = new System.Windows.Forms.ToolStripButton();
            this.btnDrawBottom = new System.Windows.Forms.ToolStripButton();
            this.btnDrawFront = new System.Windows.Forms.ToolStripButton();
            this.btnDrawBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAlignLeft = new System.Windows.Forms.ToolStripButton();
            this.btnAlignRight = new System.Windows.Forms.ToolStripButton();
            this.btnAlignTop = new System.Windows.Forms.ToolStripButton();
            this.btnAlignBottom = new System.Windows.Forms.ToolStripButton();
            this.btnAlignHorizonCenter = new System.Windows.Forms.ToolStripButton();
            this.btnAlignVerticalCenter = new System.Windows.Forms.ToolStripButton();
            this.btnMirrorVertical = new System.Windows.Forms.ToolStripButton();
            this.btnMirrorHorizon = new System.Windows.Forms.ToolStripButton();
            this.reverseCurveButton = new System.Windows.Forms.ToolStripButton();
            this.moveCurveNameButton = new System.Windows.Forms.ToolStripButton();
            this.nameToZButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCopyImage = new System.Windows.Forms.ToolStripSplitButton();
            this.tsbCopyImageSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCopyImageAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbCopyImageWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.btnScale = new System.Windows.Forms.ToolStripButton();
            this.btnTest = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.tspArrange = new System.Windows.Forms.ToolStrip();
            this.setProjectionButton = new System.Windows.Forms.ToolStripButton();
            this.changeProjectionButton = new System.Windows.Forms.ToolStripButton();
            this.coordinateSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.changeCoordinateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xyChangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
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
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.surfaceProcessStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.calcVolumeStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setZOfSurfaceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.contourMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.surfaceSmoothMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbEnableMeshPackage = new System.Windows.Forms.ToolStripMenuItem();
            this.extendCurveTSSButton = new System.Windows.Forms.ToolStripSplitButton();
            this.setExtendLengthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.fillButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.fillByPointMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CurveNameStripSplitButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.CurveNameSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NameToZMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ZToNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EmptyNameCurveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otherTSSButton = new System.Windows.Forms.ToolStripSplitButton();
            this.zPositiveNegativeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BatchCutImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchFileTransformationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kryptonDockingManager = new Krypton.Docking.KryptonDockingManager();
            this.kryptonPanel1 = new Krypton.Toolkit.KryptonPanel();
            this.kryptonDockableWorkspace = new Krypton.Docking.KryptonDockableWorkspace();
            this.kryptonWorkspaceCell1 = new Krypton.Workspace.KryptonWorkspaceCell();
            this.kryptonPage1 = new Krypton.Navigator.KryptonPage();
            this.kryptonManager = new Krypton.Toolkit.KryptonManager(this.components);
            this.btnFaultEdit = new System.Windows.Forms.ToolStripButton();
            this.sbtnEllipse = new EltaVik.UCDraw.ExtToolStripSplitButton();
            this.btnEllipse = new System.Windows.Forms.ToolStripMenuItem();
            this.btnArc = new System.Windows.Forms.ToolStripMenuItem();
            this.btnChord = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPie = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEquilateral = new System.Windows.Forms.ToolStripMenuItem();
            this.tspElement.SuspendLayout();
            this.tspArrange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDockableWorkspace)).BeginInit();
            this.kryptonDockableWorkspace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell1)).BeginInit();
            this.kryptonWorkspaceCell1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).BeginInit();
            this.SuspendLayout();
            // 
            // tspElement
            // 
            this.tspElement.BackColor = System.Drawing.SystemColors.Control;
            this.tspElement.Enabled = false;
            this.tspElement.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tspElement.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tspElement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSave,
            this.tsbtnLayerPanel,
            this.tssepMain,
            this.cutbtn,
            this.copybtn,
            this.pastebtn,
            this.toolStripSeparator18,
            this.undoButton,
            this.redoButton,
            this.toolStripSeparator13,
            this.tsbToolDefault,
            this.tsbSelect,
            this.toolStripSeparator9,
            this.highLightTipBtn,
            this.crossLineButton,
            this.tsbViewerGrid,
            this.toolStripSeparator2,
            this.btnZoomOut,
            this.btnZoomIn,
            this.tsbPan,
            this.tsbViewWindow,
            this.tsbViewAll,
            this.undoViewButton,
            this.tsbRedraw,
            this.tsbAntiAlias,
            this.toolStripSeparator3,
            this.btnElementEmblishEnlage,
            this.btnElementEmbleshReduce,
            this.toolStripSeparator8,
            this.tsbCurveAdd,
            this.sbtnPointAdd,
            this.drawTextButton,
            this.tsbProportionAdd,
            this.rectangularCSGridButton,
            this.rectangularNetGridButton,
            this.drawRectangleButton,
            this.sbtnEllipse,
            this.toolStripSeparator4,
            this.breakDirectButton,
            this.breakCurveButton,
            this.trimCurveButton,
            this.linkCurveButton,
            this.closeCurveButton,
            this.toolStripDropDownButton1,
            this.toolStripSeparator5,
            this.deleteNormalButton,
            this.deleteOutButton,
            this.deleteInButton,
            this.conditionButton,
            this.toolStripSeparator1,
            this.btnMergeCurve,
            this.btnJoinCurves,
            this.btnFaultBroaden,
            this.btnFaultSimplyfy,
            this.toolStripSeparator19,
            this.btnDrawTop,
            this.btnDrawBottom,
            this.btnDrawFront,
            this.btnDrawBack,
            this.toolStripSeparator17,
            this.btnAlignLeft,
            this.btnAlignRight,
            this.btnAlignTop,
            this.btnAlignBottom,
            this.btnAlignHorizonCenter,
            this.btnAlignVerticalCenter,
            this.btnMirrorVertical,
            this.btnMirrorHorizon,
            this.reverseCurveButton,
            this.moveCurveNameButton,
            this.nameToZButton,
            this.toolStripSeparator15,
            this.tsbCopyImage,
            this.btnScale,
            this.btnTest,
            this.toolStripSeparator6,
            this.btnFaultEdit});
            this.tspElement.Location = new System.Drawing.Point(0, 0);
            this.tspElement.Name = "tspElement";
            this.tspElement.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tspElement.Size = new System.Drawing.Size(1351, 27);
            this.tspElement.TabIndex = 2;
            this.tspElement.Text = "形状变为曲线";
            this.tspElement.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tspElement_MouseMove);
            // 
            // tsbtnSave
            // 
            this.tsbtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSave.Image")));
            this.tsbtnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnSave.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbtnSave.Name = "tsbtnSave";
            this.tsbtnSave.Size = new System.Drawing.Size(23, 24);
            this.tsbtnSave.Text = "保存";
            this.tsbtnSave.Click += new System.EventHandler(this.tsbtnSave_Click);
            // 
            // tsbtnLayerPanel
            // 
            this.tsbtnLayerPanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnLayerPanel.Image = global::EltaVik.UCDraw.Properties.Resources.acadbtn_dll_ICON_16_LAYCMD;
            this.tsbtnLayerPanel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnLayerPanel.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbtnLayerPanel.Name = "tsbtnLayerPanel";
            this.tsbtnLayerPanel.Size = new System.Drawing.Size(23, 24);
            this.tsbtnLayerPanel.Text = "图层";
            this.tsbtnLayerPanel.Click += new System.EventHandler(this.tsbtnLayerPanel_Click);
            // 
            // tssepMain
            // 
            this.tssepMain.Name = "tssepMain";
            this.tssepMain.Size = new System.Drawing.Size(6, 27);
            // 
            // cutbtn
            // 
            this.cutbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cutbtn.Image = ((System.Drawing.Image)(resources.GetObject("cutbtn.Image")));
            this.cutbtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cutbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutbtn.Name = "cutbtn";
            this.cutbtn.Size = new System.Drawing.Size(23, 24);
            this.cutbtn.Text = "剪切";
            this.cutbtn.Click += new System.EventHandler(this.cutbtn_Click);
            // 
            // copybtn
            // 
            this.copybtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copybtn.Image = ((System.Drawing.Image)(resources.GetObject("copybtn.Image")));
            this.copybtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.copybtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copybtn.Name = "copybtn";
            this.copybtn.Size = new System.Drawing.Size(23, 24);
            this.copybtn.Text = "复制";
            this.copybtn.Click += new System.EventHandler(this.copybtn_Click);
            // 
            // pastebtn
            // 
            this.pastebtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pastebtn.Image = ((System.Drawing.Image)(resources.GetObject("pastebtn.Image")));
            this.pastebtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pastebtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pastebtn.Name = "pastebtn";
            this.pastebtn.Size = new System.Drawing.Size(23, 24);
            this.pastebtn.Text = "粘贴";
            this.pastebtn.Click += new System.EventHandler(this.pastebtn_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 27);
            // 
            // undoButton
            // 
            this.undoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.undoButton.Enabled = false;
            this.undoButton.Image = ((System.Drawing.Image)(resources.GetObject("undoButton.Image")));
            this.undoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.undoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.undoButton.Name = "undoButton";
            this.undoButton.Size = new System.Drawing.Size(23, 24);
            this.undoButton.Text = "撤销";
            this.undoButton.Click += new System.EventHandler(this.undoButton_Click);
            // 
            // redoButton
            // 
            this.redoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.redoButton.Enabled = false;
            this.redoButton.Image = ((System.Drawing.Image)(resources.GetObject("redoButton.Image")));
            this.redoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.redoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.redoButton.Name = "redoButton";
            this.redoButton.Size = new System.Drawing.Size(23, 24);
            this.redoButton.Text = "重做";
            this.redoButton.Click += new System.EventHandler(this.redoButton_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 27);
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
            this.tsbToolDefault.Click += new System.EventHandler(this.tsbToolDefault_Click);
            // 
            // tsbSelect
            // 
            this.tsbSelect.CheckOnClick = true;
            this.tsbSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(23, 24);
            this.tsbSelect.Text = "选择";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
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
            this.highLightTipBtn.Text = "跟踪提示";
            this.highLightTipBtn.Click += new System.EventHandler(this.highLightTipBtn_Click);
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
            this.crossLineButton.Click += new System.EventHandler(this.crossLineButton_Click);
            // 
            // tsbViewerGrid
            // 
            this.tsbViewerGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbViewerGrid.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbViewerGridSet});
            this.tsbViewerGrid.Image = ((System.Drawing.Image)(resources.GetObject("tsbViewerGrid.Image")));
            this.tsbViewerGrid.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbViewerGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbViewerGrid.Name = "tsbViewerGrid";
            this.tsbViewerGrid.Size = new System.Drawing.Size(31, 24);
            this.tsbViewerGrid.Text = "网格";
            this.tsbViewerGrid.ButtonClick += new System.EventHandler(this.gridTSSButton_ButtonClick);
            // 
            // tsbViewerGridSet
            // 
            this.tsbViewerGridSet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbViewerGridSet.Image = ((System.Drawing.Image)(resources.GetObject("tsbViewerGridSet.Image")));
            this.tsbViewerGridSet.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbViewerGridSet.Name = "tsbViewerGridSet";
            this.tsbViewerGridSet.Size = new System.Drawing.Size(123, 22);
            this.tsbViewerGridSet.Text = "网格参数";
            this.tsbViewerGridSet.Click += new System.EventHandler(this.settingGridTSMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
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
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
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
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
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
            this.tsbPan.Click += new System.EventHandler(this.tsbPan_Click);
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
            this.tsbViewWindow.Click += new System.EventHandler(this.tsbViewWindow_Click);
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
            this.tsbViewAll.Click += new System.EventHandler(this.tsbViewAll_Click);
            // 
            // undoViewButton
            // 
            this.undoViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.undoViewButton.Enabled = false;
            this.undoViewButton.Image = ((System.Drawing.Image)(resources.GetObject("undoViewButton.Image")));
            this.undoViewButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.undoViewButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.undoViewButton.Name = "undoViewButton";
            this.undoViewButton.Size = new System.Drawing.Size(23, 24);
            this.undoViewButton.Text = "回显";
            this.undoViewButton.Click += new System.EventHandler(this.undoViewButton_Click);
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
            this.tsbRedraw.Click += new System.EventHandler(this.tsbRedraw_Click);
            // 
            // tsbAntiAlias
            // 
            this.tsbAntiAlias.Checked = true;
            this.tsbAntiAlias.CheckOnClick = true;
            this.tsbAntiAlias.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbAntiAlias.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAntiAlias.Image = ((System.Drawing.Image)(resources.GetObject("tsbAntiAlias.Image")));
            this.tsbAntiAlias.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAntiAlias.Name = "tsbAntiAlias";
            this.tsbAntiAlias.Size = new System.Drawing.Size(24, 24);
            this.tsbAntiAlias.Text = "反走样";
            this.tsbAntiAlias.CheckStateChanged += new System.EventHandler(this.tsbAntiAlias_CheckStateChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // btnElementEmblishEnlage
            // 
            this.btnElementEmblishEnlage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnElementEmblishEnlage.Image = ((System.Drawing.Image)(resources.GetObject("btnElementEmblishEnlage.Image")));
            this.btnElementEmblishEnlage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnElementEmblishEnlage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnElementEmblishEnlage.Name = "btnElementEmblishEnlage";
            this.btnElementEmblishEnlage.Size = new System.Drawing.Size(23, 24);
            this.btnElementEmblishEnlage.Text = "放大图元属性";
            this.btnElementEmblishEnlage.Click += new System.EventHandler(this.zoominDecorationButton_Click);
            // 
            // btnElementEmbleshReduce
            // 
            this.btnElementEmbleshReduce.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnElementEmbleshReduce.Image = ((System.Drawing.Image)(resources.GetObject("btnElementEmbleshReduce.Image")));
            this.btnElementEmbleshReduce.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnElementEmbleshReduce.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnElementEmbleshReduce.Name = "btnElementEmbleshReduce";
            this.btnElementEmbleshReduce.Size = new System.Drawing.Size(23, 24);
            this.btnElementEmbleshReduce.Text = "缩小图元属性";
            this.btnElementEmbleshReduce.Click += new System.EventHandler(this.zoomoutDecorationButton_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 27);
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
            this.tsbCurveAdd.Click += new System.EventHandler(this.tsbCurveAdd_Click);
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
            this.sbtnPointAdd.Size = new System.Drawing.Size(31, 24);
            this.sbtnPointAdd.Text = "点";
            this.sbtnPointAdd.ButtonClick += new System.EventHandler(this.tsbPointAdd_Click);
            // 
            // tsbPointAdd
            // 
            this.tsbPointAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbPointAdd.Image")));
            this.tsbPointAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbPointAdd.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbPointAdd.Name = "tsbPointAdd";
            this.tsbPointAdd.Size = new System.Drawing.Size(113, 22);
            this.tsbPointAdd.Text = "点";
            this.tsbPointAdd.Click += new System.EventHandler(this.tsbPointAdd_Click);
            // 
            // fractionPointMenuItem
            // 
            this.fractionPointMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("fractionPointMenuItem.Image")));
            this.fractionPointMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fractionPointMenuItem.Name = "fractionPointMenuItem";
            this.fractionPointMenuItem.Size = new System.Drawing.Size(113, 22);
            this.fractionPointMenuItem.Text = "分数点";
            this.fractionPointMenuItem.Click += new System.EventHandler(this.fractionPointMenuItem_Click);
            // 
            // crossPointButton
            // 
            this.crossPointButton.Image = ((System.Drawing.Image)(resources.GetObject("crossPointButton.Image")));
            this.crossPointButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.crossPointButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.crossPointButton.Name = "crossPointButton";
            this.crossPointButton.Size = new System.Drawing.Size(113, 22);
            this.crossPointButton.Text = "十字点";
            this.crossPointButton.Click += new System.EventHandler(this.crossPointButton_Click);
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
            this.drawTextButton.Click += new System.EventHandler(this.drawTextButton_Click);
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
            this.tsbProportionAdd.Click += new System.EventHandler(this.tsbProportionAdd_Click);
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
            this.rectangularCSGridButton.Click += new System.EventHandler(this.rectangularCSGridButton_Click);
            // 
            // rectangularNetGridButton
            // 
            this.rectangularNetGridButton.CheckOnClick = true;
            this.rectangularNetGridButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rectangularNetGridButton.Image = ((System.Drawing.Image)(resources.GetObject("rectangularCSGridButton.Image")));
            this.rectangularNetGridButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.rectangularNetGridButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.rectangularNetGridButton.Name = "rectangularNetGridButton";
            this.rectangularNetGridButton.Size = new System.Drawing.Size(23, 24);
            this.rectangularNetGridButton.Text = "绘制经纬网";
            this.rectangularNetGridButton.Click += new System.EventHandler(this.rectangularNetGridButton_Click);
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
            this.drawRectangleButton.Click += new System.EventHandler(this.drawRectangleButton_Click);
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
            this.breakDirectButton.Click += new System.EventHandler(this.breakDirectButton_Click);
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
            this.breakCurveButton.Click += new System.EventHandler(this.breakCurveButton_Click);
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
            this.trimCurveButton.Click += new System.EventHandler(this.trimCurveButton_Click);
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
            this.linkCurveButton.Click += new System.EventHandler(this.linkCurveButton_Click);
            // 
            // closeCurveButton
            // 
            this.closeCurveButton.CheckOnClick = true;
            this.closeCurveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.closeCurveButton.Image = ((System.Drawing.Image)(resources.GetObject("closeCurveButton.Image")));
            this.closeCurveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeCurveButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.closeCurveButton.Name = "closeCurveButton";
            this.closeCurveButton.Size = new System.Drawing.Size(23, 24);
            this.closeCurveButton.Text = "闭合曲线首尾";
            this.closeCurveButton.ToolTipText = "闭合曲线首尾";
            this.closeCurveButton.Click += new System.EventHandler(this.closeCurveButton_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCurveNodeDensity,
            this.tsmiCurveRedundancy,
            this.tsmiCurveSmooth,
            this.tsmiConvert2Curve});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(33, 24);
            this.toolStripDropDownButton1.Text = "曲线处理";
            // 
            // tsmiCurveNodeDensity
            // 
            this.tsmiCurveNodeDensity.Name = "tsmiCurveNodeDensity";
            this.tsmiCurveNodeDensity.Size = new System.Drawing.Size(152, 22);
            this.tsmiCurveNodeDensity.Text = "曲线节点加密";
            this.tsmiCurveNodeDensity.Click += new System.EventHandler(this.curveDensityNodeButton_Click);
            // 
            // tsmiCurveRedundancy
            // 
            this.tsmiCurveRedundancy.Name = "tsmiCurveRedundancy";
            this.tsmiCurveRedundancy.Size = new System.Drawing.Size(152, 22);
            this.tsmiCurveRedundancy.Text = "曲线节点冗余";
            this.tsmiCurveRedundancy.Click += new System.EventHandler(this.curveRedundancyButton_Click);
            // 
            // tsmiCurveSmooth
            // 
            this.tsmiCurveSmooth.Name = "tsmiCurveSmooth";
            this.tsmiCurveSmooth.Size = new System.Drawing.Size(152, 22);
            this.tsmiCurveSmooth.Text = "曲线光滑";
            this.tsmiCurveSmooth.Click += new System.EventHandler(this.smoothCurveButton_Click);
            // 
            // tsmiConvert2Curve
            // 
            this.tsmiConvert2Curve.Name = "tsmiConvert2Curve";
            this.tsmiConvert2Curve.Size = new System.Drawing.Size(152, 22);
            this.tsmiConvert2Curve.Text = "转为曲线";
            this.tsmiConvert2Curve.Click += new System.EventHandler(this.tsbtnShape2Curve_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 27);
            // 
            // deleteNormalButton
            // 
            this.deleteNormalButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteNormalButton.Image = global::EltaVik.UCDraw.Properties.Resources.DeleteNorma16x16l;
            this.deleteNormalButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteNormalButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteNormalButton.Name = "deleteNormalButton";
            this.deleteNormalButton.Size = new System.Drawing.Size(23, 24);
            this.deleteNormalButton.Text = "删除";
            this.deleteNormalButton.Click += new System.EventHandler(this.deleteNormalButton_Click);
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
            this.deleteOutButton.Click += new System.EventHandler(this.deleteOutButton_Click);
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
            this.deleteInButton.Click += new System.EventHandler(this.deleteInButton_Click);
            // 
            // conditionButton
            // 
            this.conditionButton.CheckOnClick = true;
            this.conditionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.conditionButton.Image = ((System.Drawing.Image)(resources.GetObject("conditionButton.Image")));
            this.conditionButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.conditionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.conditionButton.Name = "conditionButton";
            this.conditionButton.Size = new System.Drawing.Size(23, 24);
            this.conditionButton.Text = "条件删除";
            this.conditionButton.Click += new System.EventHandler(this.conditionButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // btnMergeCurve
            // 
            this.btnMergeCurve.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMergeCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnMergeCurve.Image")));
            this.btnMergeCurve.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnMergeCurve.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMergeCurve.Name = "btnMergeCurve";
            this.btnMergeCurve.Size = new System.Drawing.Size(23, 24);
            this.btnMergeCurve.Text = "合并曲线";
            this.btnMergeCurve.Click += new System.EventHandler(this.btnMergeCurve_Click);
            // 
            // btnJoinCurves
            // 
            this.btnJoinCurves.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnJoinCurves.Image = ((System.Drawing.Image)(resources.GetObject("btnJoinCurves.Image")));
            this.btnJoinCurves.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnJoinCurves.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnJoinCurves.Name = "btnJoinCurves";
            this.btnJoinCurves.Size = new System.Drawing.Size(23, 24);
            this.btnJoinCurves.Text = "自动连接曲线";
            this.btnJoinCurves.Click += new System.EventHandler(this.btnJoinCurves_Click);
            // 
            // btnFaultBroaden
            // 
            this.btnFaultBroaden.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFaultBroaden.Image = ((System.Drawing.Image)(resources.GetObject("btnFaultBroaden.Image")));
            this.btnFaultBroaden.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFaultBroaden.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFaultBroaden.Name = "btnFaultBroaden";
            this.btnFaultBroaden.Size = new System.Drawing.Size(23, 24);
            this.btnFaultBroaden.Text = "断层外扩";
            this.btnFaultBroaden.Click += new System.EventHandler(this.btnFaultBroaden_Click);
            // 
            // btnFaultSimplyfy
            // 
            this.btnFaultSimplyfy.CheckOnClick = true;
            this.btnFaultSimplyfy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFaultSimplyfy.Image = ((System.Drawing.Image)(resources.GetObject("btnFaultSimplyfy.Image")));
            this.btnFaultSimplyfy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFaultSimplyfy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFaultSimplyfy.Name = "btnFaultSimplyfy";
            this.btnFaultSimplyfy.Size = new System.Drawing.Size(23, 24);
            this.btnFaultSimplyfy.Text = "断层简化";
            this.btnFaultSimplyfy.Click += new System.EventHandler(this.btnFaultSimplyfy_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 27);
            // 
            // btnDrawTop
            // 
            this.btnDrawTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDrawTop.Image = ((System.Drawing.Image)(resources.GetObject("btnDrawTop.Image")));
            this.btnDrawTop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDrawTop.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnDrawTop.Name = "btnDrawTop";
            this.btnDrawTop.Size = new System.Drawing.Size(23, 24);
            this.btnDrawTop.Text = "最上显示";
            this.btnDrawTop.ToolTipText = "最上显示";
            this.btnDrawTop.Click += new System.EventHandler(this.displaOrderTopButton_Click);
            // 
            // btnDrawBottom
            // 
            this.btnDrawBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDrawBottom.Image = ((System.Drawing.Image)(resources.GetObject("btnDrawBottom.Image")));
            this.btnDrawBottom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDrawBottom.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnDrawBottom.Name = "btnDrawBottom";
            this.btnDrawBottom.Size = new System.Drawing.Size(23, 24);
            this.btnDrawBottom.Text = "最下显示";
            this.btnDrawBottom.Click += new System.EventHandler(this.displayOrderBottomButton_Click);
            // 
            // btnDrawFront
            // 
            this.btnDrawFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDrawFront.Image = ((System.Drawing.Image)(resources.GetObject("btnDrawFront.Image")));
            this.btnDrawFront.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDrawFront.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnDrawFront.Name = "btnDrawFront";
            this.btnDrawFront.Size = new System.Drawing.Size(23, 24);
            this.btnDrawFront.Text = "上移一层";
            this.btnDrawFront.Click += new System.EventHandler(this.displayOrderFrontButton_Click);
            // 
            // btnDrawBack
            // 
            this.btnDrawBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDrawBack.Image = ((System.Drawing.Image)(resources.GetObject("btnDrawBack.Image")));
            this.btnDrawBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDrawBack.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnDrawBack.Name = "btnDrawBack";
            this.btnDrawBack.Size = new System.Drawing.Size(23, 24);
            this.btnDrawBack.Text = "下移一层";
            this.btnDrawBack.Click += new System.EventHandler(this.displayOrderBackButton_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 27);
            // 
            // btnAlignLeft
            // 
            this.btnAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAlignLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnAlignLeft.Image")));
            this.btnAlignLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAlignLeft.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnAlignLeft.Name = "btnAlignLeft";
            this.btnAlignLeft.Size = new System.Drawing.Size(23, 24);
            this.btnAlignLeft.Text = "左对齐";
            this.btnAlignLeft.Click += new System.EventHandler(this.leftAlignButton_Click);
            // 
            // btnAlignRight
            // 
            this.btnAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAlignRight.Image = ((System.Drawing.Image)(resources.GetObject("btnAlignRight.Image")));
            this.btnAlignRight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAlignRight.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnAlignRight.Name = "btnAlignRight";
            this.btnAlignRight.Size = new System.Drawing.Size(23, 24);
            this.btnAlignRight.Text = "右对齐";
            this.btnAlignRight.Click += new System.EventHandler(this.rightAlignButton_Click);
            // 
            // btnAlignTop
            // 
            this.btnAlignTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAlignTop.Image = ((System.Drawing.Image)(resources.GetObject("btnAlignTop.Image")));
            this.btnAlignTop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAlignTop.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnAlignTop.Name = "btnAlignTop";
            this.btnAlignTop.Size = new System.Drawing.Size(23, 24);
            this.btnAlignTop.Text = "顶对齐";
            this.btnAlignTop.Click += new System.EventHandler(this.topAlignButton_Click);
            // 
            // btnAlignBottom
            // 
            this.btnAlignBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAlignBottom.Image = ((System.Drawing.Image)(resources.GetObject("btnAlignBottom.Image")));
            this.btnAlignBottom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAlignBottom.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnAlignBottom.Name = "btnAlignBottom";
            this.btnAlignBottom.Size = new System.Drawing.Size(23, 24);
            this.btnAlignBottom.Text = "底对齐";
            this.btnAlignBottom.Click += new System.EventHandler(this.bottomAlignButton_Click);
            // 
            // btnAlignHorizonCenter
            // 
            this.btnAlignHorizonCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAlignHorizonCenter.Image = ((System.Drawing.Image)(resources.GetObject("btnAlignHorizonCenter.Image")));
            this.btnAlignHorizonCenter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAlignHorizonCenter.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnAlignHorizonCenter.Name = "btnAlignHorizonCenter";
            this.btnAlignHorizonCenter.Size = new System.Drawing.Size(23, 24);
            this.btnAlignHorizonCenter.Text = "居中对齐";
            this.btnAlignHorizonCenter.ToolTipText = "居中对齐";
            this.btnAlignHorizonCenter.Click += new System.EventHandler(this.hCenterAlignButton_Click);
            // 
            // btnAlignVerticalCenter
            // 
            this.btnAlignVerticalCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAlignVerticalCenter.Image = ((System.Drawing.Image)(resources.GetObject("btnAlignVerticalCenter.Image")));
            this.btnAlignVerticalCenter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnAlignVerticalCenter.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnAlignVerticalCenter.Name = "btnAlignVerticalCenter";
            this.btnAlignVerticalCenter.Size = new System.Drawing.Size(23, 19);
            this.btnAlignVerticalCenter.Text = "垂直居中";
            this.btnAlignVerticalCenter.Click += new System.EventHandler(this.vCenterAlignButton_Click);
            // 
            // btnMirrorVertical
            // 
            this.btnMirrorVertical.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMirrorVertical.Image = ((System.Drawing.Image)(resources.GetObject("btnMirrorVertical.Image")));
            this.btnMirrorVertical.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnMirrorVertical.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnMirrorVertical.Name = "btnMirrorVertical";
            this.btnMirrorVertical.Size = new System.Drawing.Size(23, 17);
            this.btnMirrorVertical.Text = "垂直镜像";
            this.btnMirrorVertical.Click += new System.EventHandler(this.verticalMirrorButton_Click);
            // 
            // btnMirrorHorizon
            // 
            this.btnMirrorHorizon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMirrorHorizon.Image = ((System.Drawing.Image)(resources.GetObject("btnMirrorHorizon.Image")));
            this.btnMirrorHorizon.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnMirrorHorizon.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnMirrorHorizon.Name = "btnMirrorHorizon";
            this.btnMirrorHorizon.Size = new System.Drawing.Size(23, 19);
            this.btnMirrorHorizon.Text = "水平镜像";
            this.btnMirrorHorizon.Click += new System.EventHandler(this.horizontalMirrorButton_Click);
            // 
            // reverseCurveButton
            // 
            this.reverseCurveButton.CheckOnClick = true;
            this.reverseCurveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.reverseCurveButton.Image = ((System.Drawing.Image)(resources.GetObject("reverseCurveButton.Image")));
            this.reverseCurveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reverseCurveButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.reverseCurveButton.Name = "reverseCurveButton";
            this.reverseCurveButton.Size = new System.Drawing.Size(23, 19);
            this.reverseCurveButton.Text = "反转曲线方向";
            this.reverseCurveButton.ToolTipText = "反转曲线方向";
            this.reverseCurveButton.Click += new System.EventHandler(this.reverseCurveButton_Click);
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
            this.moveCurveNameButton.Size = new System.Drawing.Size(23, 18);
            this.moveCurveNameButton.Text = "移动曲线内部名字";
            this.moveCurveNameButton.Click += new System.EventHandler(this.moveCurveNameButton_Click);
            // 
            // nameToZButton
            // 
            this.nameToZButton.CheckOnClick = true;
            this.nameToZButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nameToZButton.Image = ((System.Drawing.Image)(resources.GetObject("nameToZButton.Image")));
            this.nameToZButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.nameToZButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.nameToZButton.Name = "nameToZButton";
            this.nameToZButton.Size = new System.Drawing.Size(23, 19);
            this.nameToZButton.Text = "名称变为Z值";
            this.nameToZButton.ToolTipText = "名称变为Z值";
            this.nameToZButton.Click += new System.EventHandler(this.nameToZButton_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 38);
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
            this.tsbCopyImage.Size = new System.Drawing.Size(31, 19);
            this.tsbCopyImage.Text = "toolStripSplitButton1";
            this.tsbCopyImage.ToolTipText = "复制为图像";
            this.tsbCopyImage.ButtonClick += new System.EventHandler(this.rangeToImageButton_Click);
            // 
            // tsbCopyImageSelect
            // 
            this.tsbCopyImageSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbCopyImageSelect.Image")));
            this.tsbCopyImageSelect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbCopyImageSelect.Name = "tsbCopyImageSelect";
            this.tsbCopyImageSelect.Size = new System.Drawing.Size(126, 22);
            this.tsbCopyImageSelect.Text = "截取范围";
            this.tsbCopyImageSelect.Click += new System.EventHandler(this.rangeToImageButton_Click);
            // 
            // tsbCopyImageAll
            // 
            this.tsbCopyImageAll.Image = ((System.Drawing.Image)(resources.GetObject("tsbCopyImageAll.Image")));
            this.tsbCopyImageAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbCopyImageAll.Name = "tsbCopyImageAll";
            this.tsbCopyImageAll.Size = new System.Drawing.Size(126, 22);
            this.tsbCopyImageAll.Text = "截取全图";
            this.tsbCopyImageAll.Click += new System.EventHandler(this.copyAllToImageButton_Click);
            // 
            // tsbCopyImageWindow
            // 
            this.tsbCopyImageWindow.Image = ((System.Drawing.Image)(resources.GetObject("tsbCopyImageWindow.Image")));
            this.tsbCopyImageWindow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbCopyImageWindow.Name = "tsbCopyImageWindow";
            this.tsbCopyImageWindow.Size = new System.Drawing.Size(126, 22);
            this.tsbCopyImageWindow.Text = "截取窗口";
            this.tsbCopyImageWindow.Click += new System.EventHandler(this.copyWindowButton_Click);
            // 
            // btnScale
            // 
            this.btnScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnScale.Image = ((System.Drawing.Image)(resources.GetObject("btnScale.Image")));
            this.btnScale.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnScale.Name = "btnScale";
            this.btnScale.Size = new System.Drawing.Size(23, 19);
            this.btnScale.Text = "显示比例";
            this.btnScale.Click += new System.EventHandler(this.ratioButton_Click);
            // 
            // btnTest
            // 
            this.btnTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTest.Image = ((System.Drawing.Image)(resources.GetObject("btnTest.Image")));
            this.btnTest.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(23, 19);
            this.btnTest.Text = "toolStripButton1";
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 6);
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            // No image art ships with these files: blank placeholders stand for the 3 images the keys below name.
            this.imageListSmall.Images.AddRange(Enumerable.Range(0, 3).Select(i => new System.Drawing.Bitmap(16, 16)).ToArray());
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, "document_plain.png");
            this.imageListSmall.Images.SetKeyName(1, "preferences.png");
            this.imageListSmall.Images.SetKeyName(2, "information2.png");
            // 
            // tspArrange
            // 
            this.tspArrange.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.tspArrange.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tspArrange.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setProjectionButton,
            this.changeProjectionButton,
            this.coordinateSplitButton,
            this.toolStripSeparator16,
            this.toolStripDropDownButton5,
            this.toolStripDropDownButton2,
            this.toolStripDropDownButton3,
            this.toolStripDropDownButton4,
            this.toolStripSeparator12,
            this.surfaceProcessStripSplitButton1,
            this.toolStripSplitButton1,
            this.extendCurveTSSButton,
            this.selectButton,
            this.findAndReplaceButton,
            this.toolStripSplitButton2,
            this.fillButton,
            this.CurveNameStripSplitButton,
            this.otherTSSButton});
            this.tspArrange.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tspArrange.Location = new System.Drawing.Point(0, 27);
            this.tspArrange.Name = "tspArrange";
            this.tspArrange.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tspArrange.Size = new System.Drawing.Size(1351, 25);
            this.tspArrange.TabIndex = 4;
            this.tspArrange.Text = "toolStrip1";
            this.tspArrange.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tspArrange_MouseMove);
            // 
            // setProjectionButton
            // 
            this.setProjectionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.setProjectionButton.Image = ((System.Drawing.Image)(resources.GetObject("setProjectionButton.Image")));
            this.setProjectionButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.setProjectionButton.Name = "setProjectionButton";
            this.setProjectionButton.Size = new System.Drawing.Size(23, 22);
            this.setProjectionButton.Text = " 投影参数";
            this.setProjectionButton.Click += new System.EventHandler(this.setProjectionButton_Click);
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
            this.changeProjectionButton.Click += new System.EventHandler(this.changeProjectionButton_Click);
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
            this.changeCoordinateMenuItem.Click += new System.EventHandler(this.changeCoordinateMenuItem_Click);
            // 
            // xyChangeMenuItem
            // 
            this.xyChangeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("xyChangeMenuItem.Image")));
            this.xyChangeMenuItem.Name = "xyChangeMenuItem";
            this.xyChangeMenuItem.Size = new System.Drawing.Size(144, 26);
            this.xyChangeMenuItem.Text = "XY坐标交换";
            this.xyChangeMenuItem.Click += new System.EventHandler(this.xyChangeMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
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
            this.tsbClearPointProperty.Click += new System.EventHandler(this.tsbClearPointProperty_Click);
            // 
            // tsbSetPointProperty
            // 
            this.tsbSetPointProperty.Name = "tsbSetPointProperty";
            this.tsbSetPointProperty.Size = new System.Drawing.Size(172, 22);
            this.tsbSetPointProperty.Text = "设置点类个性";
            this.tsbSetPointProperty.Click += new System.EventHandler(this.tsbSetPointProperty_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(169, 6);
            // 
            // tsbClearCurveProperty
            // 
            this.tsbClearCurveProperty.CheckOnClick = true;
            this.tsbClearCurveProperty.Name = "tsbClearCurveProperty";
            this.tsbClearCurveProperty.Size = new System.Drawing.Size(172, 22);
            this.tsbClearCurveProperty.Text = "清除线类个性";
            this.tsbClearCurveProperty.Click += new System.EventHandler(this.tsbClearCurveProperty_Click);
            // 
            // tsbSetCurveProperty
            // 
            this.tsbSetCurveProperty.CheckOnClick = true;
            this.tsbSetCurveProperty.Name = "tsbSetCurveProperty";
            this.tsbSetCurveProperty.Size = new System.Drawing.Size(172, 22);
            this.tsbSetCurveProperty.Text = "设置线类个性";
            this.tsbSetCurveProperty.Click += new System.EventHandler(this.tsbSetCurveProperty_Click);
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
            this.tsbtnZColor.Click += new System.EventHandler(this.tsbtnZColor_Click);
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
            this.节点加密ToolStripMenuItem.Click += new System.EventHandler(this.curveDensityNodeButton_Click);
            // 
            // 节点冗余ToolStripMenuItem
            // 
            this.节点冗余ToolStripMenuItem.Name = "节点冗余ToolStripMenuItem";
            this.节点冗余ToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.节点冗余ToolStripMenuItem.Text = "节点冗余";
            this.节点冗余ToolStripMenuItem.Click += new System.EventHandler(this.curveRedundancyButton_Click);
            // 
            // 曲线光滑ToolStripMenuItem
            // 
            this.曲线光滑ToolStripMenuItem.Name = "曲线光滑ToolStripMenuItem";
            this.曲线光滑ToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.曲线光滑ToolStripMenuItem.Text = "曲线光滑";
            this.曲线光滑ToolStripMenuItem.Click += new System.EventHandler(this.smoothCurveButton_Click);
            // 
            // arcToCurveMenuItem
            // 
            this.arcToCurveMenuItem.Name = "arcToCurveMenuItem";
            this.arcToCurveMenuItem.Size = new System.Drawing.Size(139, 22);
            this.arcToCurveMenuItem.Text = "转换为曲线";
            this.arcToCurveMenuItem.Click += new System.EventHandler(this.arcToCurveMenuItem_Click);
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
            this.矩形ToolStripMenuItem.Click += new System.EventHandler(this.cutInByRectButton_Click);
            // 
            // 拾取ToolStripMenuItem
            // 
            this.拾取ToolStripMenuItem.Name = "拾取ToolStripMenuItem";
            this.拾取ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.拾取ToolStripMenuItem.Text = "拾取";
            this.拾取ToolStripMenuItem.Click += new System.EventHandler(this.pickupCutInButton_Click);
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
            this.矩形ToolStripMenuItem1.Click += new System.EventHandler(this.cutOutByRectButton_Click);
            // 
            // 拾取ToolStripMenuItem1
            // 
            this.拾取ToolStripMenuItem1.Name = "拾取ToolStripMenuItem1";
            this.拾取ToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.拾取ToolStripMenuItem1.Text = "拾取";
            this.拾取ToolStripMenuItem1.Click += new System.EventHandler(this.pickupCutOutButton_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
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
            this.calcVolumeStripMenuItem.Click += new System.EventHandler(this.calcVolumeStripMenuItem_Click);
            // 
            // setZOfSurfaceMenuItem
            // 
            this.setZOfSurfaceMenuItem.Name = "setZOfSurfaceMenuItem";
            this.setZOfSurfaceMenuItem.Size = new System.Drawing.Size(126, 22);
            this.setZOfSurfaceMenuItem.Text = "设置Z值";
            this.setZOfSurfaceMenuItem.Click += new System.EventHandler(this.setZOfSurfaceMenuItem_Click);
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
            this.contourMenuItem.Click += new System.EventHandler(this.contourMenuItem_Click);
            // 
            // surfaceSmoothMenuItem
            // 
            this.surfaceSmoothMenuItem.Name = "surfaceSmoothMenuItem";
            this.surfaceSmoothMenuItem.Size = new System.Drawing.Size(152, 22);
            this.surfaceSmoothMenuItem.Text = "曲面平滑";
            this.surfaceSmoothMenuItem.Click += new System.EventHandler(this.surfaceSmoothMenuItem_Click);
            // 
            // statisticsMenuItem
            // 
            this.statisticsMenuItem.Name = "statisticsMenuItem";
            this.statisticsMenuItem.Size = new System.Drawing.Size(152, 22);
            this.statisticsMenuItem.Text = "统计图";
            this.statisticsMenuItem.Click += new System.EventHandler(this.statisticsMenuItem_Click);
            // 
            // tsbEnableMeshPackage
            // 
            this.tsbEnableMeshPackage.Checked = true;
            this.tsbEnableMeshPackage.CheckOnClick = true;
            this.tsbEnableMeshPackage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbEnableMeshPackage.Name = "tsbEnableMeshPackage";
            this.tsbEnableMeshPackage.Size = new System.Drawing.Size(152, 22);
            this.tsbEnableMeshPackage.Text = "消除网格锯齿";
            this.tsbEnableMeshPackage.Click += new System.EventHandler(this.tsbEnableMeshPackage_Click);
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
            this.extendCurveTSSButton.ButtonClick += new System.EventHandler(this.extendCurveTSSButton_ButtonClick);
            // 
            // setExtendLengthMenuItem
            // 
            this.setExtendLengthMenuItem.Name = "setExtendLengthMenuItem";
            this.setExtendLengthMenuItem.Size = new System.Drawing.Size(152, 22);
            this.setExtendLengthMenuItem.Text = "设置延伸长度";
            this.setExtendLengthMenuItem.Click += new System.EventHandler(this.setExtendLengthMenuItem_Click);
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
            this.selectAllMenuItem.Click += new System.EventHandler(this.selectAllMenuItem_Click);
            // 
            // selectAllCurveMenuItem
            // 
            this.selectAllCurveMenuItem.Name = "selectAllCurveMenuItem";
            this.selectAllCurveMenuItem.Size = new System.Drawing.Size(152, 22);
            this.selectAllCurveMenuItem.Text = "全选所有曲线";
            this.selectAllCurveMenuItem.Click += new System.EventHandler(this.selectAllCurveMenuItem_Click);
            // 
            // selectAllPointMenuItem
            // 
            this.selectAllPointMenuItem.Name = "selectAllPointMenuItem";
            this.selectAllPointMenuItem.Size = new System.Drawing.Size(152, 22);
            this.selectAllPointMenuItem.Text = "全选所有点";
            this.selectAllPointMenuItem.Click += new System.EventHandler(this.selectAllPointMenuItem_Click);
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
            this.findAndReplaceButton.ButtonClick += new System.EventHandler(this.findAndReplaceButton_ButtonClick);
            // 
            // findMenuItem
            // 
            this.findMenuItem.Name = "findMenuItem";
            this.findMenuItem.Size = new System.Drawing.Size(126, 22);
            this.findMenuItem.Text = "查找";
            this.findMenuItem.Click += new System.EventHandler(this.findMenuItem_Click);
            // 
            // replaceMenuItem
            // 
            this.replaceMenuItem.Name = "replaceMenuItem";
            this.replaceMenuItem.Size = new System.Drawing.Size(126, 22);
            this.replaceMenuItem.Text = "替换";
            this.replaceMenuItem.Click += new System.EventHandler(this.replaceMenuItem_Click);
            // 
            // mathFindMenuItem
            // 
            this.mathFindMenuItem.Name = "mathFindMenuItem";
            this.mathFindMenuItem.Size = new System.Drawing.Size(126, 22);
            this.mathFindMenuItem.Text = "数学发现";
            this.mathFindMenuItem.Click += new System.EventHandler(this.mathFindMenuItem_Click);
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
            this.toolStripSplitButton2.Size = new System.Drawing.Size(49, 22);
            this.toolStripSplitButton2.Text = "校正";
            // 
            // twoCalibrationMenuItem
            // 
            this.twoCalibrationMenuItem.Name = "twoCalibrationMenuItem";
            this.twoCalibrationMenuItem.Size = new System.Drawing.Size(126, 22);
            this.twoCalibrationMenuItem.Text = "两点校正";
            this.twoCalibrationMenuItem.Click += new System.EventHandler(this.twoCalibrationMenuItem_Click);
            // 
            // fourCalibrationMenuItem
            // 
            this.fourCalibrationMenuItem.Name = "fourCalibrationMenuItem";
            this.fourCalibrationMenuItem.Size = new System.Drawing.Size(126, 22);
            this.fourCalibrationMenuItem.Text = "四点校正";
            this.fourCalibrationMenuItem.Click += new System.EventHandler(this.fourCalibrationMenuItem_Click);
            // 
            // fillButton
            // 
            this.fillButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fillButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fillByPointMenuItem});
            this.fillButton.Image = ((System.Drawing.Image)(resources.GetObject("fillButton.Image")));
            this.fillButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fillButton.Name = "fillButton";
            this.fillButton.Size = new System.Drawing.Size(46, 22);
            this.fillButton.Text = "填充";
            // 
            // fillByPointMenuItem
            // 
            this.fillByPointMenuItem.Name = "fillByPointMenuItem";
            this.fillByPointMenuItem.Size = new System.Drawing.Size(160, 22);
            this.fillByPointMenuItem.Text = "填充区域(交点)";
            this.fillByPointMenuItem.Click += new System.EventHandler(this.fillByPointMenuItem_Click);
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
            this.CurveNameStripSplitButton.Size = new System.Drawing.Size(98, 22);
            this.CurveNameStripSplitButton.Text = "曲线名称管理";
            // 
            // CurveNameSettingMenuItem
            // 
            this.CurveNameSettingMenuItem.Name = "CurveNameSettingMenuItem";
            this.CurveNameSettingMenuItem.Size = new System.Drawing.Size(191, 22);
            this.CurveNameSettingMenuItem.Text = "名称设置";
            this.CurveNameSettingMenuItem.Click += new System.EventHandler(this.CurveNameSettingMenuItem_Click);
            // 
            // NameToZMenuItem
            // 
            this.NameToZMenuItem.Name = "NameToZMenuItem";
            this.NameToZMenuItem.Size = new System.Drawing.Size(191, 22);
            this.NameToZMenuItem.Text = "名称变为z值";
            this.NameToZMenuItem.Click += new System.EventHandler(this.NameToZMenuItem_Click);
            // 
            // ZToNameToolStripMenuItem
            // 
            this.ZToNameToolStripMenuItem.Name = "ZToNameToolStripMenuItem";
            this.ZToNameToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.ZToNameToolStripMenuItem.Text = "Z值变为名称";
            this.ZToNameToolStripMenuItem.Click += new System.EventHandler(this.ZToNameToolStripMenuItem_Click);
            // 
            // EmptyNameCurveToolStripMenuItem
            // 
            this.EmptyNameCurveToolStripMenuItem.Name = "EmptyNameCurveToolStripMenuItem";
            this.EmptyNameCurveToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.EmptyNameCurveToolStripMenuItem.Text = "发现名字为空的曲线";
            this.EmptyNameCurveToolStripMenuItem.Click += new System.EventHandler(this.EmptyNameCurveToolStripMenuItem_Click);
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
            this.otherTSSButton.Size = new System.Drawing.Size(49, 22);
            this.otherTSSButton.Text = "其他";
            // 
            // zPositiveNegativeMenuItem
            // 
            this.zPositiveNegativeMenuItem.Name = "zPositiveNegativeMenuItem";
            this.zPositiveNegativeMenuItem.Size = new System.Drawing.Size(133, 22);
            this.zPositiveNegativeMenuItem.Text = "Z值正负号";
            this.zPositiveNegativeMenuItem.Click += new System.EventHandler(this.zPositiveNegativeMenuItem_Click);
            // 
            // BatchCutImageToolStripMenuItem
            // 
            this.BatchCutImageToolStripMenuItem.Name = "BatchCutImageToolStripMenuItem";
            this.BatchCutImageToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.BatchCutImageToolStripMenuItem.Text = "批量切图";
            this.BatchCutImageToolStripMenuItem.Click += new System.EventHandler(this.BatchCutImageToolStripMenuItem_Click);
            // 
            // batchFileTransformationMenuItem
            // 
            this.batchFileTransformationMenuItem.Name = "batchFileTransformationMenuItem";
            this.batchFileTransformationMenuItem.Size = new System.Drawing.Size(133, 22);
            this.batchFileTransformationMenuItem.Text = "批量转换";
            this.batchFileTransformationMenuItem.Click += new System.EventHandler(this.batchFileTransformationMenuItem_Click);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.kryptonDockableWorkspace);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 52);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(1351, 433);
            this.kryptonPanel1.TabIndex = 5;
            // 
            // kryptonDockableWorkspace
            // 
            this.kryptonDockableWorkspace.AutoHiddenHost = false;
            this.kryptonDockableWorkspace.CompactFlags = Krypton.Workspace.CompactFlags.RemoveEmptyCells;
            this.kryptonDockableWorkspace.ContainerBackStyle = Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.kryptonDockableWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonDockableWorkspace.Location = new System.Drawing.Point(0, 0);
            this.kryptonDockableWorkspace.Name = "kryptonDockableWorkspace";
            this.kryptonDockableWorkspace.Root.Children.AddRange(new System.ComponentModel.Component[] {
            this.kryptonWorkspaceCell1});
            this.kryptonDockableWorkspace.Root.UniqueName = "5462F66039D342065462F66039D34206";
            this.kryptonDockableWorkspace.Root.WorkspaceControl = this.kryptonDockableWorkspace;
            this.kryptonDockableWorkspace.ShowMaximizeButton = false;
            this.kryptonDockableWorkspace.Size = new System.Drawing.Size(1351, 433);
            this.kryptonDockableWorkspace.TabIndex = 2;
            this.kryptonDockableWorkspace.TabStop = true;
            // 
            // kryptonWorkspaceCell1
            // 
            this.kryptonWorkspaceCell1.AllowPageDrag = true;
            this.kryptonWorkspaceCell1.AllowTabFocus = false;
            this.kryptonWorkspaceCell1.Name = "kryptonWorkspaceCell1";
            this.kryptonWorkspaceCell1.NavigatorMode = Krypton.Navigator.NavigatorMode.BarTabGroup;
            this.kryptonWorkspaceCell1.Pages.AddRange(new Krypton.Navigator.KryptonPage[] {
            this.kryptonPage1});
            this.kryptonWorkspaceCell1.SelectedIndex = 0;
            this.kryptonWorkspaceCell1.UniqueName = "4878790FA50C427769B1DBEFCF47FD19";
            // 
            // kryptonPage1
            // 
            this.kryptonPage1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage1.Flags = 65534;
            this.kryptonPage1.LastVisibleSet = true;
            this.kryptonPage1.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage1.Name = "kryptonPage1";
            this.kryptonPage1.Size = new System.Drawing.Size(1351, 433);
            this.kryptonPage1.Text = "kryptonPage1";
            this.kryptonPage1.ToolTipTitle = "Page ToolTip";
            this.kryptonPage1.UniqueName = "D6AB92CC52A045BFF199421CABD1BB83";
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = Krypton.Toolkit.PaletteMode.Global;
            // 
            // btnFaultEdit
            // 
            this.btnFaultEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFaultEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnFaultEdit.Image")));
            this.btnFaultEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFaultEdit.Name = "btnFaultEdit";
            this.btnFaultEdit.Size = new System.Drawing.Size(24, 24);
            this.btnFaultEdit.Text = "断层处理";
            this.btnFaultEdit.Click += new System.EventHandler(this.btnFaultEdit_Click);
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
            this.sbtnEllipse.Image = ((System.Drawing.Image)(resources.GetObject("sbtnEllipse.Image")));
            this.sbtnEllipse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sbtnEllipse.ImageTransparentColor = System.Drawing.Color.Silver;
            this.sbtnEllipse.Name = "sbtnEllipse";
            this.sbtnEllipse.Size = new System.Drawing.Size(31, 24);
            this.sbtnEllipse.Text = "绘制椭圆/圆";
            this.sbtnEllipse.ButtonClick += new System.EventHandler(this.sbtnEllipse_ButtonClick);
            // 
            // btnEllipse
            // 
            this.btnEllipse.Image = ((System.Drawing.Image)(resources.GetObject("btnEllipse.Image")));
            this.btnEllipse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEllipse.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnEllipse.Name = "btnEllipse";
            this.btnEllipse.Size = new System.Drawing.Size(126, 22);
            this.btnEllipse.Text = "椭圆/圆";
            this.btnEllipse.ToolTipText = "椭圆/圆";
            this.btnEllipse.Click += new System.EventHandler(this.drawEllipseButton_Click);
            // 
            // btnArc
            // 
            this.btnArc.Image = ((System.Drawing.Image)(resources.GetObject("btnArc.Image")));
            this.btnArc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnArc.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnArc.Name = "btnArc";
            this.btnArc.Size = new System.Drawing.Size(126, 22);
            this.btnArc.Text = "弧形";
            this.btnArc.ToolTipText = "弧形";
            this.btnArc.Click += new System.EventHandler(this.drawArcButton_Click);
            // 
            // btnChord
            // 
            this.btnChord.Image = ((System.Drawing.Image)(resources.GetObject("btnChord.Image")));
            this.btnChord.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnChord.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnChord.Name = "btnChord";
            this.btnChord.Size = new System.Drawing.Size(126, 22);
            this.btnChord.Text = "弓形";
            this.btnChord.ToolTipText = "弓形";
            this.btnChord.Click += new System.EventHandler(this.drawChordButton_Click);
            // 
            // btnPie
            // 
            this.btnPie.Image = ((System.Drawing.Image)(resources.GetObject("btnPie.Image")));
            this.btnPie.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPie.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnPie.Name = "btnPie";
            this.btnPie.Size = new System.Drawing.Size(126, 22);
            this.btnPie.Text = "扇形";
            this.btnPie.ToolTipText = "扇形";
            this.btnPie.Click += new System.EventHandler(this.drawPieButton_Click);
            // 
            // btnEquilateral
            // 
            this.btnEquilateral.Image = ((System.Drawing.Image)(resources.GetObject("btnEquilateral.Image")));
            this.btnEquilateral.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEquilateral.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnEquilateral.Name = "btnEquilateral";
            this.btnEquilateral.Size = new System.Drawing.Size(126, 22);
            this.btnEquilateral.Text = "正五边形";
            this.btnEquilateral.ToolTipText = "正五边形";
            this.btnEquilateral.Click += new System.EventHandler(this.drawEquilateralButton_Click);
            // 
            // MainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1351, 485);
            this.ControlBox = false;
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this.tspArrange);
            this.Controls.Add(this.tspElement);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainView_FormClosing);
            this.Load += new System.EventHandler(this.MainView_Load);
            this.tspElement.ResumeLayout(false);
            this.tspElement.PerformLayout();
            this.tspArrange.ResumeLayout(false);
            this.tspArrange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDockableWorkspace)).EndInit();
            this.kryptonDockableWorkspace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell1)).EndInit();
            this.kryptonWorkspaceCell1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
