namespace UCDraw
{
    partial class LeftPanel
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            layerTree = new LayerTree();
            navigatorLeft = new Krypton.Navigator.KryptonNavigator();
            buttonSpecHeaderGroup1 = new Krypton.Navigator.ButtonSpecNavigator();
            kryptonPage2 = new Krypton.Navigator.KryptonPage();
            ((System.ComponentModel.ISupportInitialize)navigatorLeft).BeginInit();
            navigatorLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonPage2).BeginInit();
            kryptonPage2.SuspendLayout();
            SuspendLayout();
            // 
            // layerTree
            // 
            layerTree.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            layerTree.CurrentNode = null;
            layerTree.Dock = System.Windows.Forms.DockStyle.Fill;
            layerTree.DrawViewer = null;
            layerTree.ID = 1939458201;
            layerTree.LayerActiveEvent = null;
            layerTree.Location = new System.Drawing.Point(0, 0);
            layerTree.Name = "layerTree";
            layerTree.Size = new System.Drawing.Size(219, 773);
            layerTree.TabIndex = 0;
            // 
            // navigatorLeft
            // 
            navigatorLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            navigatorLeft.Button.ButtonDisplayLogic = Krypton.Navigator.ButtonDisplayLogic.None;
            navigatorLeft.Button.ButtonSpecs.AddRange(new Krypton.Navigator.ButtonSpecNavigator[] { buttonSpecHeaderGroup1 });
            navigatorLeft.Button.CloseButtonDisplay = Krypton.Navigator.ButtonDisplay.Hide;
            navigatorLeft.Dock = System.Windows.Forms.DockStyle.Left;
            navigatorLeft.Header.HeaderValuesPrimary.MapHeading = Krypton.Navigator.MapKryptonPageText.Text;
            navigatorLeft.Location = new System.Drawing.Point(0, 0);
            navigatorLeft.Name = "navigatorLeft";
            navigatorLeft.NavigatorMode = Krypton.Navigator.NavigatorMode.HeaderGroup;
            navigatorLeft.Pages.AddRange(new Krypton.Navigator.KryptonPage[] { kryptonPage2 });
            navigatorLeft.PopupPages.AllowPopupPages = Krypton.Navigator.PopupPageAllow.OnlyCompatibleModes;
            navigatorLeft.PopupPages.Element = Krypton.Navigator.PopupPageElement.Button;
            navigatorLeft.PopupPages.Position = Krypton.Navigator.PopupPagePosition.NearMiddle;
            navigatorLeft.SelectedIndex = 0;
            navigatorLeft.Size = new System.Drawing.Size(221, 819);
            navigatorLeft.StateCommon.HeaderGroup.HeaderPrimary.Back.Color1 = System.Drawing.Color.White;
            navigatorLeft.StateCommon.HeaderGroup.HeaderPrimary.Back.Color2 = System.Drawing.Color.WhiteSmoke;
            navigatorLeft.StateCommon.HeaderGroup.HeaderPrimary.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
            navigatorLeft.StateCommon.HeaderGroup.HeaderPrimary.Content.ShortText.Color2 = System.Drawing.Color.Black;
            navigatorLeft.StateCommon.HeaderGroup.HeaderPrimary.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            navigatorLeft.StateCommon.HeaderGroup.HeaderPrimary.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            navigatorLeft.TabIndex = 1;
            navigatorLeft.Text = "kryptonNavigator1";
            // 
            // buttonSpecHeaderGroup1
            // 
            buttonSpecHeaderGroup1.Type = Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
            buttonSpecHeaderGroup1.TypeRestricted = Krypton.Navigator.PaletteNavButtonSpecStyle.ArrowLeft;
            buttonSpecHeaderGroup1.UniqueName = "8275A4562D8C4FAFAE859E719267701C";
            // 
            // kryptonPage2
            // 
            kryptonPage2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            kryptonPage2.Controls.Add(layerTree);
            kryptonPage2.Flags = 65534;
            kryptonPage2.LastVisibleSet = true;
            kryptonPage2.MinimumSize = new System.Drawing.Size(200, 50);
            kryptonPage2.Name = "kryptonPage2";
            kryptonPage2.Size = new System.Drawing.Size(219, 773);
            kryptonPage2.Text = "图层";
            kryptonPage2.TextDescription = "图层的查看和管理";
            kryptonPage2.ToolTipTitle = "图层";
            kryptonPage2.UniqueName = "2709DB6E387F4637A498DA3AC94F77E8";
            // 
            // LeftPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(navigatorLeft);
            Name = "LeftPanel";
            Size = new System.Drawing.Size(224, 819);
            ((System.ComponentModel.ISupportInitialize)navigatorLeft).EndInit();
            navigatorLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kryptonPage2).EndInit();
            kryptonPage2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        public Krypton.Navigator.KryptonNavigator navigatorLeft;
        private Krypton.Navigator.ButtonSpecNavigator buttonSpecHeaderGroup1;
        private Krypton.Navigator.KryptonPage kryptonPage2;
        public LayerTree layerTree;
    }
}
