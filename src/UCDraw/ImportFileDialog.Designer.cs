namespace UCDraw
{
    partial class ImportFileDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportFileDialog));
            plTree = new System.Windows.Forms.Panel();
            chkaddtvPointCurve = new UCDraw.TreeViewEx.Control.CheckBoxesAddTreeView();
            groupBox2 = new System.Windows.Forms.GroupBox();
            btnSelectFile = new System.Windows.Forms.Button();
            txtFilePath = new System.Windows.Forms.TextBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            pnlGridData = new System.Windows.Forms.Panel();
            dgViewContent = new System.Windows.Forms.DataGridView();
            lbRows = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            chkFirstRow = new System.Windows.Forms.CheckBox();
            numUDStartRow = new System.Windows.Forms.NumericUpDown();
            label1 = new System.Windows.Forms.Label();
            groupBox4 = new System.Windows.Forms.GroupBox();
            dgvProperty = new System.Windows.Forms.DataGridView();
            propertyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            propertyValue = new System.Windows.Forms.DataGridViewComboBoxColumn();
            groupBox5 = new System.Windows.Forms.GroupBox();
            btnImport = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            plTree.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            pnlGridData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgViewContent).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numUDStartRow).BeginInit();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvProperty).BeginInit();
            groupBox5.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // plTree
            // 
            plTree.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            plTree.Controls.Add(chkaddtvPointCurve);
            plTree.Location = new System.Drawing.Point(12, 317);
            plTree.Name = "plTree";
            plTree.Size = new System.Drawing.Size(310, 225);
            plTree.TabIndex = 0;
            // 
            // chkaddtvPointCurve
            // 
            chkaddtvPointCurve.CheckBoxes = true;
            chkaddtvPointCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            chkaddtvPointCurve.Location = new System.Drawing.Point(0, 0);
            chkaddtvPointCurve.MinimumSize = new System.Drawing.Size(311, 226);
            chkaddtvPointCurve.Name = "chkaddtvPointCurve";
            chkaddtvPointCurve.Size = new System.Drawing.Size(311, 226);
            chkaddtvPointCurve.TabIndex = 0;
            chkaddtvPointCurve.BeforeCheck += chkaddtvPointCurve_BeforeCheck;
            chkaddtvPointCurve.AfterCheck += chkaddtvPointCurve_AfterCheck;
            chkaddtvPointCurve.AfterSelect += chkaddtvPointCurve_AfterSelect;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox2.Controls.Add(btnSelectFile);
            groupBox2.Controls.Add(txtFilePath);
            groupBox2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            groupBox2.Location = new System.Drawing.Point(11, 5);
            groupBox2.MinimumSize = new System.Drawing.Size(687, 49);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(688, 49);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "数据信息";
            // 
            // btnSelectFile
            // 
            btnSelectFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSelectFile.Location = new System.Drawing.Point(602, 18);
            btnSelectFile.Name = "btnSelectFile";
            btnSelectFile.Size = new System.Drawing.Size(77, 23);
            btnSelectFile.TabIndex = 1;
            btnSelectFile.Text = "选择数据";
            btnSelectFile.UseVisualStyleBackColor = true;
            btnSelectFile.Click += btnSelectFile_Click;
            // 
            // txtFilePath
            // 
            txtFilePath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtFilePath.Location = new System.Drawing.Point(14, 20);
            txtFilePath.Name = "txtFilePath";
            txtFilePath.Size = new System.Drawing.Size(586, 23);
            txtFilePath.TabIndex = 0;
            // 
            // groupBox3
            // 
            groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox3.Controls.Add(pnlGridData);
            groupBox3.Controls.Add(lbRows);
            groupBox3.Controls.Add(label2);
            groupBox3.Controls.Add(chkFirstRow);
            groupBox3.Controls.Add(numUDStartRow);
            groupBox3.Controls.Add(label1);
            groupBox3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            groupBox3.Location = new System.Drawing.Point(11, 59);
            groupBox3.MinimumSize = new System.Drawing.Size(687, 247);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(688, 253);
            groupBox3.TabIndex = 3;
            groupBox3.TabStop = false;
            groupBox3.Text = "数据预览";
            // 
            // pnlGridData
            // 
            pnlGridData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlGridData.Controls.Add(dgViewContent);
            pnlGridData.Location = new System.Drawing.Point(6, 43);
            pnlGridData.Name = "pnlGridData";
            pnlGridData.Size = new System.Drawing.Size(676, 183);
            pnlGridData.TabIndex = 6;
            // 
            // dgViewContent
            // 
            dgViewContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgViewContent.Location = new System.Drawing.Point(0, 0);
            dgViewContent.MinimumSize = new System.Drawing.Size(675, 177);
            dgViewContent.Name = "dgViewContent";
            dgViewContent.RowTemplate.Height = 23;
            dgViewContent.Size = new System.Drawing.Size(676, 183);
            dgViewContent.TabIndex = 0;
            // 
            // lbRows
            // 
            lbRows.AutoSize = true;
            lbRows.Location = new System.Drawing.Point(96, 231);
            lbRows.Name = "lbRows";
            lbRows.Size = new System.Drawing.Size(0, 17);
            lbRows.TabIndex = 5;
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(11, 232);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(92, 17);
            label2.TabIndex = 4;
            label2.Text = "文件记录行数：";
            // 
            // chkFirstRow
            // 
            chkFirstRow.AutoSize = true;
            chkFirstRow.Location = new System.Drawing.Point(139, 21);
            chkFirstRow.Name = "chkFirstRow";
            chkFirstRow.Size = new System.Drawing.Size(87, 21);
            chkFirstRow.TabIndex = 2;
            chkFirstRow.Text = "首行为标签";
            chkFirstRow.UseVisualStyleBackColor = true;
            chkFirstRow.CheckedChanged += chkFirstRow_CheckedChanged;
            // 
            // numUDStartRow
            // 
            numUDStartRow.Location = new System.Drawing.Point(70, 19);
            numUDStartRow.Name = "numUDStartRow";
            numUDStartRow.Size = new System.Drawing.Size(43, 23);
            numUDStartRow.TabIndex = 1;
            numUDStartRow.Minimum = 1;
            numUDStartRow.Value = 1;
            numUDStartRow.ValueChanged += numUDStartRow_ValueChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(11, 21);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(56, 17);
            label1.TabIndex = 0;
            label1.Text = "起始行：";
            // 
            // groupBox4
            // 
            groupBox4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox4.Controls.Add(dgvProperty);
            groupBox4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            groupBox4.Location = new System.Drawing.Point(330, 317);
            groupBox4.MinimumSize = new System.Drawing.Size(367, 225);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(368, 225);
            groupBox4.TabIndex = 4;
            groupBox4.TabStop = false;
            groupBox4.Text = "数据配置";
            // 
            // dgvProperty
            // 
            dgvProperty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvProperty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { propertyName, propertyValue });
            dgvProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvProperty.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            dgvProperty.Location = new System.Drawing.Point(3, 19);
            dgvProperty.Name = "dgvProperty";
            dgvProperty.RowTemplate.Height = 23;
            dgvProperty.Size = new System.Drawing.Size(362, 203);
            dgvProperty.TabIndex = 0;
            // 
            // propertyName
            // 
            propertyName.HeaderText = "";
            propertyName.Name = "propertyName";
            propertyName.ReadOnly = true;
            // 
            // propertyValue
            // 
            propertyValue.HeaderText = "";
            propertyValue.Name = "propertyValue";
            propertyValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            propertyValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // groupBox5
            // 
            groupBox5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox5.Controls.Add(btnImport);
            groupBox5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            groupBox5.Location = new System.Drawing.Point(12, 0);
            groupBox5.MinimumSize = new System.Drawing.Size(685, 44);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(686, 44);
            groupBox5.TabIndex = 5;
            groupBox5.TabStop = false;
            groupBox5.Text = "数据操作";
            // 
            // btnImport
            // 
            btnImport.Location = new System.Drawing.Point(565, 13);
            btnImport.Name = "btnImport";
            btnImport.Size = new System.Drawing.Size(75, 26);
            btnImport.TabIndex = 0;
            btnImport.Text = "导入";
            btnImport.UseVisualStyleBackColor = true;
            btnImport.Click += btnImport_Click;
            // 
            // panel1
            // 
            panel1.Controls.Add(groupBox5);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 554);
            panel1.Margin = new System.Windows.Forms.Padding(2);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(710, 52);
            panel1.TabIndex = 6;
            // 
            // panel2
            // 
            panel2.Controls.Add(groupBox4);
            panel2.Controls.Add(groupBox2);
            panel2.Controls.Add(plTree);
            panel2.Controls.Add(groupBox3);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Margin = new System.Windows.Forms.Padding(2);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(710, 554);
            panel2.TabIndex = 7;
            // 
            // ImportFileDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(710, 606);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimumSize = new System.Drawing.Size(726, 645);
            Name = "ImportFileDialog";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "ASCII数据导入";
            Load += ImportFileDialog_Load;
            plTree.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            pnlGridData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgViewContent).EndInit();
            ((System.ComponentModel.ISupportInitialize)numUDStartRow).EndInit();
            groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvProperty).EndInit();
            groupBox5.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel plTree;
        private UCDraw.TreeViewEx.Control.CheckBoxesAddTreeView chkaddtvPointCurve;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lbRows;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkFirstRow;
        private System.Windows.Forms.NumericUpDown numUDStartRow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Panel pnlGridData;
        private System.Windows.Forms.DataGridView dgvProperty;
        private System.Windows.Forms.DataGridViewTextBoxColumn propertyName;
        private System.Windows.Forms.DataGridViewComboBoxColumn propertyValue;
        private System.Windows.Forms.DataGridView dgViewContent;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
