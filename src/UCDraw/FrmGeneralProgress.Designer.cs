namespace UCDraw
{
    partial class FrmGeneralProgress
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelStatus = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelProgress = new DevExpress.XtraEditors.LabelControl();
            this.imageEdit1 = new DevExpress.XtraEditors.ImageEdit();
            this.pictureEditAnimation = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.imageEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditAnimation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(84, 23);
            this.labelStatus.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(108, 14);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "卫星图正在下载中...";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(268, 20);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // labelProgress
            // 
            this.labelProgress.Location = new System.Drawing.Point(235, 23);
            this.labelProgress.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(19, 14);
            this.labelProgress.TabIndex = 1;
            this.labelProgress.Text = "0%";
            // 
            // imageEdit1
            // 
            this.imageEdit1.Location = new System.Drawing.Point(0, 0);
            this.imageEdit1.Name = "imageEdit1";
            this.imageEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageEdit1.Size = new System.Drawing.Size(100, 20);
            this.imageEdit1.TabIndex = 0;
            // 
            // pictureEditAnimation
            // 
            this.pictureEditAnimation.EditValue = global::EltaVik.UCDraw.Properties.Resources.loading;
            this.pictureEditAnimation.Location = new System.Drawing.Point(13, 12);
            this.pictureEditAnimation.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pictureEditAnimation.Name = "pictureEditAnimation";
            this.pictureEditAnimation.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditAnimation.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditAnimation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditAnimation.Properties.ShowMenu = false;
            this.pictureEditAnimation.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditAnimation.Size = new System.Drawing.Size(49, 42);
            this.pictureEditAnimation.TabIndex = 0;
            // 
            // FrmGeneralProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 61);
            this.Controls.Add(this.pictureEditAnimation);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmGeneralProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.imageEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditAnimation.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelStatus;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelProgress;
        private DevExpress.XtraEditors.ImageEdit imageEdit1;
        private DevExpress.XtraEditors.PictureEdit pictureEditAnimation;
    }
}
