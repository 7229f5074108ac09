namespace UCDraw
{
    partial class PanelProperty
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    EltaVikDrawLib.EltaVikLib.RemoveClipboardFormatListener(this.Handle);
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] { "1", "属性", "线" }, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] { "2", "基本属性", "线" }, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelProperty));
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] { "1", "基本属性", "点" }, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] { "2", "符号", "样式" }, -1);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lsvLayer = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.ppgLayer = new System.Windows.Forms.PropertyGrid();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tsLayerToolBar = new System.Windows.Forms.ToolStrip();
            this.tsbtnLayerStyleLibrary = new System.Windows.Forms.ToolStripButton();
            this.tsbLayerPropAddLine = new System.Windows.Forms.ToolStripDropDownButton();
            this.NormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HeadTailNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CenterLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CenterAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AnyPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChainageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SymbolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HeadSymbolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TailSymbolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DoubleSymbolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ManySymbolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SymbolFillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GradientColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbLayerPropAddPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLayerPropCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbLayerPropPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLayerPropMoveUp = new System.Windows.Forms.ToolStripButton();
            this.tsbLayerPropMoveDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLayerPropDel = new System.Windows.Forms.ToolStripButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitElement = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lsvElement = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.splitElementGrid = new System.Windows.Forms.SplitContainer();
            this.ppgElement = new System.Windows.Forms.PropertyGrid();
            this.ppgData = new EltaVik.UCDraw.Custom.DrawerPropertyGrid();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsbElementSortGrouop = new System.Windows.Forms.ToolStripButton();
            this.tsbElementSortAsc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.tsElementToolBar = new System.Windows.Forms.ToolStrip();
            this.tsbtnElementStyleLibrary = new System.Windows.Forms.ToolStripButton();
            this.tsbElementPropAddLine = new System.Windows.Forms.ToolStripDropDownButton();
            this.ElementNormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名字ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ElementHeadTailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ElementCenterLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ElementCenterAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ElementAnyPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ElementChainageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.符号标记ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ElementHeadSymbolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ElementTailSymbolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ElementDoubleSymbolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ElementManySymbolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ElementSymbolFillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.符号ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ElementGradientColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbElementPropAddPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbElementPropCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbElementPropPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbElementPropMoveUp = new System.Windows.Forms.ToolStripButton();
            this.tsbElementPropMoveDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbElementPropDel = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tsLayerToolBar.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitElement)).BeginInit();
            this.splitElement.Panel1.SuspendLayout();
            this.splitElement.Panel2.SuspendLayout();
            this.splitElement.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitElementGrid)).BeginInit();
            this.splitElementGrid.Panel1.SuspendLayout();
            this.splitElementGrid.Panel2.SuspendLayout();
            this.splitElementGrid.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.tsElementToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lsvLayer);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ppgLayer);
            this.splitContainer1.Size = new System.Drawing.Size(327, 572);
            this.splitContainer1.SplitterDistance = 206;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // lsvLayer
            // 
            this.lsvLayer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvLayer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lsvLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvLayer.FullRowSelect = true;
            this.lsvLayer.GridLines = true;
            this.lsvLayer.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lsvLayer.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.lsvLayer.Location = new System.Drawing.Point(0, 0);
            this.lsvLayer.Margin = new System.Windows.Forms.Padding(4);
            this.lsvLayer.Name = "lsvLayer";
            this.lsvLayer.Size = new System.Drawing.Size(327, 206);
            this.lsvLayer.TabIndex = 1;
            this.lsvLayer.UseCompatibleStateImageBehavior = false;
            this.lsvLayer.View = System.Windows.Forms.View.Details;
            this.lsvLayer.SelectedIndexChanged += new System.EventHandler(this.lsvCurve_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "名称";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "类型";
            this.columnHeader3.Width = 40;
            // 
            // ppgLayer
            // 
            this.ppgLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ppgLayer.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ppgLayer.Location = new System.Drawing.Point(0, 0);
            this.ppgLayer.Margin = new System.Windows.Forms.Padding(4);
            this.ppgLayer.Name = "ppgLayer";
            this.ppgLayer.Size = new System.Drawing.Size(327, 361);
            this.ppgLayer.TabIndex = 0;
            this.ppgLayer.ToolbarVisible = false;
            this.ppgLayer.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.ppgLayer_PropertyValueChanged);
            this.ppgLayer.SelectedObjectsChanged += new System.EventHandler(this.ppgLayer_SelectedObjectsChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(335, 627);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer1);
            this.tabPage1.Controls.Add(this.tsLayerToolBar);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(327, 597);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "图层属性";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tsLayerToolBar
            // 
            this.tsLayerToolBar.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsLayerToolBar.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsLayerToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsLayerToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnLayerStyleLibrary,
            this.tsbLayerPropAddLine,
            this.tsbLayerPropAddPoint,
            this.toolStripSeparator3,
            this.tsbLayerPropCopy,
            this.tsbLayerPropPaste,
            this.toolStripSeparator2,
            this.tsbLayerPropMoveUp,
            this.tsbLayerPropMoveDown,
            this.toolStripSeparator4,
            this.tsbLayerPropDel});
            this.tsLayerToolBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsLayerToolBar.Location = new System.Drawing.Point(0, 0);
            this.tsLayerToolBar.Name = "tsLayerToolBar";
            this.tsLayerToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsLayerToolBar.Size = new System.Drawing.Size(327, 25);
            this.tsLayerToolBar.TabIndex = 0;
            this.tsLayerToolBar.Text = "toolStrip1";
            // 
            // tsbtnLayerStyleLibrary
            // 
            this.tsbtnLayerStyleLibrary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnLayerStyleLibrary.Image = EltaVik.UCDraw.Properties.Resources.yangshiku32X32;
            this.tsbtnLayerStyleLibrary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnLayerStyleLibrary.Name = "tsbtnLayerStyleLibrary";
            this.tsbtnLayerStyleLibrary.Size = new System.Drawing.Size(23, 22);
            this.tsbtnLayerStyleLibrary.Text = "样式库";
            this.tsbtnLayerStyleLibrary.Click += new System.EventHandler(this.tsbtnLayerStyleLibrary_Click);
            // 
            // tsbLayerPropAddLine
            // 
            this.tsbLayerPropAddLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLayerPropAddLine.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NormalToolStripMenuItem,
            this.NameToolStripMenuItem,
            this.SymbolToolStripMenuItem,
            this.FillToolStripMenuItem});
            this.tsbLayerPropAddLine.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsbLayerPropAddLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayerPropAddLine.Image")));
            this.tsbLayerPropAddLine.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbLayerPropAddLine.Name = "tsbLayerPropAddLine";
            this.tsbLayerPropAddLine.Size = new System.Drawing.Size(29, 22);
            this.tsbLayerPropAddLine.Text = "添加线属性";
            // 
            // NormalToolStripMenuItem
            // 
            this.NormalToolStripMenuItem.Name = "NormalToolStripMenuItem";
            this.NormalToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.NormalToolStripMenuItem.Text = "常规";
            this.NormalToolStripMenuItem.Click += new System.EventHandler(this.NormalToolStripMenuItem_Click);
            // 
            // NameToolStripMenuItem
            // 
            this.NameToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HeadTailNameToolStripMenuItem,
            this.CenterLineToolStripMenuItem,
            this.CenterAreaToolStripMenuItem,
            this.AnyPositionToolStripMenuItem,
            this.ChainageToolStripMenuItem});
            this.NameToolStripMenuItem.Name = "NameToolStripMenuItem";
            this.NameToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.NameToolStripMenuItem.Text = "名字";
            // 
            // HeadTailNameToolStripMenuItem
            // 
            this.HeadTailNameToolStripMenuItem.Name = "HeadTailNameToolStripMenuItem";
            this.HeadTailNameToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.HeadTailNameToolStripMenuItem.Text = "首尾名";
            this.HeadTailNameToolStripMenuItem.Click += new System.EventHandler(this.HeadTailNameToolStripMenuItem_Click);
            // 
            // CenterLineToolStripMenuItem
            // 
            this.CenterLineToolStripMenuItem.Name = "CenterLineToolStripMenuItem";
            this.CenterLineToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.CenterLineToolStripMenuItem.Text = "线中心";
            this.CenterLineToolStripMenuItem.Click += new System.EventHandler(this.CenterLineToolStripMenuItem_Click);
            // 
            // CenterAreaToolStripMenuItem
            // 
            this.CenterAreaToolStripMenuItem.Name = "CenterAreaToolStripMenuItem";
            this.CenterAreaToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.CenterAreaToolStripMenuItem.Text = "区域中心";
            this.CenterAreaToolStripMenuItem.Click += new System.EventHandler(this.CenterAreaToolStripMenuItem_Click);
            // 
            // AnyPositionToolStripMenuItem
            // 
            this.AnyPositionToolStripMenuItem.Name = "AnyPositionToolStripMenuItem";
            this.AnyPositionToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.AnyPositionToolStripMenuItem.Text = "任意位置";
            this.AnyPositionToolStripMenuItem.Click += new System.EventHandler(this.AnyPositionToolStripMenuItem_Click);
            // 
            // ChainageToolStripMenuItem
            // 
            this.ChainageToolStripMenuItem.Name = "ChainageToolStripMenuItem";
            this.ChainageToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.ChainageToolStripMenuItem.Text = "桩号";
            this.ChainageToolStripMenuItem.Click += new System.EventHandler(this.ChainageToolStripMenuItem_Click);
            // 
            // SymbolToolStripMenuItem
            // 
            this.SymbolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HeadSymbolToolStripMenuItem,
            this.TailSymbolToolStripMenuItem,
            this.DoubleSymbolToolStripMenuItem,
            this.ManySymbolToolStripMenuItem});
            this.SymbolToolStripMenuItem.Name = "SymbolToolStripMenuItem";
            this.SymbolToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.SymbolToolStripMenuItem.Text = "符号标记";
            // 
            // HeadSymbolToolStripMenuItem
            // 
            this.HeadSymbolToolStripMenuItem.Name = "HeadSymbolToolStripMenuItem";
            this.HeadSymbolToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.HeadSymbolToolStripMenuItem.Text = "首符号";
            this.HeadSymbolToolStripMenuItem.Click += new System.EventHandler(this.HeadSymbolToolStripMenuItem_Click);
            // 
            // TailSymbolToolStripMenuItem
            // 
            this.TailSymbolToolStripMenuItem.Name = "TailSymbolToolStripMenuItem";
            this.TailSymbolToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.TailSymbolToolStripMenuItem.Text = "尾符号";
            this.TailSymbolToolStripMenuItem.Click += new System.EventHandler(this.TailSymbolToolStripMenuItem_Click);
            // 
            // DoubleSymbolToolStripMenuItem
            // 
            this.DoubleSymbolToolStripMenuItem.Name = "DoubleSymbolToolStripMenuItem";
            this.DoubleSymbolToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.DoubleSymbolToolStripMenuItem.Text = "双符号";
            this.DoubleSymbolToolStripMenuItem.Click += new System.EventHandler(this.DoubleSymbolToolStripMenuItem_Click);
            // 
            // ManySymbolToolStripMenuItem
            // 
            this.ManySymbolToolStripMenuItem.Name = "ManySymbolToolStripMenuItem";
            this.ManySymbolToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.ManySymbolToolStripMenuItem.Text = "多符号";
            this.ManySymbolToolStripMenuItem.Click += new System.EventHandler(this.ManySymbolToolStripMenuItem_Click);
            // 
            // FillToolStripMenuItem
            // 
            this.FillToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SymbolFillToolStripMenuItem,
            this.GradientColorToolStripMenuItem});
            this.FillToolStripMenuItem.Name = "FillToolStripMenuItem";
            this.FillToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.FillToolStripMenuItem.Text = "填充";
            // 
            // SymbolFillToolStripMenuItem
            // 
            this.SymbolFillToolStripMenuItem.Name = "SymbolFillToolStripMenuItem";
            this.SymbolFillToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.SymbolFillToolStripMenuItem.Text = "符号";
            this.SymbolFillToolStripMenuItem.Click += new System.EventHandler(this.SymbolFillToolStripMenuItem_Click);
            // 
            // GradientColorToolStripMenuItem
            // 
            this.GradientColorToolStripMenuItem.Name = "GradientColorToolStripMenuItem";
            this.GradientColorToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.GradientColorToolStripMenuItem.Text = "渐变色";
            this.GradientColorToolStripMenuItem.Click += new System.EventHandler(this.GradientColorToolStripMenuItem_Click);
            // 
            // tsbLayerPropAddPoint
            // 
            this.tsbLayerPropAddPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLayerPropAddPoint.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayerPropAddPoint.Image")));
            this.tsbLayerPropAddPoint.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbLayerPropAddPoint.Name = "tsbLayerPropAddPoint";
            this.tsbLayerPropAddPoint.Size = new System.Drawing.Size(23, 22);
            this.tsbLayerPropAddPoint.Text = "添加点属性";
            this.tsbLayerPropAddPoint.Click += new System.EventHandler(this.tsbLayerPropAddPoint_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbLayerPropCopy
            // 
            this.tsbLayerPropCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLayerPropCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayerPropCopy.Image")));
            this.tsbLayerPropCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLayerPropCopy.Name = "tsbLayerPropCopy";
            this.tsbLayerPropCopy.Size = new System.Drawing.Size(23, 22);
            this.tsbLayerPropCopy.Text = "复制";
            this.tsbLayerPropCopy.Click += new System.EventHandler(this.tsbLayerPropCopy_Click);
            // 
            // tsbLayerPropPaste
            // 
            this.tsbLayerPropPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLayerPropPaste.Enabled = false;
            this.tsbLayerPropPaste.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayerPropPaste.Image")));
            this.tsbLayerPropPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLayerPropPaste.Name = "tsbLayerPropPaste";
            this.tsbLayerPropPaste.Size = new System.Drawing.Size(23, 22);
            this.tsbLayerPropPaste.Text = "粘贴";
            this.tsbLayerPropPaste.Click += new System.EventHandler(this.tsbLayerPropPaste_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbLayerPropMoveUp
            // 
            this.tsbLayerPropMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLayerPropMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayerPropMoveUp.Image")));
            this.tsbLayerPropMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLayerPropMoveUp.Name = "tsbLayerPropMoveUp";
            this.tsbLayerPropMoveUp.Size = new System.Drawing.Size(23, 22);
            this.tsbLayerPropMoveUp.Text = "上移";
            this.tsbLayerPropMoveUp.Click += new System.EventHandler(this.tsbLayerPropMoveUp_Click);
            // 
            // tsbLayerPropMoveDown
            // 
            this.tsbLayerPropMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLayerPropMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("tsbLayerPropMoveDown.Image")));
            this.tsbLayerPropMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLayerPropMoveDown.Name = "tsbLayerPropMoveDown";
            this.tsbLayerPropMoveDown.Size = new System.Drawing.Size(23, 22);
            this.tsbLayerPropMoveDown.Text = "下移";
            this.tsbLayerPropMoveDown.Click += new System.EventHandler(this.tsbLayerPropMoveDown_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbLayerPropDel
            // 
            this.tsbLayerPropDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLayerPropDel.Image = EltaVik.UCDraw.Properties.Resources.DeleteNorma16x16l;
            this.tsbLayerPropDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbLayerPropDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLayerPropDel.Name = "tsbLayerPropDel";
            this.tsbLayerPropDel.Size = new System.Drawing.Size(23, 22);
            this.tsbLayerPropDel.Text = "删除";
            this.tsbLayerPropDel.Click += new System.EventHandler(this.tsbLayerPropDel_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitElement);
            this.tabPage2.Controls.Add(this.tsElementToolBar);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(327, 597);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "图元属性";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitElement
            // 
            this.splitElement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitElement.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitElement.Location = new System.Drawing.Point(0, 25);
            this.splitElement.Margin = new System.Windows.Forms.Padding(4);
            this.splitElement.Name = "splitElement";
            this.splitElement.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitElement.Panel1
            // 
            this.splitElement.Panel1.Controls.Add(this.panel1);
            // 
            // splitElement.Panel2
            // 
            this.splitElement.Panel2.Controls.Add(this.splitElementGrid);
            this.splitElement.Panel2.Controls.Add(this.toolStrip3);
            this.splitElement.Size = new System.Drawing.Size(327, 572);
            this.splitElement.SplitterDistance = 208;
            this.splitElement.SplitterWidth = 5;
            this.splitElement.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lsvElement);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(327, 208);
            this.panel1.TabIndex = 3;
            // 
            // lsvElement
            // 
            this.lsvElement.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvElement.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lsvElement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvElement.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lsvElement.FullRowSelect = true;
            this.lsvElement.GridLines = true;
            this.lsvElement.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lsvElement.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem3,
            listViewItem4});
            this.lsvElement.LabelWrap = false;
            this.lsvElement.Location = new System.Drawing.Point(0, 0);
            this.lsvElement.Margin = new System.Windows.Forms.Padding(4);
            this.lsvElement.Name = "lsvElement";
            this.lsvElement.Size = new System.Drawing.Size(325, 206);
            this.lsvElement.TabIndex = 2;
            this.lsvElement.UseCompatibleStateImageBehavior = false;
            this.lsvElement.View = System.Windows.Forms.View.Details;
            this.lsvElement.SelectedIndexChanged += new System.EventHandler(this.lsvElement_SelectedIndexChanged);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "序号";
            this.columnHeader4.Width = 40;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "名称";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "类型";
            // 
            // splitElementGrid
            // 
            this.splitElementGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitElementGrid.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitElementGrid.Location = new System.Drawing.Point(0, 0);
            this.splitElementGrid.Margin = new System.Windows.Forms.Padding(4);
            this.splitElementGrid.Name = "splitElementGrid";
            this.splitElementGrid.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitElementGrid.Panel1
            // 
            this.splitElementGrid.Panel1.Controls.Add(this.ppgElement);
            // 
            // splitElementGrid.Panel2
            // 
            this.splitElementGrid.Panel2.Controls.Add(this.ppgData);
            this.splitElementGrid.Size = new System.Drawing.Size(327, 359);
            this.splitElementGrid.SplitterDistance = 78;
            this.splitElementGrid.SplitterWidth = 5;
            this.splitElementGrid.TabIndex = 4;
            // 
            // ppgElement
            // 
            this.ppgElement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ppgElement.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ppgElement.HelpVisible = false;
            this.ppgElement.Location = new System.Drawing.Point(0, 0);
            this.ppgElement.Margin = new System.Windows.Forms.Padding(4);
            this.ppgElement.Name = "ppgElement";
            this.ppgElement.Size = new System.Drawing.Size(327, 78);
            this.ppgElement.TabIndex = 1;
            this.ppgElement.ToolbarVisible = false;
            this.ppgElement.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.ppgElement_PropertyValueChanged);
            this.ppgElement.SelectedObjectsChanged += new System.EventHandler(this.ppgElement_SelectedObjectsChanged);
            // 
            // ppgData
            // 
            this.ppgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ppgData.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ppgData.HelpVisible = false;
            this.ppgData.Location = new System.Drawing.Point(0, 0);
            this.ppgData.Margin = new System.Windows.Forms.Padding(4);
            this.ppgData.Name = "ppgData";
            this.ppgData.Size = new System.Drawing.Size(327, 276);
            this.ppgData.TabIndex = 3;
            this.ppgData.ToolbarVisible = false;
            this.ppgData.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.ppgElement_PropertyValueChanged);
            this.ppgData.SelectedObjectsChanged += new System.EventHandler(this.ppgData_SelectedObjectsChanged);
            // 
            // toolStrip3
            // 
            this.toolStrip3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbElementSortGrouop,
            this.tsbElementSortAsc,
            this.toolStripSeparator1,
            this.toolStripButton11,
            this.toolStripButton7});
            this.toolStrip3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip3.Size = new System.Drawing.Size(326, 25);
            this.toolStrip3.TabIndex = 2;
            this.toolStrip3.Text = "toolStrip3";
            this.toolStrip3.Visible = false;
            // 
            // tsbElementSortGrouop
            // 
            this.tsbElementSortGrouop.Checked = true;
            this.tsbElementSortGrouop.CheckOnClick = true;
            this.tsbElementSortGrouop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbElementSortGrouop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbElementSortGrouop.Image = ((System.Drawing.Image)(resources.GetObject("tsbElementSortGrouop.Image")));
            this.tsbElementSortGrouop.ImageTransparentColor = System.Drawing.Color.White;
            this.tsbElementSortGrouop.Name = "tsbElementSortGrouop";
            this.tsbElementSortGrouop.Size = new System.Drawing.Size(24, 22);
            this.tsbElementSortGrouop.Text = "toolStripButton12";
            // 
            // tsbElementSortAsc
            // 
            this.tsbElementSortAsc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbElementSortAsc.Image = ((System.Drawing.Image)(resources.GetObject("tsbElementSortAsc.Image")));
            this.tsbElementSortAsc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbElementSortAsc.Name = "tsbElementSortAsc";
            this.tsbElementSortAsc.Size = new System.Drawing.Size(24, 22);
            this.tsbElementSortAsc.Text = "toolStripButton13";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton11.Image = EltaVik.UCDraw.Properties.Resources.Copy_16x16;
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(24, 22);
            this.toolStripButton11.Text = "toolStripButton11";
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = EltaVik.UCDraw.Properties.Resources.Paste_16x16;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(24, 22);
            this.toolStripButton7.Text = "toolStripButton7";
            // 
            // tsElementToolBar
            // 
            this.tsElementToolBar.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tsElementToolBar.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsElementToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsElementToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnElementStyleLibrary,
            this.tsbElementPropAddLine,
            this.tsbElementPropAddPoint,
            this.toolStripSeparator6,
            this.tsbElementPropCopy,
            this.tsbElementPropPaste,
            this.toolStripSeparator5,
            this.tsbElementPropMoveUp,
            this.tsbElementPropMoveDown,
            this.toolStripSeparator7,
            this.tsbElementPropDel});
            this.tsElementToolBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsElementToolBar.Location = new System.Drawing.Point(0, 0);
            this.tsElementToolBar.Name = "tsElementToolBar";
            this.tsElementToolBar.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.tsElementToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsElementToolBar.Size = new System.Drawing.Size(327, 25);
            this.tsElementToolBar.TabIndex = 3;
            this.tsElementToolBar.Text = "toolStrip2";
            // 
            // tsbtnElementStyleLibrary
            // 
            this.tsbtnElementStyleLibrary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnElementStyleLibrary.Enabled = false;
            this.tsbtnElementStyleLibrary.Image = EltaVik.UCDraw.Properties.Resources.yangshiku32X32;
            this.tsbtnElementStyleLibrary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnElementStyleLibrary.Name = "tsbtnElementStyleLibrary";
            this.tsbtnElementStyleLibrary.Size = new System.Drawing.Size(23, 22);
            this.tsbtnElementStyleLibrary.Text = "样式库";
            this.tsbtnElementStyleLibrary.Click += new System.EventHandler(this.tsbtnElementStyleLibrary_Click);
            // 
            // tsbElementPropAddLine
            // 
            this.tsbElementPropAddLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbElementPropAddLine.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ElementNormalToolStripMenuItem,
            this.名字ToolStripMenuItem,
            this.符号标记ToolStripMenuItem,
            this.ElementSymbolFillToolStripMenuItem});
            this.tsbElementPropAddLine.Enabled = false;
            this.tsbElementPropAddLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbElementPropAddLine.Image")));
            this.tsbElementPropAddLine.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbElementPropAddLine.Name = "tsbElementPropAddLine";
            this.tsbElementPropAddLine.Size = new System.Drawing.Size(29, 22);
            this.tsbElementPropAddLine.Text = "添加线属性";
            // 
            // ElementNormalToolStripMenuItem
            // 
            this.ElementNormalToolStripMenuItem.Name = "ElementNormalToolStripMenuItem";
            this.ElementNormalToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.ElementNormalToolStripMenuItem.Text = "常规";
            this.ElementNormalToolStripMenuItem.Click += new System.EventHandler(this.ElementNormalToolStripMenuItem_Click);
            // 
            // 名字ToolStripMenuItem
            // 
            this.名字ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ElementHeadTailToolStripMenuItem,
            this.ElementCenterLineToolStripMenuItem,
            this.ElementCenterAreaToolStripMenuItem,
            this.ElementAnyPositionToolStripMenuItem,
            this.ElementChainageToolStripMenuItem});
            this.名字ToolStripMenuItem.Name = "名字ToolStripMenuItem";
            this.名字ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.名字ToolStripMenuItem.Text = "名字";
            // 
            // ElementHeadTailToolStripMenuItem
            // 
            this.ElementHeadTailToolStripMenuItem.Name = "ElementHeadTailToolStripMenuItem";
            this.ElementHeadTailToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.ElementHeadTailToolStripMenuItem.Text = "首尾名";
            this.ElementHeadTailToolStripMenuItem.Click += new System.EventHandler(this.ElementHeadTailToolStripMenuItem_Click);
            // 
            // ElementCenterLineToolStripMenuItem
            // 
            this.ElementCenterLineToolStripMenuItem.Name = "ElementCenterLineToolStripMenuItem";
            this.ElementCenterLineToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.ElementCenterLineToolStripMenuItem.Text = "线中心";
            this.ElementCenterLineToolStripMenuItem.Click += new System.EventHandler(this.ElementCenterLineToolStripMenuItem_Click);
            // 
            // ElementCenterAreaToolStripMenuItem
            // 
            this.ElementCenterAreaToolStripMenuItem.Name = "ElementCenterAreaToolStripMenuItem";
            this.ElementCenterAreaToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.ElementCenterAreaToolStripMenuItem.Text = "区域中心";
            this.ElementCenterAreaToolStripMenuItem.Click += new System.EventHandler(this.ElementCenterAreaToolStripMenuItem_Click);
            // 
            // ElementAnyPositionToolStripMenuItem
            // 
            this.ElementAnyPositionToolStripMenuItem.Name = "ElementAnyPositionToolStripMenuItem";
            this.ElementAnyPositionToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.ElementAnyPositionToolStripMenuItem.Text = "任意位置";
            this.ElementAnyPositionToolStripMenuItem.Click += new System.EventHandler(this.ElementAnyPositionToolStripMenuItem_Click);
            // 
            // ElementChainageToolStripMenuItem
            // 
            this.ElementChainageToolStripMenuItem.Name = "ElementChainageToolStripMenuItem";
            this.ElementChainageToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.ElementChainageToolStripMenuItem.Text = "桩号";
            this.ElementChainageToolStripMenuItem.Click += new System.EventHandler(this.ElementChainageToolStripMenuItem_Click);
            // 
            // 符号标记ToolStripMenuItem
            // 
            this.符号标记ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ElementHeadSymbolToolStripMenuItem,
            this.ElementTailSymbolToolStripMenuItem,
            this.ElementDoubleSymbolToolStripMenuItem,
            this.ElementManySymbolToolStripMenuItem});
            this.符号标记ToolStripMenuItem.Name = "符号标记ToolStripMenuItem";
            this.符号标记ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.符号标记ToolStripMenuItem.Text = "符号标记";
            // 
            // ElementHeadSymbolToolStripMenuItem
            // 
            this.ElementHeadSymbolToolStripMenuItem.Name = "ElementHeadSymbolToolStripMenuItem";
            this.ElementHeadSymbolToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.ElementHeadSymbolToolStripMenuItem.Text = "首符号";
            this.ElementHeadSymbolToolStripMenuItem.Click += new System.EventHandler(this.ElementHeadSymbolToolStripMenuItem_Click);
            // 
            // ElementTailSymbolToolStripMenuItem
            // 
            this.ElementTailSymbolToolStripMenuItem.Name = "ElementTailSymbolToolStripMenuItem";
            this.ElementTailSymbolToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.ElementTailSymbolToolStripMenuItem.Text = "尾符号";
            this.ElementTailSymbolToolStripMenuItem.Click += new System.EventHandler(this.ElementTailSymbolToolStripMenuItem_Click);
            // 
            // ElementDoubleSymbolToolStripMenuItem
            // 
            this.ElementDoubleSymbolToolStripMenuItem.Name = "ElementDoubleSymbolToolStripMenuItem";
            this.ElementDoubleSymbolToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.ElementDoubleSymbolToolStripMenuItem.Text = "双符号";
            this.ElementDoubleSymbolToolStripMenuItem.Click += new System.EventHandler(this.ElementDoubleSymbolToolStripMenuItem_Click);
            // 
            // ElementManySymbolToolStripMenuItem
            // 
            this.ElementManySymbolToolStripMenuItem.Name = "ElementManySymbolToolStripMenuItem";
            this.ElementManySymbolToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.ElementManySymbolToolStripMenuItem.Text = "多符号";
            this.ElementManySymbolToolStripMenuItem.Click += new System.EventHandler(this.ElementManySymbolToolStripMenuItem_Click);
            // 
            // ElementSymbolFillToolStripMenuItem
            // 
            this.ElementSymbolFillToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.符号ToolStripMenuItem,
            this.ElementGradientColorToolStripMenuItem});
            this.ElementSymbolFillToolStripMenuItem.Name = "ElementSymbolFillToolStripMenuItem";
            this.ElementSymbolFillToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.ElementSymbolFillToolStripMenuItem.Text = "填充";
            // 
            // 符号ToolStripMenuItem
            // 
            this.符号ToolStripMenuItem.Name = "符号ToolStripMenuItem";
            this.符号ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.符号ToolStripMenuItem.Text = "符号";
            this.符号ToolStripMenuItem.Click += new System.EventHandler(this.ElementSymbolFillToolStripMenuItem_Click);
            // 
            // ElementGradientColorToolStripMenuItem
            // 
            this.ElementGradientColorToolStripMenuItem.Name = "ElementGradientColorToolStripMenuItem";
            this.ElementGradientColorToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.ElementGradientColorToolStripMenuItem.Text = "渐变色";
            this.ElementGradientColorToolStripMenuItem.Click += new System.EventHandler(this.ElementGradientColorToolStripMenuItem_Click);
            // 
            // tsbElementPropAddPoint
            // 
            this.tsbElementPropAddPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbElementPropAddPoint.Enabled = false;
            this.tsbElementPropAddPoint.Image = ((System.Drawing.Image)(resources.GetObject("tsbElementPropAddPoint.Image")));
            this.tsbElementPropAddPoint.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsbElementPropAddPoint.Name = "tsbElementPropAddPoint";
            this.tsbElementPropAddPoint.Size = new System.Drawing.Size(23, 22);
            this.tsbElementPropAddPoint.Text = "添加点属性";
            this.tsbElementPropAddPoint.Click += new System.EventHandler(this.tsbElementPropAddPoint_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbElementPropCopy
            // 
            this.tsbElementPropCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbElementPropCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsbElementPropCopy.Image")));
            this.tsbElementPropCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbElementPropCopy.Name = "tsbElementPropCopy";
            this.tsbElementPropCopy.Size = new System.Drawing.Size(23, 22);
            this.tsbElementPropCopy.Text = "复制";
            this.tsbElementPropCopy.Click += new System.EventHandler(this.tsbElementCopy_Click);
            // 
            // tsbElementPropPaste
            // 
            this.tsbElementPropPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbElementPropPaste.Enabled = false;
            this.tsbElementPropPaste.Image = ((System.Drawing.Image)(resources.GetObject("tsbElementPropPaste.Image")));
            this.tsbElementPropPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbElementPropPaste.Name = "tsbElementPropPaste";
            this.tsbElementPropPaste.Size = new System.Drawing.Size(23, 22);
            this.tsbElementPropPaste.Text = "粘贴";
            this.tsbElementPropPaste.Click += new System.EventHandler(this.tsbElementPropPaste_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbElementPropMoveUp
            // 
            this.tsbElementPropMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbElementPropMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("tsbElementPropMoveUp.Image")));
            this.tsbElementPropMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbElementPropMoveUp.Name = "tsbElementPropMoveUp";
            this.tsbElementPropMoveUp.Size = new System.Drawing.Size(23, 22);
            this.tsbElementPropMoveUp.Text = "上移";
            this.tsbElementPropMoveUp.Click += new System.EventHandler(this.tsbElementPropMoveUp_Click);
            // 
            // tsbElementPropMoveDown
            // 
            this.tsbElementPropMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbElementPropMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("tsbElementPropMoveDown.Image")));
            this.tsbElementPropMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbElementPropMoveDown.Name = "tsbElementPropMoveDown";
            this.tsbElementPropMoveDown.Size = new System.Drawing.Size(23, 22);
            this.tsbElementPropMoveDown.Text = "下移";
            this.tsbElementPropMoveDown.Click += new System.EventHandler(this.tsbElementPropMoveDown_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbElementPropDel
            // 
            this.tsbElementPropDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbElementPropDel.Image = EltaVik.UCDraw.Properties.Resources.DeleteNorma16x16l;
            this.tsbElementPropDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbElementPropDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbElementPropDel.Name = "tsbElementPropDel";
            this.tsbElementPropDel.Size = new System.Drawing.Size(23, 22);
            this.tsbElementPropDel.Text = "删除";
            this.tsbElementPropDel.Click += new System.EventHandler(this.tsbElementPropDel_Click);
            // 
            // PanelProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PanelProperty";
            this.Size = new System.Drawing.Size(335, 627);
            this.Load += new System.EventHandler(this.PanelProperty_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tsLayerToolBar.ResumeLayout(false);
            this.tsLayerToolBar.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.splitElement.Panel1.ResumeLayout(false);
            this.splitElement.Panel2.ResumeLayout(false);
            this.splitElement.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitElement)).EndInit();
            this.splitElement.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitElementGrid.Panel1.ResumeLayout(false);
            this.splitElementGrid.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitElementGrid)).EndInit();
            this.splitElementGrid.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tsElementToolBar.ResumeLayout(false);
            this.tsElementToolBar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListView lsvLayer;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ToolStrip tsLayerToolBar;
        private System.Windows.Forms.ToolStripButton tsbLayerPropMoveUp;
        private System.Windows.Forms.ToolStripButton tsbLayerPropMoveDown;
        private System.Windows.Forms.ToolStripButton tsbLayerPropDel;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView lsvElement;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ToolStrip tsElementToolBar;
        private System.Windows.Forms.ToolStripButton tsbElementPropMoveUp;
        private System.Windows.Forms.ToolStripButton tsbElementPropMoveDown;
        private System.Windows.Forms.ToolStripButton tsbElementPropDel;
        private System.Windows.Forms.PropertyGrid ppgLayer;
        private System.Windows.Forms.SplitContainer splitElement;
        private System.Windows.Forms.PropertyGrid ppgElement;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton tsbElementSortGrouop;
        private System.Windows.Forms.ToolStripButton tsbElementSortAsc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton tsbLayerPropAddLine;
        private System.Windows.Forms.ToolStripDropDownButton tsbElementPropAddLine;
        private System.Windows.Forms.ToolStripButton tsbLayerPropAddPoint;
        private System.Windows.Forms.ToolStripButton tsbElementPropAddPoint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbLayerPropCopy;
        private System.Windows.Forms.ToolStripButton tsbLayerPropPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tsbElementPropCopy;
        private System.Windows.Forms.ToolStripButton tsbElementPropPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private EltaVik.UCDraw.Custom.DrawerPropertyGrid ppgData;
        private System.Windows.Forms.SplitContainer splitElementGrid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripButton tsbtnLayerStyleLibrary;
        private System.Windows.Forms.ToolStripButton tsbtnElementStyleLibrary;
        private System.Windows.Forms.ToolStripMenuItem NormalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HeadTailNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SymbolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FillToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CenterLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CenterAreaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AnyPositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ChainageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HeadSymbolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TailSymbolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DoubleSymbolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ManySymbolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SymbolFillToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GradientColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ElementNormalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 名字ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ElementHeadTailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ElementCenterLineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ElementCenterAreaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ElementAnyPositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ElementChainageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 符号标记ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ElementHeadSymbolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ElementTailSymbolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ElementDoubleSymbolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ElementManySymbolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ElementSymbolFillToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 符号ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ElementGradientColorToolStripMenuItem;
    }
}
