namespace UCDraw
{
    partial class LayerTree
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 組件設計器產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayerTree));
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("节点0");
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("节点0", new System.Windows.Forms.TreeNode[] {
            treeNode1});
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("节点1");
			this.tsbViewRedo = new System.Windows.Forms.ToolStrip();
			this.drpCheckAll = new System.Windows.Forms.ToolStripSplitButton();
			this.tsbCheckAll = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbCheckLock = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbCheckUnlock = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbCheckHide = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbCheckReverse = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbViewEdit = new System.Windows.Forms.ToolStripButton();
			this.tsbViewNotEdit = new System.Windows.Forms.ToolStripButton();
			this.tsbNotViewNotEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tspAddChildNode = new System.Windows.Forms.ToolStripSplitButton();
			this.tsbAddChildNode = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbAddNextNode = new System.Windows.Forms.ToolStripMenuItem();
			this.tspDeleteLayer = new System.Windows.Forms.ToolStripSplitButton();
			this.tsbDeleteLayer = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbDeleteLayerNull = new System.Windows.Forms.ToolStripMenuItem();
			this.showByTypeButton = new System.Windows.Forms.ToolStripButton();
			this.tsbViewUndo = new System.Windows.Forms.ToolStripButton();
			this.tsbViewRedo2 = new System.Windows.Forms.ToolStripButton();
			this.imlLayer = new System.Windows.Forms.ImageList(this.components);
			this.cmsLayerMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.removeEmbellishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyLayerEmbellish = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteLayerEmbellish = new System.Windows.Forms.ToolStripMenuItem();
			this.tsSepCustom = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.增加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addChildLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addSameLevelLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectAddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.复制层名ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDeleteLayerNull = new System.Windows.Forms.ToolStripMenuItem();
			this.saveActiveLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectFocusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectChildLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.topShowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bottomShowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.elementStatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.surveyLineStatisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wellStatisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trapStatisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.volumnStatisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.faultsStatisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layerStatiscToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbStatisticBlockElements = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAzimuth = new System.Windows.Forms.ToolStripMenuItem();
			this.ResourceCommentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiStaticRange = new System.Windows.Forms.ToolStripMenuItem();
			this.CrossPointStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiStaticWellInclination = new System.Windows.Forms.ToolStripMenuItem();
			this.circleCloseScaleStatistics = new System.Windows.Forms.ToolStripMenuItem();
			this.其他ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.separationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteInCurveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteOutCurveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.breakCurveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.extendCurveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FaultAutoMarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.conditionalDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imgStatus = new System.Windows.Forms.ImageList(this.components);
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.treeView = new UCDraw.TriStateTreeView();
			this.tsbViewRedo.SuspendLayout();
			this.cmsLayerMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// tsbViewRedo
			// 
			this.tsbViewRedo.Font = new System.Drawing.Font("Microsoft YaHei UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.tsbViewRedo.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsbViewRedo.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.tsbViewRedo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.drpCheckAll,
            this.tsbCheckReverse,
            this.toolStripSeparator1,
            this.tsbViewEdit,
            this.tsbViewNotEdit,
            this.tsbNotViewNotEdit,
            this.toolStripSeparator4,
            this.tspAddChildNode,
            this.tspDeleteLayer,
            this.showByTypeButton,
            this.tsbViewUndo,
            this.tsbViewRedo2});
			this.tsbViewRedo.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.tsbViewRedo.Location = new System.Drawing.Point(0, 0);
			this.tsbViewRedo.Name = "tsbViewRedo";
			this.tsbViewRedo.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.tsbViewRedo.Size = new System.Drawing.Size(771, 25);
			this.tsbViewRedo.TabIndex = 1;
			this.tsbViewRedo.Text = "图层";
			// 
			// drpCheckAll
			// 
			this.drpCheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.drpCheckAll.DoubleClickEnabled = true;
			this.drpCheckAll.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCheckAll,
            this.tsbCheckLock,
            this.tsbCheckUnlock,
            this.tsbCheckHide});
			this.drpCheckAll.Image = ((System.Drawing.Image)(resources.GetObject("drpCheckAll.Image")));
			this.drpCheckAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.drpCheckAll.ImageTransparentColor = System.Drawing.Color.White;
			this.drpCheckAll.Name = "drpCheckAll";
			this.drpCheckAll.Size = new System.Drawing.Size(44, 22);
			this.drpCheckAll.Text = "toolStripDropDownButton1";
			this.drpCheckAll.ToolTipText = "选择";
			this.drpCheckAll.ButtonClick += new System.EventHandler(this.drpCheckAll_ButtonClick);
			// 
			// tsbCheckAll
			// 
			this.tsbCheckAll.Image = ((System.Drawing.Image)(resources.GetObject("tsbCheckAll.Image")));
			this.tsbCheckAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbCheckAll.ImageTransparentColor = System.Drawing.Color.Silver;
			this.tsbCheckAll.Name = "tsbCheckAll";
			this.tsbCheckAll.Size = new System.Drawing.Size(256, 38);
			this.tsbCheckAll.Text = "全选";
			this.tsbCheckAll.Click += new System.EventHandler(this.tsbCheckAll_Click);
			// 
			// tsbCheckLock
			// 
			this.tsbCheckLock.Image = ((System.Drawing.Image)(resources.GetObject("tsbCheckLock.Image")));
			this.tsbCheckLock.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbCheckLock.ImageTransparentColor = System.Drawing.Color.Silver;
			this.tsbCheckLock.Name = "tsbCheckLock";
			this.tsbCheckLock.Size = new System.Drawing.Size(256, 38);
			this.tsbCheckLock.Text = "选择锁定层";
			this.tsbCheckLock.Click += new System.EventHandler(this.tsbCheckLock_Click);
			// 
			// tsbCheckUnlock
			// 
			this.tsbCheckUnlock.Image = ((System.Drawing.Image)(resources.GetObject("tsbCheckUnlock.Image")));
			this.tsbCheckUnlock.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbCheckUnlock.ImageTransparentColor = System.Drawing.Color.Silver;
			this.tsbCheckUnlock.Name = "tsbCheckUnlock";
			this.tsbCheckUnlock.Size = new System.Drawing.Size(256, 38);
			this.tsbCheckUnlock.Text = "选择可编辑层";
			this.tsbCheckUnlock.Click += new System.EventHandler(this.tsbCheckUnlock_Click);
			// 
			// tsbCheckHide
			// 
			this.tsbCheckHide.Image = ((System.Drawing.Image)(resources.GetObject("tsbCheckHide.Image")));
			this.tsbCheckHide.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbCheckHide.ImageTransparentColor = System.Drawing.Color.Silver;
			this.tsbCheckHide.Name = "tsbCheckHide";
			this.tsbCheckHide.Size = new System.Drawing.Size(256, 38);
			this.tsbCheckHide.Text = "选择隐藏层";
			this.tsbCheckHide.Click += new System.EventHandler(this.tsbCheckHide_Click);
			// 
			// tsbCheckReverse
			// 
			this.tsbCheckReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbCheckReverse.Image = ((System.Drawing.Image)(resources.GetObject("tsbCheckReverse.Image")));
			this.tsbCheckReverse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbCheckReverse.ImageTransparentColor = System.Drawing.Color.Silver;
			this.tsbCheckReverse.Name = "tsbCheckReverse";
			this.tsbCheckReverse.Size = new System.Drawing.Size(23, 22);
			this.tsbCheckReverse.Text = "反选";
			this.tsbCheckReverse.Click += new System.EventHandler(this.tsbCheckReverse_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbViewEdit
			// 
			this.tsbViewEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbViewEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsbViewEdit.Image")));
			this.tsbViewEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbViewEdit.ImageTransparentColor = System.Drawing.Color.Silver;
			this.tsbViewEdit.Name = "tsbViewEdit";
			this.tsbViewEdit.Size = new System.Drawing.Size(23, 22);
			this.tsbViewEdit.Text = "解锁图层";
			this.tsbViewEdit.Click += new System.EventHandler(this.tsbViewEdit_Click);
			// 
			// tsbViewNotEdit
			// 
			this.tsbViewNotEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbViewNotEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsbViewNotEdit.Image")));
			this.tsbViewNotEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbViewNotEdit.ImageTransparentColor = System.Drawing.Color.Silver;
			this.tsbViewNotEdit.Name = "tsbViewNotEdit";
			this.tsbViewNotEdit.Size = new System.Drawing.Size(23, 22);
			this.tsbViewNotEdit.Text = "锁定图层";
			this.tsbViewNotEdit.Click += new System.EventHandler(this.tsbViewNotEdit_Click);
			// 
			// tsbNotViewNotEdit
			// 
			this.tsbNotViewNotEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNotViewNotEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsbNotViewNotEdit.Image")));
			this.tsbNotViewNotEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbNotViewNotEdit.ImageTransparentColor = System.Drawing.Color.Silver;
			this.tsbNotViewNotEdit.Name = "tsbNotViewNotEdit";
			this.tsbNotViewNotEdit.Size = new System.Drawing.Size(23, 22);
			this.tsbNotViewNotEdit.Text = "隐藏图层";
			this.tsbNotViewNotEdit.Click += new System.EventHandler(this.tsbNotViewNotEdit_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// tspAddChildNode
			// 
			this.tspAddChildNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tspAddChildNode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddChildNode,
            this.tsbAddNextNode});
			this.tspAddChildNode.Image = ((System.Drawing.Image)(resources.GetObject("tspAddChildNode.Image")));
			this.tspAddChildNode.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tspAddChildNode.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tspAddChildNode.Name = "tspAddChildNode";
			this.tspAddChildNode.Size = new System.Drawing.Size(42, 22);
			this.tspAddChildNode.Text = "添加节点";
			this.tspAddChildNode.ButtonClick += new System.EventHandler(this.tspAddChildNode_ButtonClick);
			// 
			// tsbAddChildNode
			// 
			this.tsbAddChildNode.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.tsbAddChildNode.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddChildNode.Image")));
			this.tsbAddChildNode.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbAddChildNode.Name = "tsbAddChildNode";
			this.tsbAddChildNode.Size = new System.Drawing.Size(256, 38);
			this.tsbAddChildNode.Text = "添加子节点";
			this.tsbAddChildNode.Click += new System.EventHandler(this.tsbAddChildNode_Click);
			// 
			// tsbAddNextNode
			// 
			this.tsbAddNextNode.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.tsbAddNextNode.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddNextNode.Image")));
			this.tsbAddNextNode.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbAddNextNode.Name = "tsbAddNextNode";
			this.tsbAddNextNode.Size = new System.Drawing.Size(256, 38);
			this.tsbAddNextNode.Text = "添加同级节点";
			this.tsbAddNextNode.Click += new System.EventHandler(this.tsbAddNextNode_Click);
			// 
			// tspDeleteLayer
			// 
			this.tspDeleteLayer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tspDeleteLayer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDeleteLayer,
            this.tsbDeleteLayerNull});
			this.tspDeleteLayer.Image = ((System.Drawing.Image)(resources.GetObject("tspDeleteLayer.Image")));
			this.tspDeleteLayer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tspDeleteLayer.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tspDeleteLayer.Name = "tspDeleteLayer";
			this.tspDeleteLayer.Size = new System.Drawing.Size(43, 22);
			this.tspDeleteLayer.Text = "删除图层";
			this.tspDeleteLayer.ButtonClick += new System.EventHandler(this.tspDeleteLayer_ButtonClick);
			// 
			// tsbDeleteLayer
			// 
			this.tsbDeleteLayer.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteLayer.Image")));
			this.tsbDeleteLayer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbDeleteLayer.Name = "tsbDeleteLayer";
			this.tsbDeleteLayer.Size = new System.Drawing.Size(232, 38);
			this.tsbDeleteLayer.Text = "删除图层";
			this.tsbDeleteLayer.Click += new System.EventHandler(this.tspDeleteLayer_ButtonClick);
			// 
			// tsbDeleteLayerNull
			// 
			this.tsbDeleteLayerNull.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteLayerNull.Image")));
			this.tsbDeleteLayerNull.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbDeleteLayerNull.Name = "tsbDeleteLayerNull";
			this.tsbDeleteLayerNull.Size = new System.Drawing.Size(232, 38);
			this.tsbDeleteLayerNull.Text = "删除空图层";
			this.tsbDeleteLayerNull.Click += new System.EventHandler(this.tsbDeleteLayerNull_Click);
			// 
			// showByTypeButton
			// 
			this.showByTypeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.showByTypeButton.Image = ((System.Drawing.Image)(resources.GetObject("showByTypeButton.Image")));
			this.showByTypeButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.showByTypeButton.ImageTransparentColor = System.Drawing.Color.Silver;
			this.showByTypeButton.Name = "showByTypeButton";
			this.showByTypeButton.Size = new System.Drawing.Size(23, 22);
			this.showByTypeButton.Text = "按图层顺序显示";
			this.showByTypeButton.Click += new System.EventHandler(this.showByTypeButton_Click);
			// 
			// tsbViewUndo
			// 
			this.tsbViewUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbViewUndo.Image = ((System.Drawing.Image)(resources.GetObject("tsbViewUndo.Image")));
			this.tsbViewUndo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbViewUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbViewUndo.Name = "tsbViewUndo";
			this.tsbViewUndo.Size = new System.Drawing.Size(23, 22);
			this.tsbViewUndo.Text = "回退";
			this.tsbViewUndo.Click += new System.EventHandler(this.tsbViewUndo_Click);
			// 
			// tsbViewRedo2
			// 
			this.tsbViewRedo2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbViewRedo2.Image = global::EltaVik.UCDraw.Properties.Resources.fanghutuihui;
			this.tsbViewRedo2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsbViewRedo2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbViewRedo2.Name = "tsbViewRedo2";
			this.tsbViewRedo2.Size = new System.Drawing.Size(23, 22);
			this.tsbViewRedo2.Text = "重做";
			this.tsbViewRedo2.Click += new System.EventHandler(this.tsbViewRedo_Click);
			// 
			// imlLayer
			// 
			this.imlLayer.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlLayer.ImageStream")));
			// No image art ships with these files: blank placeholders stand for the 10 images the keys below name.
			this.imlLayer.Images.AddRange(Enumerable.Range(0, 10).Select(i => new System.Drawing.Bitmap(16, 16)).ToArray());
			this.imlLayer.TransparentColor = System.Drawing.Color.Transparent;
			this.imlLayer.Images.SetKeyName(0, "kejianLayer.png");
			this.imlLayer.Images.SetKeyName(1, "suodingLayer.png");
			this.imlLayer.Images.SetKeyName(2, "bukejianLayer.png");
			this.imlLayer.Images.SetKeyName(3, "Collapse");
			this.imlLayer.Images.SetKeyName(4, "Expand");
			this.imlLayer.Images.SetKeyName(5, "Collapse-");
			this.imlLayer.Images.SetKeyName(6, "Expand-");
			this.imlLayer.Images.SetKeyName(7, "jiesuotuceng.png");
			this.imlLayer.Images.SetKeyName(8, "suotuceng.png");
			this.imlLayer.Images.SetKeyName(9, "guanbituceng.png");
			// 
			// cmsLayerMenu
			// 
			this.cmsLayerMenu.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.cmsLayerMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.cmsLayerMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyLayerEmbellish,
            this.pasteLayerEmbellish,
            this.removeEmbellishToolStripMenuItem,
            this.tsSepCustom,
            this.toolStripSeparator2,
            this.增加ToolStripMenuItem,
            this.selectAddToolStripMenuItem,
            this.复制层名ToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.tsmiDeleteLayerNull,
            this.saveActiveLayerToolStripMenuItem,
            this.selectFocusToolStripMenuItem,
            this.selectChildLayerToolStripMenuItem,
            this.toolStripSeparator3,
            this.topShowToolStripMenuItem,
            this.bottomShowToolStripMenuItem,
            this.统计ToolStripMenuItem,
            this.其他ToolStripMenuItem});
			this.cmsLayerMenu.Name = "cmsLayerMenu";
			this.cmsLayerMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.cmsLayerMenu.Size = new System.Drawing.Size(235, 598);
			this.cmsLayerMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmsLayerMenu_Opening);
			// 
			// removeEmbellishToolStripMenuItem
			// 
			this.removeEmbellishToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.removeEmbellishToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("removeEmbellishToolStripMenuItem.Image")));
			this.removeEmbellishToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.removeEmbellishToolStripMenuItem.Name = "removeEmbellishToolStripMenuItem";
			this.removeEmbellishToolStripMenuItem.Size = new System.Drawing.Size(234, 36);
			this.removeEmbellishToolStripMenuItem.Text = "清空样式";
			this.removeEmbellishToolStripMenuItem.Click += new System.EventHandler(this.removeEmbellishToolStripMenuItem_Click);
			// 
			// copyLayerEmbellish
			// 
			this.copyLayerEmbellish.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.copyLayerEmbellish.Image = ((System.Drawing.Image)(resources.GetObject("copyLayerEmbellish.Image")));
			this.copyLayerEmbellish.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.copyLayerEmbellish.Name = "copyLayerEmbellish";
			this.copyLayerEmbellish.Size = new System.Drawing.Size(234, 36);
			this.copyLayerEmbellish.Text = "复制样式";
			this.copyLayerEmbellish.Click += new System.EventHandler(this.tsmiCopyLayerEmbellish_Click);
			// 
			// pasteLayerEmbellish
			// 
			this.pasteLayerEmbellish.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.pasteLayerEmbellish.Image = ((System.Drawing.Image)(resources.GetObject("pasteLayerEmbellish.Image")));
			this.pasteLayerEmbellish.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.pasteLayerEmbellish.Name = "pasteLayerEmbellish";
			this.pasteLayerEmbellish.Size = new System.Drawing.Size(234, 36);
			this.pasteLayerEmbellish.Text = "粘贴样式";
			this.pasteLayerEmbellish.Click += new System.EventHandler(this.pasteLayerEmbellish_Click);
			// 
			// tsSepCustom
			// 
			this.tsSepCustom.Name = "tsSepCustom";
			this.tsSepCustom.Size = new System.Drawing.Size(231, 6);
			this.tsSepCustom.Visible = false;
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(231, 6);
			// 
			// 增加ToolStripMenuItem
			// 
			this.增加ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addChildLayerToolStripMenuItem,
            this.addSameLevelLayerToolStripMenuItem});
			this.增加ToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.增加ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("增加ToolStripMenuItem.Image")));
			this.增加ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.增加ToolStripMenuItem.Name = "增加ToolStripMenuItem";
			this.增加ToolStripMenuItem.Size = new System.Drawing.Size(234, 36);
			this.增加ToolStripMenuItem.Text = "增加";
			// 
			// addChildLayerToolStripMenuItem
			// 
			this.addChildLayerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addChildLayerToolStripMenuItem.Image")));
			this.addChildLayerToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.addChildLayerToolStripMenuItem.Name = "addChildLayerToolStripMenuItem";
			this.addChildLayerToolStripMenuItem.Size = new System.Drawing.Size(232, 38);
			this.addChildLayerToolStripMenuItem.Text = "增加子层";
			this.addChildLayerToolStripMenuItem.Click += new System.EventHandler(this.addChildLayerToolStripMenuItem_Click);
			// 
			// addSameLevelLayerToolStripMenuItem
			// 
			this.addSameLevelLayerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addSameLevelLayerToolStripMenuItem.Image")));
			this.addSameLevelLayerToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.addSameLevelLayerToolStripMenuItem.Name = "addSameLevelLayerToolStripMenuItem";
			this.addSameLevelLayerToolStripMenuItem.Size = new System.Drawing.Size(232, 38);
			this.addSameLevelLayerToolStripMenuItem.Text = "增加同级层";
			this.addSameLevelLayerToolStripMenuItem.Click += new System.EventHandler(this.addSameLevelLayerToolStripMenuItem_Click);
			// 
			// selectAddToolStripMenuItem
			// 
			this.selectAddToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.selectAddToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("selectAddToolStripMenuItem.Image")));
			this.selectAddToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.selectAddToolStripMenuItem.Name = "selectAddToolStripMenuItem";
			this.selectAddToolStripMenuItem.Size = new System.Drawing.Size(234, 36);
			this.selectAddToolStripMenuItem.Text = "选择增加";
			this.selectAddToolStripMenuItem.Visible = false;
			this.selectAddToolStripMenuItem.Click += new System.EventHandler(this.selectAddToolStripMenuItem_Click);
			// 
			// 复制层名ToolStripMenuItem
			// 
			this.复制层名ToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.复制层名ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("复制层名ToolStripMenuItem.Image")));
			this.复制层名ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.复制层名ToolStripMenuItem.Name = "复制层名ToolStripMenuItem";
			this.复制层名ToolStripMenuItem.Size = new System.Drawing.Size(234, 36);
			this.复制层名ToolStripMenuItem.Text = "复制层名";
			this.复制层名ToolStripMenuItem.Visible = false;
			// 
			// renameToolStripMenuItem
			// 
			this.renameToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.renameToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("renameToolStripMenuItem.Image")));
			this.renameToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
			this.renameToolStripMenuItem.Size = new System.Drawing.Size(234, 36);
			this.renameToolStripMenuItem.Text = "更改层名";
			this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.deleteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
			this.deleteToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(234, 36);
			this.deleteToolStripMenuItem.Text = "删除";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// tsmiDeleteLayerNull
			// 
			this.tsmiDeleteLayerNull.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsmiDeleteLayerNull.Image = ((System.Drawing.Image)(resources.GetObject("tsmiDeleteLayerNull.Image")));
			this.tsmiDeleteLayerNull.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tsmiDeleteLayerNull.Name = "tsmiDeleteLayerNull";
			this.tsmiDeleteLayerNull.Size = new System.Drawing.Size(234, 36);
			this.tsmiDeleteLayerNull.Text = "删除空图层";
			this.tsmiDeleteLayerNull.Click += new System.EventHandler(this.tsbDeleteLayerNull_Click);
			// 
			// saveActiveLayerToolStripMenuItem
			// 
			this.saveActiveLayerToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.saveActiveLayerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveActiveLayerToolStripMenuItem.Image")));
			this.saveActiveLayerToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.saveActiveLayerToolStripMenuItem.Name = "saveActiveLayerToolStripMenuItem";
			this.saveActiveLayerToolStripMenuItem.Size = new System.Drawing.Size(234, 36);
			this.saveActiveLayerToolStripMenuItem.Text = "导出图层";
			this.saveActiveLayerToolStripMenuItem.Click += new System.EventHandler(this.saveActiveLayerToolStripMenuItem_Click);
			// 
			// selectFocusToolStripMenuItem
			// 
			this.selectFocusToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.selectFocusToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("selectFocusToolStripMenuItem.Image")));
			this.selectFocusToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.selectFocusToolStripMenuItem.Name = "selectFocusToolStripMenuItem";
			this.selectFocusToolStripMenuItem.Size = new System.Drawing.Size(234, 36);
			this.selectFocusToolStripMenuItem.Text = "选择图层图元";
			this.selectFocusToolStripMenuItem.Click += new System.EventHandler(this.selectFocusToolStripMenuItem_Click);
			// 
			// selectChildLayerToolStripMenuItem
			// 
			this.selectChildLayerToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.selectChildLayerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("selectChildLayerToolStripMenuItem.Image")));
			this.selectChildLayerToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.selectChildLayerToolStripMenuItem.Name = "selectChildLayerToolStripMenuItem";
			this.selectChildLayerToolStripMenuItem.Size = new System.Drawing.Size(234, 36);
			this.selectChildLayerToolStripMenuItem.Text = "选择子层图元";
			this.selectChildLayerToolStripMenuItem.Click += new System.EventHandler(this.selectChildLayerToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(231, 6);
			// 
			// topShowToolStripMenuItem
			// 
			this.topShowToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.topShowToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.topShowToolStripMenuItem.Name = "topShowToolStripMenuItem";
			this.topShowToolStripMenuItem.Size = new System.Drawing.Size(234, 36);
			this.topShowToolStripMenuItem.Text = "置顶";
			this.topShowToolStripMenuItem.Click += new System.EventHandler(this.topShowToolStripMenuItem_Click);
			// 
			// bottomShowToolStripMenuItem
			// 
			this.bottomShowToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bottomShowToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.bottomShowToolStripMenuItem.Name = "bottomShowToolStripMenuItem";
			this.bottomShowToolStripMenuItem.Size = new System.Drawing.Size(234, 36);
			this.bottomShowToolStripMenuItem.Text = "置底";
			this.bottomShowToolStripMenuItem.Click += new System.EventHandler(this.bottomShowToolStripMenuItem_Click);
			// 
			// 统计ToolStripMenuItem
			// 
			this.统计ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.elementStatToolStripMenuItem,
            this.surveyLineStatisToolStripMenuItem,
            this.wellStatisToolStripMenuItem,
            this.trapStatisToolStripMenuItem,
            this.volumnStatisToolStripMenuItem,
            this.faultsStatisToolStripMenuItem,
            this.layerStatiscToolStripMenuItem,
            this.tsbStatisticBlockElements,
            this.tsmiAzimuth,
            this.ResourceCommentToolStripMenuItem,
            this.tsmiStaticRange,
            this.CrossPointStatisticsToolStripMenuItem,
            this.tsmiStaticWellInclination,
            this.circleCloseScaleStatistics});
			this.统计ToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.统计ToolStripMenuItem.Name = "统计ToolStripMenuItem";
			this.统计ToolStripMenuItem.Size = new System.Drawing.Size(234, 36);
			this.统计ToolStripMenuItem.Text = "统计";
			// 
			// elementStatToolStripMenuItem
			// 
			this.elementStatToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.elementStatToolStripMenuItem.Name = "elementStatToolStripMenuItem";
			this.elementStatToolStripMenuItem.Size = new System.Drawing.Size(256, 38);
			this.elementStatToolStripMenuItem.Text = "元素统计";
			this.elementStatToolStripMenuItem.Click += new System.EventHandler(this.elementStatToolStripMenuItem_Click);
			// 
			// surveyLineStatisToolStripMenuItem
			// 
			this.surveyLineStatisToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.surveyLineStatisToolStripMenuItem.Name = "surveyLineStatisToolStripMenuItem";
			this.surveyLineStatisToolStripMenuItem.Size = new System.Drawing.Size(256, 38);
			this.surveyLineStatisToolStripMenuItem.Text = "测线统计";
			this.surveyLineStatisToolStripMenuItem.Click += new System.EventHandler(this.surveyLineStatisToolStripMenuItem_Click);
			// 
			// wellStatisToolStripMenuItem
			// 
			this.wellStatisToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.wellStatisToolStripMenuItem.Name = "wellStatisToolStripMenuItem";
			this.wellStatisToolStripMenuItem.Size = new System.Drawing.Size(256, 38);
			this.wellStatisToolStripMenuItem.Text = "井位统计";
			this.wellStatisToolStripMenuItem.Click += new System.EventHandler(this.wellStatisToolStripMenuItem_Click);
			// 
			// trapStatisToolStripMenuItem
			// 
			this.trapStatisToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.trapStatisToolStripMenuItem.Name = "trapStatisToolStripMenuItem";
			this.trapStatisToolStripMenuItem.Size = new System.Drawing.Size(256, 38);
			this.trapStatisToolStripMenuItem.Text = "构造统计";
			this.trapStatisToolStripMenuItem.Click += new System.EventHandler(this.trapStatisToolStripMenuItem_Click);
			// 
			// volumnStatisToolStripMenuItem
			// 
			this.volumnStatisToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.volumnStatisToolStripMenuItem.Name = "volumnStatisToolStripMenuItem";
			this.volumnStatisToolStripMenuItem.Size = new System.Drawing.Size(256, 38);
			this.volumnStatisToolStripMenuItem.Text = "体积统计";
			this.volumnStatisToolStripMenuItem.Click += new System.EventHandler(this.volumnStatisToolStripMenuItem_Click);
			// 
			// faultsStatisToolStripMenuItem
			// 
			this.faultsStatisToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.faultsStatisToolStripMenuItem.Name = "faultsStatisToolStripMenuItem";
			this.faultsStatisToolStripMenuItem.Size = new System.Drawing.Size(256, 38);
			this.faultsStatisToolStripMenuItem.Text = "断裂统计";
			this.faultsStatisToolStripMenuItem.Click += new System.EventHandler(this.faultsStatisToolStripMenuItem_Click);
			// 
			// layerStatiscToolStripMenuItem
			// 
			this.layerStatiscToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.layerStatiscToolStripMenuItem.Name = "layerStatiscToolStripMenuItem";
			this.layerStatiscToolStripMenuItem.Size = new System.Drawing.Size(256, 38);
			this.layerStatiscToolStripMenuItem.Text = "层位统计";
			this.layerStatiscToolStripMenuItem.Visible = false;
			this.layerStatiscToolStripMenuItem.Click += new System.EventHandler(this.layerStatiscToolStripMenuItem_Click);
			// 
			// tsbStatisticBlockElements
			// 
			this.tsbStatisticBlockElements.Name = "tsbStatisticBlockElements";
			this.tsbStatisticBlockElements.Size = new System.Drawing.Size(256, 38);
			this.tsbStatisticBlockElements.Text = "区域元素统计";
			this.tsbStatisticBlockElements.Click += new System.EventHandler(this.tsbStatisticBlockElements_Click);
			// 
			// tsmiAzimuth
			// 
			this.tsmiAzimuth.Name = "tsmiAzimuth";
			this.tsmiAzimuth.Size = new System.Drawing.Size(256, 38);
			this.tsmiAzimuth.Text = "方位角计算";
			this.tsmiAzimuth.Click += new System.EventHandler(this.tsmiAzimuth_Click);
			// 
			// ResourceCommentToolStripMenuItem
			// 
			this.ResourceCommentToolStripMenuItem.Name = "ResourceCommentToolStripMenuItem";
			this.ResourceCommentToolStripMenuItem.Size = new System.Drawing.Size(256, 38);
			this.ResourceCommentToolStripMenuItem.Text = "资源评价统计";
			this.ResourceCommentToolStripMenuItem.Click += new System.EventHandler(this.ResourceCommentToolStripMenuItem_Click);
			// 
			// tsmiStaticRange
			// 
			this.tsmiStaticRange.Name = "tsmiStaticRange";
			this.tsmiStaticRange.Size = new System.Drawing.Size(256, 38);
			this.tsmiStaticRange.Text = "范围关系统计";
			this.tsmiStaticRange.Click += new System.EventHandler(this.tsmiStaticRange_Click);
			// 
			// CrossPointStatisticsToolStripMenuItem
			// 
			this.CrossPointStatisticsToolStripMenuItem.Name = "CrossPointStatisticsToolStripMenuItem";
			this.CrossPointStatisticsToolStripMenuItem.Size = new System.Drawing.Size(256, 38);
			this.CrossPointStatisticsToolStripMenuItem.Text = "交点统计";
			this.CrossPointStatisticsToolStripMenuItem.Click += new System.EventHandler(this.CrossPointStatisticsToolStripMenuItem_Click);
			// 
			// tsmiStaticWellInclination
			// 
			this.tsmiStaticWellInclination.Name = "tsmiStaticWellInclination";
			this.tsmiStaticWellInclination.Size = new System.Drawing.Size(256, 38);
			this.tsmiStaticWellInclination.Text = "井点倾角统计";
			this.tsmiStaticWellInclination.Click += new System.EventHandler(this.tsmiStaticWellInclination_Click);
			// 
			// circleCloseScaleStatistics
			// 
			this.circleCloseScaleStatistics.Name = "circleCloseScaleStatistics";
			this.circleCloseScaleStatistics.Size = new System.Drawing.Size(256, 38);
			this.circleCloseScaleStatistics.Text = "圈闭规模统计";
			this.circleCloseScaleStatistics.Click += new System.EventHandler(this.circleCloseScaleStatistics_Click);
			// 
			// 其他ToolStripMenuItem
			// 
			this.其他ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.separationMenuItem,
            this.deleteInCurveMenuItem,
            this.deleteOutCurveMenuItem,
            this.breakCurveMenuItem,
            this.extendCurveMenuItem,
            this.FaultAutoMarkMenuItem,
            this.conditionalDeleteMenuItem});
			this.其他ToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.其他ToolStripMenuItem.Name = "其他ToolStripMenuItem";
			this.其他ToolStripMenuItem.Size = new System.Drawing.Size(234, 36);
			this.其他ToolStripMenuItem.Text = "其他";
			// 
			// separationMenuItem
			// 
			this.separationMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.separationMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("separationMenuItem.Image")));
			this.separationMenuItem.Name = "separationMenuItem";
			this.separationMenuItem.Size = new System.Drawing.Size(280, 38);
			this.separationMenuItem.Text = "拆分点与曲线";
			this.separationMenuItem.Click += new System.EventHandler(this.separationMenuItem_Click);
			// 
			// deleteInCurveMenuItem
			// 
			this.deleteInCurveMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.deleteInCurveMenuItem.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.deleteInCurveMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.deleteInCurveMenuItem.Name = "deleteInCurveMenuItem";
			this.deleteInCurveMenuItem.Size = new System.Drawing.Size(280, 38);
			this.deleteInCurveMenuItem.Text = "删除范围内图元";
			this.deleteInCurveMenuItem.Click += new System.EventHandler(this.deleteInCurveMenuItem_Click);
			// 
			// deleteOutCurveMenuItem
			// 
			this.deleteOutCurveMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.deleteOutCurveMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.deleteOutCurveMenuItem.Name = "deleteOutCurveMenuItem";
			this.deleteOutCurveMenuItem.Size = new System.Drawing.Size(280, 38);
			this.deleteOutCurveMenuItem.Text = "删除范围外图元";
			this.deleteOutCurveMenuItem.Click += new System.EventHandler(this.deleteOutCurveMenuItem_Click);
			// 
			// breakCurveMenuItem
			// 
			this.breakCurveMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.breakCurveMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.breakCurveMenuItem.Name = "breakCurveMenuItem";
			this.breakCurveMenuItem.Size = new System.Drawing.Size(280, 38);
			this.breakCurveMenuItem.Text = "切割曲线";
			this.breakCurveMenuItem.Click += new System.EventHandler(this.breakCurveMenuItem_Click);
			// 
			// extendCurveMenuItem
			// 
			this.extendCurveMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.extendCurveMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.extendCurveMenuItem.Name = "extendCurveMenuItem";
			this.extendCurveMenuItem.Size = new System.Drawing.Size(280, 38);
			this.extendCurveMenuItem.Text = "延伸曲线";
			this.extendCurveMenuItem.Click += new System.EventHandler(this.extendCurveMenuItem_Click);
			// 
			// FaultAutoMarkMenuItem
			// 
			this.FaultAutoMarkMenuItem.Name = "FaultAutoMarkMenuItem";
			this.FaultAutoMarkMenuItem.Size = new System.Drawing.Size(280, 38);
			this.FaultAutoMarkMenuItem.Text = "单线自动调向";
			this.FaultAutoMarkMenuItem.Click += new System.EventHandler(this.FaultAutoMarkMenuItem_Click);
			// 
			// conditionalDeleteMenuItem
			// 
			this.conditionalDeleteMenuItem.Name = "conditionalDeleteMenuItem";
			this.conditionalDeleteMenuItem.Size = new System.Drawing.Size(280, 38);
			this.conditionalDeleteMenuItem.Text = "条件删除";
			this.conditionalDeleteMenuItem.Click += new System.EventHandler(this.conditionalDeleteMenuItem_Click);
			// 
			// imgStatus
			// 
			this.imgStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgStatus.ImageStream")));
			// No image art ships with these files: blank placeholders stand for the 2 images the keys below name.
			this.imgStatus.Images.AddRange(Enumerable.Range(0, 2).Select(i => new System.Drawing.Bitmap(16, 16)).ToArray());
			this.imgStatus.TransparentColor = System.Drawing.Color.Transparent;
			this.imgStatus.Images.SetKeyName(0, "CheckBoxUnchecked.png");
			this.imgStatus.Images.SetKeyName(1, "CheckBoxChecked.png");
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			// No image art ships with these files: blank placeholders stand for the 16 images the keys below name.
			this.imageList2.Images.AddRange(Enumerable.Range(0, 16).Select(i => new System.Drawing.Bitmap(16, 16)).ToArray());
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "BugReport_32x32.png");
			this.imageList2.Images.SetKeyName(1, "Build_32x32.png");
			this.imageList2.Images.SetKeyName(2, "CSharp_32x32.png");
			this.imageList2.Images.SetKeyName(3, "ForceTesting_32x32.png");
			this.imageList2.Images.SetKeyName(4, "IDE_32x32.png");
			this.imageList2.Images.SetKeyName(5, "OperatingSystem_32x32.png");
			this.imageList2.Images.SetKeyName(6, "ProgrammingLanguage_32x32.png");
			this.imageList2.Images.SetKeyName(7, "Project_32x32.png");
			this.imageList2.Images.SetKeyName(8, "ProjectDirectory_32x32.png");
			this.imageList2.Images.SetKeyName(9, "ProjectFile_32x32.png");
			this.imageList2.Images.SetKeyName(10, "Scripts_32x32.png");
			this.imageList2.Images.SetKeyName(11, "ShowTestReport_32x32.png");
			this.imageList2.Images.SetKeyName(12, "Solution_32x32.png");
			this.imageList2.Images.SetKeyName(13, "Tag_32x32.png");
			this.imageList2.Images.SetKeyName(14, "Technology_32x32.png");
			this.imageList2.Images.SetKeyName(15, "VB_32x32.png");
			// 
			// treeView
			// 
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
			this.treeView.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.treeView.FullRowSelect = true;
			this.treeView.HideSelection = false;
			this.treeView.HotTracking = true;
			this.treeView.ID = -22255628;
			this.treeView.ImageIndex = 2;
			this.treeView.ImageList = this.imlLayer;
			this.treeView.Indent = 19;
			this.treeView.ItemHeight = 17;
			this.treeView.LabelEdit = true;
			this.treeView.Location = new System.Drawing.Point(0, 25);
			this.treeView.Margin = new System.Windows.Forms.Padding(6);
			this.treeView.Name = "treeView";
			this.treeView.NeedTriState = true;
			treeNode1.Name = "节点0";
			treeNode1.Text = "节点0";
			treeNode2.Name = "节点0";
			treeNode2.StateImageIndex = 1;
			treeNode2.Text = "节点0";
			treeNode3.Name = "节点1";
			treeNode3.Text = "节点1";
			this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3});
			this.treeView.SelectedImageIndex = 0;
			this.treeView.ShowRootLines = false;
			this.treeView.Size = new System.Drawing.Size(771, 687);
			this.treeView.StateImageList = this.imgStatus;
			this.treeView.TabIndex = 2;
			this.treeView.TabStop = false;
			this.treeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_BeforeLabelEdit);
			this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
			this.treeView.Leave += new System.EventHandler(this.treeView_Leave);
			this.treeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseClick);
			this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
			// 
			// LayerTree
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.treeView);
			this.Controls.Add(this.tsbViewRedo);
			this.Margin = new System.Windows.Forms.Padding(6);
			this.Name = "LayerTree";
			this.Size = new System.Drawing.Size(771, 712);
			this.tsbViewRedo.ResumeLayout(false);
			this.tsbViewRedo.PerformLayout();
			this.cmsLayerMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip tsbViewRedo;
        private System.Windows.Forms.ToolStripSplitButton drpCheckAll;
        private System.Windows.Forms.ToolStripMenuItem tsbCheckAll;
        private System.Windows.Forms.ToolStripMenuItem tsbCheckLock;
        private System.Windows.Forms.ToolStripMenuItem tsbCheckUnlock;
        private System.Windows.Forms.ToolStripMenuItem tsbCheckHide;
        private System.Windows.Forms.ToolStripButton tsbCheckReverse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbViewEdit;
        private System.Windows.Forms.ToolStripButton tsbViewNotEdit;
        private System.Windows.Forms.ToolStripButton tsbNotViewNotEdit;
        private System.Windows.Forms.ToolStripSplitButton tspAddChildNode;
        private System.Windows.Forms.ToolStripMenuItem tsbAddChildNode;
        private System.Windows.Forms.ToolStripMenuItem tsbAddNextNode;
        private System.Windows.Forms.ToolStripSplitButton tspDeleteLayer;
        private System.Windows.Forms.ToolStripMenuItem tsbDeleteLayer;
        private TriStateTreeView treeView;
        private System.Windows.Forms.ContextMenuStrip cmsLayerMenu;
        private System.Windows.Forms.ToolStripMenuItem copyLayerEmbellish;
        private System.Windows.Forms.ToolStripMenuItem pasteLayerEmbellish;
        private System.Windows.Forms.ToolStripMenuItem removeEmbellishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 增加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAddToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复制层名ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveActiveLayerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectFocusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectChildLayerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem topShowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomShowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem elementStatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addChildLayerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addSameLevelLayerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem surveyLineStatisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wellStatisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trapStatisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem volumnStatisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem faultsStatisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem layerStatiscToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 其他ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem separationMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteInCurveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteOutCurveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem breakCurveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extendCurveMenuItem;
        private System.Windows.Forms.ToolStripButton showByTypeButton;
        private System.Windows.Forms.ToolStripMenuItem tsbDeleteLayerNull;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteLayerNull;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ImageList imlLayer;
        private System.Windows.Forms.ToolStripMenuItem tsbStatisticBlockElements;
        private System.Windows.Forms.ToolStripMenuItem tsmiAzimuth;
        private System.Windows.Forms.ToolStripSeparator tsSepCustom;
        private System.Windows.Forms.ToolStripMenuItem FaultAutoMarkMenuItem;
        private System.Windows.Forms.ImageList imgStatus;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ToolStripMenuItem ResourceCommentToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbViewUndo;
        private System.Windows.Forms.ToolStripButton tsbViewRedo2;
        private System.Windows.Forms.ToolStripMenuItem tsmiStaticRange;
        private System.Windows.Forms.ToolStripMenuItem CrossPointStatisticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiStaticWellInclination;
        private System.Windows.Forms.ToolStripMenuItem conditionalDeleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem circleCloseScaleStatistics;
    }
}
