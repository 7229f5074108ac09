namespace UCDraw
{
    partial class frmMapEditor
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.GroupControl grpSingle;
        private DevExpress.XtraEditors.TextEdit txtUrl;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.ComboBoxEdit cboCrs;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.SpinEdit numMaxZoom;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.TextEdit txtKey;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.TextEdit txtAttribution;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        private void InitializeComponent()
        {
            label1 = new DevExpress.XtraEditors.LabelControl();
            txtName = new DevExpress.XtraEditors.TextEdit();
            grpSingle = new DevExpress.XtraEditors.GroupControl();
            txtUrl = new DevExpress.XtraEditors.TextEdit();
            label3 = new DevExpress.XtraEditors.LabelControl();
            label6 = new DevExpress.XtraEditors.LabelControl();
            cboCrs = new DevExpress.XtraEditors.ComboBoxEdit();
            label7 = new DevExpress.XtraEditors.LabelControl();
            numMaxZoom = new DevExpress.XtraEditors.SpinEdit();
            label8 = new DevExpress.XtraEditors.LabelControl();
            txtKey = new DevExpress.XtraEditors.TextEdit();
            label9 = new DevExpress.XtraEditors.LabelControl();
            txtAttribution = new DevExpress.XtraEditors.TextEdit();
            btnOK = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)grpSingle).BeginInit();
            grpSingle.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(67, 15);
            label1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(28, 14);
            label1.TabIndex = 0;
            label1.Text = "名称:";
            // 
            // txtName
            // 
            txtName.Location = new System.Drawing.Point(118, 12);
            txtName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(219, 20);
            txtName.TabIndex = 0;
            // 
            // grpSingle
            // 
            grpSingle.Controls.Add(txtUrl);
            grpSingle.Controls.Add(label3);
            grpSingle.Location = new System.Drawing.Point(14, 47);
            grpSingle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            grpSingle.Name = "grpSingle";
            grpSingle.Size = new System.Drawing.Size(329, 64);
            grpSingle.TabIndex = 2;
            grpSingle.Text = "图层";
            // 
            // txtUrl
            // 
            txtUrl.Location = new System.Drawing.Point(104, 30);
            txtUrl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtUrl.Name = "txtUrl";
            txtUrl.Size = new System.Drawing.Size(219, 20);
            txtUrl.TabIndex = 0;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(28, 33);
            label3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(53, 14);
            label3.TabIndex = 5;
            label3.Text = "URL 模板:";
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(55, 131);
            label6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(40, 14);
            label6.TabIndex = 6;
            label6.Text = "坐标系:";
            // 
            // cboCrs
            // 
            cboCrs.Location = new System.Drawing.Point(118, 128);
            cboCrs.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cboCrs.Name = "cboCrs";
            cboCrs.Size = new System.Drawing.Size(74, 20);
            cboCrs.TabIndex = 4;
            // 
            // label7
            // 
            label7.Location = new System.Drawing.Point(43, 160);
            label7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(52, 14);
            label7.TabIndex = 8;
            label7.Text = "最大缩放:";
            // 
            // numMaxZoom
            // 
            numMaxZoom.EditValue = new decimal(new int[] { 19, 0, 0, 0 });
            numMaxZoom.Location = new System.Drawing.Point(118, 157);
            numMaxZoom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            numMaxZoom.Name = "numMaxZoom";
            numMaxZoom.Size = new System.Drawing.Size(74, 20);
            numMaxZoom.TabIndex = 5;
            // 
            // label8
            // 
            label8.Location = new System.Drawing.Point(14, 195);
            label8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(81, 14);
            label8.TabIndex = 10;
            label8.Text = "API Key(可选):";
            // 
            // txtKey
            // 
            txtKey.Location = new System.Drawing.Point(118, 191);
            txtKey.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtKey.Name = "txtKey";
            txtKey.Size = new System.Drawing.Size(219, 20);
            txtKey.TabIndex = 6;
            // 
            // label9
            // 
            label9.Location = new System.Drawing.Point(43, 230);
            label9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(52, 14);
            label9.TabIndex = 12;
            label9.Text = "版权信息:";
            // 
            // txtAttribution
            // 
            txtAttribution.Location = new System.Drawing.Point(118, 227);
            txtAttribution.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtAttribution.Name = "txtAttribution";
            txtAttribution.Size = new System.Drawing.Size(219, 20);
            txtAttribution.TabIndex = 7;
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(70, 278);
            btnOK.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(88, 27);
            btnOK.TabIndex = 8;
            btnOK.Text = "确定";
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(203, 278);
            btnCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(88, 27);
            btnCancel.TabIndex = 9;
            btnCancel.Text = "取消";
            btnCancel.Click += btnCancel_Click;
            // 
            // frmMapEditor
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(359, 319);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txtAttribution);
            Controls.Add(label9);
            Controls.Add(txtKey);
            Controls.Add(label8);
            Controls.Add(numMaxZoom);
            Controls.Add(label7);
            Controls.Add(cboCrs);
            Controls.Add(label6);
            Controls.Add(grpSingle);
            Controls.Add(txtName);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmMapEditor";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "地图源编辑器";
            Load += frmMapEditor_Load;
            ((System.ComponentModel.ISupportInitialize)grpSingle).EndInit();
            grpSingle.ResumeLayout(false);
            grpSingle.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
