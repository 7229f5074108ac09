using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Xml.Serialization;
using DevExpress.XtraEditors.Controls;

namespace BELVOLOR.Construction.NewLook.Result
{
    partial class FrmGridExpansionArg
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ppmPaperSize = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnExcute = new DevExpress.XtraEditors.SimpleButton();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtMarginBottom = new DevExpress.XtraEditors.TextEdit();
            this.txtMarginTop = new DevExpress.XtraEditors.TextEdit();
            this.txtMarginRight = new DevExpress.XtraEditors.TextEdit();
            this.txtMarginLeft = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.pnlIdwParams = new DevExpress.XtraEditors.PanelControl();
            this.txtIdwP = new DevExpress.XtraEditors.TextEdit();
            this.lblIdwP = new DevExpress.XtraEditors.LabelControl();
            this.txtIdwK = new DevExpress.XtraEditors.TextEdit();
            this.lblIdwK = new DevExpress.XtraEditors.LabelControl();
            this.pnlRbfParams = new DevExpress.XtraEditors.PanelControl();
            this.txtRbfSmoothing = new DevExpress.XtraEditors.TextEdit();
            this.lblRbfSmoothing = new DevExpress.XtraEditors.LabelControl();
            this.cboRbfKernel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRbfKernel = new DevExpress.XtraEditors.LabelControl();
            this.txtRbfNeighbors = new DevExpress.XtraEditors.TextEdit();
            this.lblRbfNeighbors = new DevExpress.XtraEditors.LabelControl();
            this.rdoInterpMethod = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.textEditMaskRadius = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmPaperSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlIdwParams)).BeginInit();
            this.pnlIdwParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRbfParams)).BeginInit();
            this.pnlRbfParams.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 26;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlTop.Size = new System.Drawing.Size(341, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 373);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlBottom.Size = new System.Drawing.Size(341, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 373);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(341, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 373);
            // 
            // ppmPaperSize
            // 
            this.ppmPaperSize.Manager = this.barManager1;
            this.ppmPaperSize.Name = "ppmPaperSize";
            // 
            // btnExcute
            // 
            this.btnExcute.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnExcute.Location = new System.Drawing.Point(147, 332);
            this.btnExcute.Margin = new System.Windows.Forms.Padding(4);
            this.btnExcute.Name = "btnExcute";
            this.btnExcute.Size = new System.Drawing.Size(64, 27);
            this.btnExcute.TabIndex = 8;
            this.btnExcute.Text = "确定";
            this.btnExcute.Click += new System.EventHandler(this.btnExcute_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnExit.Location = new System.Drawing.Point(265, 332);
            this.btnExit.Margin = new System.Windows.Forms.Padding(4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(63, 27);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "取消";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(17, 79);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(24, 14);
            this.labelControl8.TabIndex = 33;
            this.labelControl8.Text = "下：";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(17, 31);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(24, 14);
            this.labelControl7.TabIndex = 32;
            this.labelControl7.Text = "上：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(206, 79);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(24, 14);
            this.labelControl4.TabIndex = 31;
            this.labelControl4.Text = "右：";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(206, 31);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(24, 14);
            this.labelControl6.TabIndex = 30;
            this.labelControl6.Text = "左：";
            // 
            // txtMarginBottom
            // 
            this.txtMarginBottom.EditValue = "0";
            this.txtMarginBottom.Location = new System.Drawing.Point(45, 76);
            this.txtMarginBottom.Margin = new System.Windows.Forms.Padding(4);
            this.txtMarginBottom.Name = "txtMarginBottom";
            this.txtMarginBottom.Size = new System.Drawing.Size(72, 20);
            this.txtMarginBottom.TabIndex = 28;
            // 
            // txtMarginTop
            // 
            this.txtMarginTop.EditValue = "0";
            this.txtMarginTop.Location = new System.Drawing.Point(45, 29);
            this.txtMarginTop.Margin = new System.Windows.Forms.Padding(4);
            this.txtMarginTop.Name = "txtMarginTop";
            this.txtMarginTop.Size = new System.Drawing.Size(72, 20);
            this.txtMarginTop.TabIndex = 29;
            // 
            // txtMarginRight
            // 
            this.txtMarginRight.EditValue = "0";
            this.txtMarginRight.Location = new System.Drawing.Point(234, 76);
            this.txtMarginRight.Margin = new System.Windows.Forms.Padding(4);
            this.txtMarginRight.Name = "txtMarginRight";
            this.txtMarginRight.Size = new System.Drawing.Size(72, 20);
            this.txtMarginRight.TabIndex = 27;
            // 
            // txtMarginLeft
            // 
            this.txtMarginLeft.EditValue = "0";
            this.txtMarginLeft.Location = new System.Drawing.Point(234, 29);
            this.txtMarginLeft.Margin = new System.Windows.Forms.Padding(4);
            this.txtMarginLeft.Name = "txtMarginLeft";
            this.txtMarginLeft.Size = new System.Drawing.Size(72, 20);
            this.txtMarginLeft.TabIndex = 26;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(314, 31);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(12, 14);
            this.labelControl1.TabIndex = 30;
            this.labelControl1.Text = "列";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(314, 78);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(12, 14);
            this.labelControl2.TabIndex = 31;
            this.labelControl2.Text = "列";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(125, 31);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(12, 14);
            this.labelControl3.TabIndex = 32;
            this.labelControl3.Text = "行";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(125, 79);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(12, 14);
            this.labelControl5.TabIndex = 33;
            this.labelControl5.Text = "行";
            // 
            // pnlIdwParams
            // 
            this.pnlIdwParams.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlIdwParams.Controls.Add(this.txtIdwP);
            this.pnlIdwParams.Controls.Add(this.lblIdwP);
            this.pnlIdwParams.Controls.Add(this.txtIdwK);
            this.pnlIdwParams.Controls.Add(this.lblIdwK);
            this.pnlIdwParams.Location = new System.Drawing.Point(7, 202);
            this.pnlIdwParams.Name = "pnlIdwParams";
            this.pnlIdwParams.Size = new System.Drawing.Size(321, 115);
            this.pnlIdwParams.TabIndex = 0;
            this.pnlIdwParams.Visible = false;
            // 
            // txtIdwP
            // 
            this.txtIdwP.EditValue = "2";
            this.txtIdwP.Location = new System.Drawing.Point(80, 55);
            this.txtIdwP.Name = "txtIdwP";
            this.txtIdwP.Size = new System.Drawing.Size(100, 20);
            this.txtIdwP.TabIndex = 0;
            // 
            // lblIdwP
            // 
            this.lblIdwP.Location = new System.Drawing.Point(10, 58);
            this.lblIdwP.Name = "lblIdwP";
            this.lblIdwP.Size = new System.Drawing.Size(48, 14);
            this.lblIdwP.TabIndex = 1;
            this.lblIdwP.Text = "幂指数：";
            // 
            // txtIdwK
            // 
            this.txtIdwK.EditValue = "12";
            this.txtIdwK.Location = new System.Drawing.Point(80, 17);
            this.txtIdwK.Name = "txtIdwK";
            this.txtIdwK.Size = new System.Drawing.Size(100, 20);
            this.txtIdwK.TabIndex = 2;
            // 
            // lblIdwK
            // 
            this.lblIdwK.Location = new System.Drawing.Point(10, 20);
            this.lblIdwK.Name = "lblIdwK";
            this.lblIdwK.Size = new System.Drawing.Size(48, 14);
            this.lblIdwK.TabIndex = 3;
            this.lblIdwK.Text = "最近点：";
            // 
            // pnlRbfParams
            // 
            this.pnlRbfParams.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlRbfParams.Controls.Add(this.txtRbfSmoothing);
            this.pnlRbfParams.Controls.Add(this.lblRbfSmoothing);
            this.pnlRbfParams.Controls.Add(this.cboRbfKernel);
            this.pnlRbfParams.Controls.Add(this.lblRbfKernel);
            this.pnlRbfParams.Controls.Add(this.txtRbfNeighbors);
            this.pnlRbfParams.Controls.Add(this.lblRbfNeighbors);
            this.pnlRbfParams.Location = new System.Drawing.Point(7, 202);
            this.pnlRbfParams.Name = "pnlRbfParams";
            this.pnlRbfParams.Size = new System.Drawing.Size(321, 115);
            this.pnlRbfParams.TabIndex = 1;
            // 
            // txtRbfSmoothing
            // 
            this.txtRbfSmoothing.EditValue = "0.3";
            this.txtRbfSmoothing.Location = new System.Drawing.Point(100, 80);
            this.txtRbfSmoothing.Name = "txtRbfSmoothing";
            this.txtRbfSmoothing.Size = new System.Drawing.Size(100, 20);
            this.txtRbfSmoothing.TabIndex = 3;
            // 
            // lblRbfSmoothing
            // 
            this.lblRbfSmoothing.Location = new System.Drawing.Point(10, 83);
            this.lblRbfSmoothing.Name = "lblRbfSmoothing";
            this.lblRbfSmoothing.Size = new System.Drawing.Size(36, 14);
            this.lblRbfSmoothing.TabIndex = 4;
            this.lblRbfSmoothing.Text = "平滑：";
            // 
            // cboRbfKernel
            // 
            this.cboRbfKernel.Location = new System.Drawing.Point(100, 45);
            this.cboRbfKernel.Name = "cboRbfKernel";
            this.cboRbfKernel.Size = new System.Drawing.Size(100, 20);
            this.cboRbfKernel.TabIndex = 5;
            // 
            // lblRbfKernel
            // 
            this.lblRbfKernel.Location = new System.Drawing.Point(10, 48);
            this.lblRbfKernel.Name = "lblRbfKernel";
            this.lblRbfKernel.Size = new System.Drawing.Size(48, 14);
            this.lblRbfKernel.TabIndex = 6;
            this.lblRbfKernel.Text = "核函数：";
            // 
            // txtRbfNeighbors
            // 
            this.txtRbfNeighbors.EditValue = "60";
            this.txtRbfNeighbors.Location = new System.Drawing.Point(100, 10);
            this.txtRbfNeighbors.Name = "txtRbfNeighbors";
            this.txtRbfNeighbors.Size = new System.Drawing.Size(100, 20);
            this.txtRbfNeighbors.TabIndex = 7;
            // 
            // lblRbfNeighbors
            // 
            this.lblRbfNeighbors.Location = new System.Drawing.Point(10, 13);
            this.lblRbfNeighbors.Name = "lblRbfNeighbors";
            this.lblRbfNeighbors.Size = new System.Drawing.Size(48, 14);
            this.lblRbfNeighbors.TabIndex = 8;
            this.lblRbfNeighbors.Text = "邻居点：";
            // 
            // rdoInterpMethod
            // 
            this.rdoInterpMethod.Location = new System.Drawing.Point(12, 113);
            this.rdoInterpMethod.Name = "rdoInterpMethod";
            this.rdoInterpMethod.Size = new System.Drawing.Size(300, 26);
            this.rdoInterpMethod.TabIndex = 2;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(17, 161);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(132, 14);
            this.labelControl9.TabIndex = 39;
            this.labelControl9.Text = "有效区外扩半径（格）：";
            // 
            // textEditMaskRadius
            // 
            this.textEditMaskRadius.EditValue = "5";
            this.textEditMaskRadius.Location = new System.Drawing.Point(163, 158);
            this.textEditMaskRadius.Margin = new System.Windows.Forms.Padding(4);
            this.textEditMaskRadius.Name = "textEditMaskRadius";
            this.textEditMaskRadius.Size = new System.Drawing.Size(129, 20);
            this.textEditMaskRadius.TabIndex = 38;
            // 
            // FrmGridExpansionArg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 373);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.textEditMaskRadius);
            this.Controls.Add(this.rdoInterpMethod);
            this.Controls.Add(this.pnlIdwParams);
            this.Controls.Add(this.pnlRbfParams);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.txtMarginBottom);
            this.Controls.Add(this.txtMarginTop);
            this.Controls.Add(this.txtMarginRight);
            this.Controls.Add(this.txtMarginLeft);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnExcute);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGridExpansionArg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "网格外扩参数设置";
            this.Load += new System.EventHandler(this.FrmGridExpansionArg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppmPaperSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlIdwParams)).EndInit();
            this.pnlIdwParams.ResumeLayout(false);
            this.pnlIdwParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRbfParams)).EndInit();
            this.pnlRbfParams.ResumeLayout(false);
            this.pnlRbfParams.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SimpleButton btnExcute;
        private SimpleButton btnExit;
        private PopupMenu ppmPaperSize;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        private LabelControl labelControl4;
        private LabelControl labelControl6;
        private TextEdit txtMarginBottom;
        private TextEdit txtMarginTop;
        private TextEdit txtMarginRight;
        private TextEdit txtMarginLeft;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl5;

        private RadioGroup rdoInterpMethod;
        private PanelControl pnlRbfParams;
        private PanelControl pnlIdwParams;
        
        private LabelControl lblRbfNeighbors;
        private TextEdit txtRbfNeighbors;
        private LabelControl lblRbfKernel;
        private ComboBoxEdit cboRbfKernel;
        private LabelControl lblRbfSmoothing;
        private TextEdit txtRbfSmoothing;

        private LabelControl lblIdwK;
        private TextEdit txtIdwK;
        private LabelControl lblIdwP;
        private TextEdit txtIdwP;
        private LabelControl labelControl9;
        private TextEdit textEditMaskRadius;

        public class GridExpansionConfig
        {
            public int LeftMargin { get; set; }
            public int RightMargin { get; set; }
            public int TopMargin { get; set; }
            public int BottomMargin { get; set; }
            public int Step { get; set; }
            public int MaskRadius { get; set; }
            public string InterpolationType { get; set; }
            public int RbfNeighbors { get; set; }
            public int RbfKernelIndex { get; set; }
            public double RbfSmoothing { get; set; }
            public int IdwK { get; set; }
            public int IdwP { get; set; }
        }

        /// <summary>
        /// 打印模板尺寸选项
        /// </summary>
        public class PdfExportSettings
        {
            public int LeftMargin { get; set; }
            public int RightMargin { get; set; }
            public int TopMargin { get; set; }
            public int BottomMargin { get; set; }
        }
    }
} // namespace BELVOLOR.Construction.NewLook.Result closing brace
