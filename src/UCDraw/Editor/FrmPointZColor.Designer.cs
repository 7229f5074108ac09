namespace UCDraw.Editor
{
    partial class FrmPointZColor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPointZColor));
            ckAutoApply = new System.Windows.Forms.CheckBox();
            tstbZMin = new System.Windows.Forms.ToolStripTextBox();
            toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            tstbZMax = new System.Windows.Forms.ToolStripTextBox();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tsbtnGenerateZ = new System.Windows.Forms.ToolStripButton();
            panel_left = new System.Windows.Forms.Panel();
            olvTemplates = new BrightIdeasSoftware.ObjectListView();
            olvColumn2 = new BrightIdeasSoftware.OLVColumn();
            olvColumnGradient = new BrightIdeasSoftware.OLVColumn();
            panel_middle = new System.Windows.Forms.Panel();
            pbMoveLeft = new System.Windows.Forms.PictureBox();
            pbMoveRight = new System.Windows.Forms.PictureBox();
            toolStrip2 = new System.Windows.Forms.ToolStrip();
            tsbtnAddDefaultTemplate = new System.Windows.Forms.ToolStripButton();
            tsbtnDeleteTemplate = new System.Windows.Forms.ToolStripButton();
            panel_bottom = new System.Windows.Forms.Panel();
            ckLoopColor = new System.Windows.Forms.CheckBox();
            btnCancel = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            panel_colors = new System.Windows.Forms.Panel();
            tabControlEx1 = new Valretra.Controls.TabControlEx();
            tabPage1 = new System.Windows.Forms.TabPage();
            olvColors = new BrightIdeasSoftware.ObjectListView();
            olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            olvColumnColor = new BrightIdeasSoftware.OLVColumn();
            olvColumnSmooth = new BrightIdeasSoftware.OLVColumn();
            toolStrip3 = new System.Windows.Forms.ToolStrip();
            tsbtnAdd = new System.Windows.Forms.ToolStripButton();
            tsbtnInsert = new System.Windows.Forms.ToolStripButton();
            tsbtnDelete = new System.Windows.Forms.ToolStripButton();
            tsbtnClear = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbtnReverseColor = new System.Windows.Forms.ToolStripButton();
            tsbtnReverseSmooth = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            tsbtnLoadColors = new System.Windows.Forms.ToolStripButton();
            tsbtnSaveColors = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            tsbtntGenerateColor = new System.Windows.Forms.ToolStripButton();
            tabPage2 = new System.Windows.Forms.TabPage();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            panel_top = new System.Windows.Forms.Panel();
            panel_right = new System.Windows.Forms.Panel();
            pnGradient = new System.Windows.Forms.Panel();
            txtBlockWidth = new System.Windows.Forms.TextBox();
            lblBlockWidth = new System.Windows.Forms.Label();
            panel_left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)olvTemplates).BeginInit();
            panel_middle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbMoveLeft).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbMoveRight).BeginInit();
            toolStrip2.SuspendLayout();
            panel_bottom.SuspendLayout();
            panel_colors.SuspendLayout();
            tabControlEx1.SuspendLayout();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)olvColors).BeginInit();
            toolStrip3.SuspendLayout();
            tabPage2.SuspendLayout();
            toolStrip1.SuspendLayout();
            panel_top.SuspendLayout();
            panel_right.SuspendLayout();
            pnGradient.SuspendLayout();
            SuspendLayout();
            // 
            // ckAutoApply
            // 
            ckAutoApply.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            ckAutoApply.AutoSize = true;
            ckAutoApply.Location = new System.Drawing.Point(387, 14);
            ckAutoApply.Name = "ckAutoApply";
            ckAutoApply.Size = new System.Drawing.Size(72, 16);
            ckAutoApply.TabIndex = 2;
            ckAutoApply.Text = "实时应用";
            ckAutoApply.UseVisualStyleBackColor = true;
            // 
            // tstbZMin
            // 
            tstbZMin.Name = "tstbZMin";
            tstbZMin.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripLabel2
            // 
            toolStripLabel2.Name = "toolStripLabel2";
            toolStripLabel2.Size = new System.Drawing.Size(35, 22);
            toolStripLabel2.Text = "zmax";
            // 
            // tstbZMax
            // 
            tstbZMax.Name = "tstbZMax";
            tstbZMax.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnGenerateZ
            // 
            tsbtnGenerateZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            tsbtnGenerateZ.Image = (System.Drawing.Image)resources.GetObject("tsbtnGenerateZ.Image");
            tsbtnGenerateZ.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbtnGenerateZ.Name = "tsbtnGenerateZ";
            tsbtnGenerateZ.Size = new System.Drawing.Size(83, 22);
            tsbtnGenerateZ.Text = "重新生成Z值";
            // 
            // panel_left
            // 
            panel_left.Controls.Add(olvTemplates);
            panel_left.Controls.Add(panel_middle);
            panel_left.Controls.Add(toolStrip2);
            panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            panel_left.Location = new System.Drawing.Point(0, 0);
            panel_left.Name = "panel_left";
            panel_left.Size = new System.Drawing.Size(281, 391);
            panel_left.TabIndex = 2;
            // 
            // olvTemplates
            // 
            olvTemplates.AllColumns.Add(olvColumn2);
            olvTemplates.AllColumns.Add(olvColumnGradient);
            olvTemplates.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            olvTemplates.CellEditUseWholeCell = false;
            olvTemplates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { olvColumn2, olvColumnGradient });
            olvTemplates.Cursor = System.Windows.Forms.Cursors.Default;
            olvTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            olvTemplates.FullRowSelect = true;
            olvTemplates.GridLines = true;
            olvTemplates.HideSelection = false;
            olvTemplates.Location = new System.Drawing.Point(0, 25);
            olvTemplates.Name = "olvTemplates";
            olvTemplates.ShowGroups = false;
            olvTemplates.Size = new System.Drawing.Size(238, 366);
            olvTemplates.TabIndex = 0;
            olvTemplates.UseCompatibleStateImageBehavior = false;
            olvTemplates.View = System.Windows.Forms.View.Details;
            // 
            // olvColumn2
            // 
            olvColumn2.AspectName = "Name";
            olvColumn2.Sortable = false;
            olvColumn2.Text = "名称";
            olvColumn2.Width = 84;
            // 
            // olvColumnGradient
            // 
            olvColumnGradient.Sortable = false;
            olvColumnGradient.Text = "模板";
            olvColumnGradient.Width = 114;
            // 
            // panel_middle
            // 
            panel_middle.Controls.Add(pbMoveLeft);
            panel_middle.Controls.Add(pbMoveRight);
            panel_middle.Dock = System.Windows.Forms.DockStyle.Right;
            panel_middle.Location = new System.Drawing.Point(238, 25);
            panel_middle.Name = "panel_middle";
            panel_middle.Size = new System.Drawing.Size(43, 366);
            panel_middle.TabIndex = 2;
            // 
            // pbMoveLeft
            // 
            pbMoveLeft.BackColor = System.Drawing.SystemColors.ControlLight;
            pbMoveLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            pbMoveLeft.Image = (System.Drawing.Image)resources.GetObject("pbMoveLeft.Image");
            pbMoveLeft.Location = new System.Drawing.Point(7, 207);
            pbMoveLeft.Name = "pbMoveLeft";
            pbMoveLeft.Size = new System.Drawing.Size(30, 33);
            pbMoveLeft.TabIndex = 3;
            pbMoveLeft.TabStop = false;
            // 
            // pbMoveRight
            // 
            pbMoveRight.BackColor = System.Drawing.SystemColors.ControlLight;
            pbMoveRight.Cursor = System.Windows.Forms.Cursors.Hand;
            pbMoveRight.Image = (System.Drawing.Image)resources.GetObject("pbMoveRight.Image");
            pbMoveRight.Location = new System.Drawing.Point(7, 125);
            pbMoveRight.Name = "pbMoveRight";
            pbMoveRight.Size = new System.Drawing.Size(30, 33);
            pbMoveRight.TabIndex = 3;
            pbMoveRight.TabStop = false;
            pbMoveRight.Click += pbMoveRight_Click;
            // 
            // toolStrip2
            // 
            toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbtnAddDefaultTemplate, tsbtnDeleteTemplate });
            toolStrip2.Location = new System.Drawing.Point(0, 0);
            toolStrip2.Name = "toolStrip2";
            toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            toolStrip2.Size = new System.Drawing.Size(281, 25);
            toolStrip2.TabIndex = 3;
            toolStrip2.Text = "toolStrip2";
            // 
            // tsbtnAddDefaultTemplate
            // 
            tsbtnAddDefaultTemplate.Image = (System.Drawing.Image)resources.GetObject("tsbtnAddDefaultTemplate.Image");
            tsbtnAddDefaultTemplate.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbtnAddDefaultTemplate.Name = "tsbtnAddDefaultTemplate";
            tsbtnAddDefaultTemplate.Size = new System.Drawing.Size(100, 22);
            tsbtnAddDefaultTemplate.Text = "增加默认模板";
            // 
            // tsbtnDeleteTemplate
            // 
            tsbtnDeleteTemplate.Image = (System.Drawing.Image)resources.GetObject("tsbtnDeleteTemplate.Image");
            tsbtnDeleteTemplate.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbtnDeleteTemplate.Name = "tsbtnDeleteTemplate";
            tsbtnDeleteTemplate.Size = new System.Drawing.Size(76, 22);
            tsbtnDeleteTemplate.Text = "删除模板";
            // 
            // panel_bottom
            // 
            panel_bottom.Controls.Add(lblBlockWidth);
            panel_bottom.Controls.Add(txtBlockWidth);
            panel_bottom.Controls.Add(ckLoopColor);
            panel_bottom.Controls.Add(btnCancel);
            panel_bottom.Controls.Add(ckAutoApply);
            panel_bottom.Controls.Add(btnOk);
            panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel_bottom.Location = new System.Drawing.Point(0, 391);
            panel_bottom.Name = "panel_bottom";
            panel_bottom.Size = new System.Drawing.Size(790, 45);
            panel_bottom.TabIndex = 4;
            // 
            // ckLoopColor
            // 
            ckLoopColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            ckLoopColor.AutoSize = true;
            ckLoopColor.Location = new System.Drawing.Point(489, 14);
            ckLoopColor.Name = "ckLoopColor";
            ckLoopColor.Size = new System.Drawing.Size(96, 16);
            ckLoopColor.TabIndex = 2;
            ckLoopColor.Text = "循环获得颜色";
            ckLoopColor.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.Location = new System.Drawing.Point(704, 10);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOk.Location = new System.Drawing.Point(617, 10);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 0;
            btnOk.Text = "确定";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // panel_colors
            // 
            panel_colors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel_colors.Controls.Add(tabControlEx1);
            panel_colors.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_colors.Location = new System.Drawing.Point(0, 25);
            panel_colors.Name = "panel_colors";
            panel_colors.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            panel_colors.Size = new System.Drawing.Size(509, 318);
            panel_colors.TabIndex = 1;
            // 
            // tabControlEx1
            // 
            tabControlEx1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            tabControlEx1.Controls.Add(tabPage1);
            tabControlEx1.Controls.Add(tabPage2);
            tabControlEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlEx1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            tabControlEx1.ItemSize = new System.Drawing.Size(60, 20);
            tabControlEx1.Location = new System.Drawing.Point(0, 3);
            tabControlEx1.Name = "tabControlEx1";
            tabControlEx1.SelectedIndex = 0;
            tabControlEx1.Size = new System.Drawing.Size(507, 313);
            tabControlEx1.TabIndex = 14;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.SystemColors.Control;
            tabPage1.Controls.Add(olvColors);
            tabPage1.Controls.Add(toolStrip3);
            tabPage1.Location = new System.Drawing.Point(4, 24);
            tabPage1.Margin = new System.Windows.Forms.Padding(0);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new System.Drawing.Size(499, 285);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "颜色";
            // 
            // olvColors
            // 
            olvColors.AllColumns.Add(olvColumn1);
            olvColors.AllColumns.Add(olvColumnColor);
            olvColors.AllColumns.Add(olvColumnSmooth);
            olvColors.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.DoubleClick;
            olvColors.CellEditUseWholeCell = false;
            olvColors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { olvColumn1, olvColumnColor, olvColumnSmooth });
            olvColors.Cursor = System.Windows.Forms.Cursors.Default;
            olvColors.Dock = System.Windows.Forms.DockStyle.Fill;
            olvColors.FullRowSelect = true;
            olvColors.GridLines = true;
            olvColors.HideSelection = false;
            olvColors.Location = new System.Drawing.Point(0, 25);
            olvColors.Name = "olvColors";
            olvColors.ShowGroups = false;
            olvColors.Size = new System.Drawing.Size(499, 260);
            olvColors.TabIndex = 0;
            olvColors.UseCompatibleStateImageBehavior = false;
            olvColors.View = System.Windows.Forms.View.Details;
            // 
            // olvColumn1
            // 
            olvColumn1.AspectName = "Z";
            olvColumn1.AspectToStringFormat = "{0:F2}";
            olvColumn1.Sortable = false;
            olvColumn1.Text = "Z值";
            olvColumn1.Width = 86;
            // 
            // olvColumnColor
            // 
            olvColumnColor.AspectName = "Color";
            olvColumnColor.Sortable = false;
            olvColumnColor.Text = "颜色";
            olvColumnColor.Width = 118;
            // 
            // olvColumnSmooth
            // 
            olvColumnSmooth.AspectName = "Smooth";
            olvColumnSmooth.IsEditable = false;
            olvColumnSmooth.Sortable = false;
            olvColumnSmooth.Text = "过渡";
            olvColumnSmooth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // toolStrip3
            // 
            toolStrip3.Font = new System.Drawing.Font("Segoe UI", 9F);
            toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbtnAdd, tsbtnInsert, tsbtnDelete, tsbtnClear, toolStripSeparator1, tsbtnReverseColor, tsbtnReverseSmooth, toolStripSeparator3, tsbtnLoadColors, tsbtnSaveColors, toolStripSeparator4, tsbtntGenerateColor });
            toolStrip3.Location = new System.Drawing.Point(0, 0);
            toolStrip3.Name = "toolStrip3";
            toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            toolStrip3.Size = new System.Drawing.Size(499, 25);
            toolStrip3.TabIndex = 12;
            toolStrip3.Text = "toolStrip3";
            // 
            // tsbtnAdd
            // 
            tsbtnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbtnAdd.Image = (System.Drawing.Image)resources.GetObject("tsbtnAdd.Image");
            tsbtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbtnAdd.Name = "tsbtnAdd";
            tsbtnAdd.Size = new System.Drawing.Size(23, 22);
            tsbtnAdd.Text = "增加";
            // 
            // tsbtnInsert
            // 
            tsbtnInsert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbtnInsert.Image = (System.Drawing.Image)resources.GetObject("tsbtnInsert.Image");
            tsbtnInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbtnInsert.Name = "tsbtnInsert";
            tsbtnInsert.Size = new System.Drawing.Size(23, 22);
            tsbtnInsert.Text = "插入";
            // 
            // tsbtnDelete
            // 
            tsbtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbtnDelete.Image = (System.Drawing.Image)resources.GetObject("tsbtnDelete.Image");
            tsbtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbtnDelete.Name = "tsbtnDelete";
            tsbtnDelete.Size = new System.Drawing.Size(23, 22);
            tsbtnDelete.Text = "删除";
            // 
            // tsbtnClear
            // 
            tsbtnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbtnClear.Image = (System.Drawing.Image)resources.GetObject("tsbtnClear.Image");
            tsbtnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbtnClear.Name = "tsbtnClear";
            tsbtnClear.Size = new System.Drawing.Size(23, 22);
            tsbtnClear.Text = "清空";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnReverseColor
            // 
            tsbtnReverseColor.Image = (System.Drawing.Image)resources.GetObject("tsbtnReverseColor.Image");
            tsbtnReverseColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbtnReverseColor.Name = "tsbtnReverseColor";
            tsbtnReverseColor.Size = new System.Drawing.Size(79, 22);
            tsbtnReverseColor.Text = "颜色翻转";
            // 
            // tsbtnReverseSmooth
            // 
            tsbtnReverseSmooth.Image = (System.Drawing.Image)resources.GetObject("tsbtnReverseSmooth.Image");
            tsbtnReverseSmooth.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbtnReverseSmooth.Name = "tsbtnReverseSmooth";
            tsbtnReverseSmooth.Size = new System.Drawing.Size(79, 22);
            tsbtnReverseSmooth.Text = "颜色过渡";
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnLoadColors
            // 
            tsbtnLoadColors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbtnLoadColors.Image = (System.Drawing.Image)resources.GetObject("tsbtnLoadColors.Image");
            tsbtnLoadColors.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbtnLoadColors.Name = "tsbtnLoadColors";
            tsbtnLoadColors.Size = new System.Drawing.Size(23, 22);
            tsbtnLoadColors.Text = "加载";
            // 
            // tsbtnSaveColors
            // 
            tsbtnSaveColors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbtnSaveColors.Image = (System.Drawing.Image)resources.GetObject("tsbtnSaveColors.Image");
            tsbtnSaveColors.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbtnSaveColors.Name = "tsbtnSaveColors";
            tsbtnSaveColors.Size = new System.Drawing.Size(23, 22);
            tsbtnSaveColors.Text = "保存";
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtntGenerateColor
            // 
            tsbtntGenerateColor.Image = (System.Drawing.Image)resources.GetObject("tsbtntGenerateColor.Image");
            tsbtntGenerateColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbtntGenerateColor.Name = "tsbtntGenerateColor";
            tsbtntGenerateColor.Size = new System.Drawing.Size(105, 22);
            tsbtntGenerateColor.Text = "根据模板生成";
            // 
            // tabPage2
            // 
            tabPage2.BackColor = System.Drawing.SystemColors.Control;
            tabPage2.Location = new System.Drawing.Point(4, 24);
            tabPage2.Margin = new System.Windows.Forms.Padding(0);
            tabPage2.Name = "tabPage2";
            tabPage2.Size = new System.Drawing.Size(499, 330);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "透明";
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new System.Drawing.Size(36, 22);
            toolStripLabel1.Text = "zmin:";
            // 
            // toolStrip1
            // 
            toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripLabel1, tstbZMin, toolStripLabel2, tstbZMax, toolStripSeparator2, tsbtnGenerateZ });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            toolStrip1.Size = new System.Drawing.Size(509, 25);
            toolStrip1.TabIndex = 11;
            toolStrip1.Text = "toolStrip1";
            // 
            // panel_top
            // 
            panel_top.Controls.Add(panel_right);
            panel_top.Controls.Add(panel_left);
            panel_top.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_top.Location = new System.Drawing.Point(0, 0);
            panel_top.Name = "panel_top";
            panel_top.Size = new System.Drawing.Size(790, 391);
            panel_top.TabIndex = 3;
            // 
            // panel_right
            // 
            panel_right.Controls.Add(panel_colors);
            panel_right.Controls.Add(toolStrip1);
            panel_right.Controls.Add(pnGradient);
            panel_right.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_right.Location = new System.Drawing.Point(281, 0);
            panel_right.Name = "panel_right";
            panel_right.Size = new System.Drawing.Size(509, 391);
            panel_right.TabIndex = 3;
            // 
            // pnGradient
            // 
            pnGradient.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnGradient.Location = new System.Drawing.Point(0, 343);
            pnGradient.Name = "pnGradient";
            pnGradient.Size = new System.Drawing.Size(509, 48);
            pnGradient.TabIndex = 1;
            // 
            // txtBlockWidth
            // 
            txtBlockWidth.Location = new System.Drawing.Point(95, 12);
            txtBlockWidth.Name = "txtBlockWidth";
            txtBlockWidth.Size = new System.Drawing.Size(47, 21);
            txtBlockWidth.TabIndex = 3;
            txtBlockWidth.Text = "25";
            // 
            // lblBlockWidth
            // 
            lblBlockWidth.AutoSize = true;
            lblBlockWidth.Location = new System.Drawing.Point(33, 16);
            lblBlockWidth.Name = "lblBlockWidth";
            lblBlockWidth.Size = new System.Drawing.Size(59, 12);
            lblBlockWidth.TabIndex = 4;
            lblBlockWidth.Text = "色块大小:";
            // 
            // FrmPointZColor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(790, 436);
            Controls.Add(panel_top);
            Controls.Add(panel_bottom);
            Name = "FrmPointZColor";
            Text = "FrmPointZColor";
            Load += FrmPointZColor_Load;
            panel_left.ResumeLayout(false);
            panel_left.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)olvTemplates).EndInit();
            panel_middle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbMoveLeft).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbMoveRight).EndInit();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            panel_bottom.ResumeLayout(false);
            panel_bottom.PerformLayout();
            panel_colors.ResumeLayout(false);
            tabControlEx1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)olvColors).EndInit();
            toolStrip3.ResumeLayout(false);
            toolStrip3.PerformLayout();
            tabPage2.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panel_top.ResumeLayout(false);
            panel_right.ResumeLayout(false);
            panel_right.PerformLayout();
            pnGradient.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
