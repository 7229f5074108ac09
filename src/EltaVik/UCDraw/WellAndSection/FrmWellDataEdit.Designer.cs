namespace EltaVik.UCDraw.WellAndSection
{
    partial class FrmWellDataEdit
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
            this.components = new System.ComponentModel.Container();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOk = new System.Windows.Forms.Button();
            this.WellDataGridView = new System.Windows.Forms.DataGridView();
            this.BtnAddRow = new System.Windows.Forms.Button();
            this.BtnDelRow = new System.Windows.Forms.Button();
            this.ctmMenuWellTrackData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PasteMenuItemWellDataDlg = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyMenuItemWellDataDlg = new System.Windows.Forms.ToolStripMenuItem();
            this.DelMenuItemWellDataDlg = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearMenuItemWellDataDlg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.WellDataGridView)).BeginInit();
            this.ctmMenuWellTrackData.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(728, 418);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(60, 30);
            this.BtnCancel.TabIndex = 0;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOk
            // 
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOk.Location = new System.Drawing.Point(634, 418);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(65, 30);
            this.BtnOk.TabIndex = 1;
            this.BtnOk.Text = "确定";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // WellDataGridView
            // 
            this.WellDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.WellDataGridView.Location = new System.Drawing.Point(-1, 35);
            this.WellDataGridView.Name = "WellDataGridView";
            this.WellDataGridView.RowTemplate.Height = 23;
            this.WellDataGridView.Size = new System.Drawing.Size(802, 373);
            this.WellDataGridView.TabIndex = 2;
            this.WellDataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WellDataGridView_MouseDown);
            // 
            // BtnAddRow
            // 
            this.BtnAddRow.Location = new System.Drawing.Point(25, 6);
            this.BtnAddRow.Name = "BtnAddRow";
            this.BtnAddRow.Size = new System.Drawing.Size(75, 23);
            this.BtnAddRow.TabIndex = 3;
            this.BtnAddRow.Text = "增加";
            this.BtnAddRow.UseVisualStyleBackColor = true;
            this.BtnAddRow.Click += new System.EventHandler(this.BtnAddRow_Click);
            // 
            // BtnDelRow
            // 
            this.BtnDelRow.Location = new System.Drawing.Point(121, 6);
            this.BtnDelRow.Name = "BtnDelRow";
            this.BtnDelRow.Size = new System.Drawing.Size(75, 23);
            this.BtnDelRow.TabIndex = 4;
            this.BtnDelRow.Text = "删除";
            this.BtnDelRow.UseVisualStyleBackColor = true;
            this.BtnDelRow.Click += new System.EventHandler(this.BtnDelRow_Click);
            // 
            // ctmMenuWellTrackData
            // 
            this.ctmMenuWellTrackData.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.ctmMenuWellTrackData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PasteMenuItemWellDataDlg,
            this.CopyMenuItemWellDataDlg,
            this.toolStripSeparator1,
            this.DelMenuItemWellDataDlg,
            this.ClearMenuItemWellDataDlg});
            this.ctmMenuWellTrackData.Name = "ctmMenuWellTrackData";
            this.ctmMenuWellTrackData.Size = new System.Drawing.Size(101, 98);
            // 
            // PasteMenuItemWellDataDlg
            // 
            this.PasteMenuItemWellDataDlg.Name = "PasteMenuItemWellDataDlg";
            this.PasteMenuItemWellDataDlg.Size = new System.Drawing.Size(180, 22);
            this.PasteMenuItemWellDataDlg.Text = "粘贴";
            this.PasteMenuItemWellDataDlg.Click += new System.EventHandler(this.PasteMenuItemWellDataDlg_Click);
            // 
            // CopyMenuItemWellDataDlg
            // 
            this.CopyMenuItemWellDataDlg.Name = "CopyMenuItemWellDataDlg";
            this.CopyMenuItemWellDataDlg.Size = new System.Drawing.Size(180, 22);
            this.CopyMenuItemWellDataDlg.Text = "复制";
            this.CopyMenuItemWellDataDlg.Click += new System.EventHandler(this.CopyMenuItemWellDataDlg_Click);
            // 
            // DelMenuItemWellDataDlg
            // 
            this.DelMenuItemWellDataDlg.Name = "DelMenuItemWellDataDlg";
            this.DelMenuItemWellDataDlg.Size = new System.Drawing.Size(180, 22);
            this.DelMenuItemWellDataDlg.Text = "删除";
            this.DelMenuItemWellDataDlg.Click += new System.EventHandler(this.DelMenuItemWellDataDlg_Click);
            // 
            // ClearMenuItemWellDataDlg
            // 
            this.ClearMenuItemWellDataDlg.Name = "ClearMenuItemWellDataDlg";
            this.ClearMenuItemWellDataDlg.Size = new System.Drawing.Size(180, 22);
            this.ClearMenuItemWellDataDlg.Text = "清空";
            this.ClearMenuItemWellDataDlg.Click += new System.EventHandler(this.ClearMenuItemWellDataDlg_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // FrmWellDataEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.BtnDelRow);
            this.Controls.Add(this.BtnAddRow);
            this.Controls.Add(this.WellDataGridView);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.Name = "FrmWellDataEdit";
            this.Text = "数据编辑";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWellDataEdit_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmWellDataEdit_FormClosed);
            this.Load += new System.EventHandler(this.FrmWellDataEdit_Load);
            this.Shown += new System.EventHandler(this.FrmWellDataEdit_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.WellDataGridView)).EndInit();
            this.ctmMenuWellTrackData.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.DataGridView WellDataGridView;
        private System.Windows.Forms.Button BtnAddRow;
        private System.Windows.Forms.Button BtnDelRow;
        private System.Windows.Forms.ContextMenuStrip ctmMenuWellTrackData;
        private System.Windows.Forms.ToolStripMenuItem PasteMenuItemWellDataDlg;
        private System.Windows.Forms.ToolStripMenuItem CopyMenuItemWellDataDlg;
        private System.Windows.Forms.ToolStripMenuItem DelMenuItemWellDataDlg;
        private System.Windows.Forms.ToolStripMenuItem ClearMenuItemWellDataDlg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
