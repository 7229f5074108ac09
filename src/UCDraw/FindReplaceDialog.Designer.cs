#nullable disable

namespace UCDraw
{
    partial class FindReplaceDialog
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindReplaceDialog));
            tabControl = new System.Windows.Forms.TabControl();
            findTabPage = new System.Windows.Forms.TabPage();
            capitalLowerInFindCheckBox = new System.Windows.Forms.CheckBox();
            matchInFindCheckBox = new System.Windows.Forms.CheckBox();
            findContentTextBox = new System.Windows.Forms.TextBox();
            findContentLabel = new System.Windows.Forms.Label();
            replaceTabPage = new System.Windows.Forms.TabPage();
            capitalLowerInReplcaeCheckBox = new System.Windows.Forms.CheckBox();
            matchInReplaceCheckBox = new System.Windows.Forms.CheckBox();
            replaceContentTextBox = new System.Windows.Forms.TextBox();
            findContentInReplaceTextBox = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            findNextButton = new System.Windows.Forms.Button();
            findAllButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            replaceButton = new System.Windows.Forms.Button();
            replaceAllButton = new System.Windows.Forms.Button();
            tabControl.SuspendLayout();
            findTabPage.SuspendLayout();
            replaceTabPage.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl
            // 
            tabControl.Controls.Add(findTabPage);
            tabControl.Controls.Add(replaceTabPage);
            tabControl.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            tabControl.Location = new System.Drawing.Point(8, 9);
            tabControl.MaximumSize = new System.Drawing.Size(315, 163);
            tabControl.MinimumSize = new System.Drawing.Size(315, 163);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(315, 163);
            tabControl.TabIndex = 0;
            tabControl.SelectedIndexChanged += TabControl_SelectedIndexChanged;
            // 
            // findTabPage
            // 
            findTabPage.Controls.Add(capitalLowerInFindCheckBox);
            findTabPage.Controls.Add(matchInFindCheckBox);
            findTabPage.Controls.Add(findContentTextBox);
            findTabPage.Controls.Add(findContentLabel);
            findTabPage.Location = new System.Drawing.Point(4, 26);
            findTabPage.Name = "findTabPage";
            findTabPage.Padding = new System.Windows.Forms.Padding(3);
            findTabPage.Size = new System.Drawing.Size(307, 133);
            findTabPage.TabIndex = 0;
            findTabPage.Text = "查找";
            findTabPage.UseVisualStyleBackColor = true;
            // 
            // capitalLowerInFindCheckBox
            // 
            capitalLowerInFindCheckBox.AutoSize = true;
            capitalLowerInFindCheckBox.Location = new System.Drawing.Point(9, 109);
            capitalLowerInFindCheckBox.Name = "capitalLowerInFindCheckBox";
            capitalLowerInFindCheckBox.Size = new System.Drawing.Size(87, 21);
            capitalLowerInFindCheckBox.TabIndex = 3;
            capitalLowerInFindCheckBox.Text = "区分大小写";
            capitalLowerInFindCheckBox.UseVisualStyleBackColor = true;
            capitalLowerInFindCheckBox.CheckStateChanged += capitalLowerInFindCheckBox_CheckStateChanged;
            // 
            // matchInFindCheckBox
            // 
            matchInFindCheckBox.AutoSize = true;
            matchInFindCheckBox.Location = new System.Drawing.Point(9, 90);
            matchInFindCheckBox.Name = "matchInFindCheckBox";
            matchInFindCheckBox.Size = new System.Drawing.Size(75, 21);
            matchInFindCheckBox.TabIndex = 2;
            matchInFindCheckBox.Text = "全字匹配";
            matchInFindCheckBox.UseVisualStyleBackColor = true;
            matchInFindCheckBox.CheckStateChanged += matchInFindCheckBox_CheckStateChanged;
            // 
            // findContentTextBox
            // 
            findContentTextBox.Location = new System.Drawing.Point(67, 8);
            findContentTextBox.Name = "findContentTextBox";
            findContentTextBox.Size = new System.Drawing.Size(234, 23);
            findContentTextBox.TabIndex = 1;
            findContentTextBox.TextChanged += findContentTextBox_TextChanged;
            // 
            // findContentLabel
            // 
            findContentLabel.AutoSize = true;
            findContentLabel.Location = new System.Drawing.Point(7, 13);
            findContentLabel.Name = "findContentLabel";
            findContentLabel.Size = new System.Drawing.Size(56, 17);
            findContentLabel.TabIndex = 0;
            findContentLabel.Text = "查找内容";
            // 
            // replaceTabPage
            // 
            replaceTabPage.Controls.Add(capitalLowerInReplcaeCheckBox);
            replaceTabPage.Controls.Add(matchInReplaceCheckBox);
            replaceTabPage.Controls.Add(replaceContentTextBox);
            replaceTabPage.Controls.Add(findContentInReplaceTextBox);
            replaceTabPage.Controls.Add(label2);
            replaceTabPage.Controls.Add(label1);
            replaceTabPage.Location = new System.Drawing.Point(4, 26);
            replaceTabPage.Name = "replaceTabPage";
            replaceTabPage.Padding = new System.Windows.Forms.Padding(3);
            replaceTabPage.Size = new System.Drawing.Size(307, 133);
            replaceTabPage.TabIndex = 1;
            replaceTabPage.Text = "替换";
            replaceTabPage.UseVisualStyleBackColor = true;
            // 
            // capitalLowerInReplcaeCheckBox
            // 
            capitalLowerInReplcaeCheckBox.AutoSize = true;
            capitalLowerInReplcaeCheckBox.Location = new System.Drawing.Point(9, 109);
            capitalLowerInReplcaeCheckBox.Name = "capitalLowerInReplcaeCheckBox";
            capitalLowerInReplcaeCheckBox.Size = new System.Drawing.Size(87, 21);
            capitalLowerInReplcaeCheckBox.TabIndex = 5;
            capitalLowerInReplcaeCheckBox.Text = "区分大小写";
            capitalLowerInReplcaeCheckBox.UseVisualStyleBackColor = true;
            capitalLowerInReplcaeCheckBox.CheckStateChanged += capitalLowerInReplcaeCheckBox_CheckStateChanged;
            // 
            // matchInReplaceCheckBox
            // 
            matchInReplaceCheckBox.AutoSize = true;
            matchInReplaceCheckBox.Location = new System.Drawing.Point(9, 90);
            matchInReplaceCheckBox.Name = "matchInReplaceCheckBox";
            matchInReplaceCheckBox.Size = new System.Drawing.Size(75, 21);
            matchInReplaceCheckBox.TabIndex = 4;
            matchInReplaceCheckBox.Text = "全字匹配";
            matchInReplaceCheckBox.UseVisualStyleBackColor = true;
            matchInReplaceCheckBox.CheckStateChanged += matchInReplaceCheckBox_CheckStateChanged;
            // 
            // replaceContentTextBox
            // 
            replaceContentTextBox.Location = new System.Drawing.Point(67, 36);
            replaceContentTextBox.Name = "replaceContentTextBox";
            replaceContentTextBox.Size = new System.Drawing.Size(233, 23);
            replaceContentTextBox.TabIndex = 3;
            replaceContentTextBox.TextChanged += replaceContentTextBox_TextChanged;
            // 
            // findContentInReplaceTextBox
            // 
            findContentInReplaceTextBox.Location = new System.Drawing.Point(67, 8);
            findContentInReplaceTextBox.Name = "findContentInReplaceTextBox";
            findContentInReplaceTextBox.Size = new System.Drawing.Size(233, 23);
            findContentInReplaceTextBox.TabIndex = 2;
            findContentInReplaceTextBox.TextChanged += findContentInReplaceTextBox_TextChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(20, 40);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(44, 17);
            label2.TabIndex = 1;
            label2.Text = "替换为";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 13);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(56, 17);
            label1.TabIndex = 0;
            label1.Text = "查找内容";
            // 
            // findNextButton
            // 
            findNextButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            findNextButton.Location = new System.Drawing.Point(325, 9);
            findNextButton.Name = "findNextButton";
            findNextButton.Size = new System.Drawing.Size(79, 23);
            findNextButton.TabIndex = 1;
            findNextButton.Text = "查找下一个";
            findNextButton.UseVisualStyleBackColor = true;
            findNextButton.Click += FindNextButton_Click;
            // 
            // findAllButton
            // 
            findAllButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            findAllButton.Location = new System.Drawing.Point(325, 38);
            findAllButton.Name = "findAllButton";
            findAllButton.Size = new System.Drawing.Size(79, 23);
            findAllButton.TabIndex = 2;
            findAllButton.Text = "查找全部";
            findAllButton.UseVisualStyleBackColor = true;
            findAllButton.Click += FindAllButton_Click;
            // 
            // cancelButton
            // 
            cancelButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cancelButton.Location = new System.Drawing.Point(325, 67);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(79, 23);
            cancelButton.TabIndex = 3;
            cancelButton.Text = "取消";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += CancelButton_Click;
            // 
            // replaceButton
            // 
            replaceButton.Enabled = false;
            replaceButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            replaceButton.Location = new System.Drawing.Point(325, 112);
            replaceButton.Name = "replaceButton";
            replaceButton.Size = new System.Drawing.Size(80, 23);
            replaceButton.TabIndex = 4;
            replaceButton.Text = "替换";
            replaceButton.UseVisualStyleBackColor = true;
            replaceButton.Click += ReplaceButton_Click;
            // 
            // replaceAllButton
            // 
            replaceAllButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            replaceAllButton.Location = new System.Drawing.Point(325, 141);
            replaceAllButton.Name = "replaceAllButton";
            replaceAllButton.Size = new System.Drawing.Size(80, 23);
            replaceAllButton.TabIndex = 5;
            replaceAllButton.Text = "全部替换";
            replaceAllButton.UseVisualStyleBackColor = true;
            replaceAllButton.Click += ReplaceAllButton_Click;
            // 
            // FindReplaceDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(409, 176);
            Controls.Add(replaceAllButton);
            Controls.Add(replaceButton);
            Controls.Add(cancelButton);
            Controls.Add(findAllButton);
            Controls.Add(findNextButton);
            Controls.Add(tabControl);
            Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FindReplaceDialog";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "查找和替换";
            TopMost = true;
            FormClosing += FindReplaceDialog_FormClosing;
            FormClosed += FindReplaceDialog_FormClosed;
            Load += FindReplaceDialog_Load;
            tabControl.ResumeLayout(false);
            findTabPage.ResumeLayout(false);
            findTabPage.PerformLayout();
            replaceTabPage.ResumeLayout(false);
            replaceTabPage.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage findTabPage;
        private System.Windows.Forms.TabPage replaceTabPage;
        private System.Windows.Forms.CheckBox capitalLowerInFindCheckBox;
        private System.Windows.Forms.CheckBox matchInFindCheckBox;
        private System.Windows.Forms.TextBox findContentTextBox;
        private System.Windows.Forms.Label findContentLabel;
        private System.Windows.Forms.CheckBox capitalLowerInReplcaeCheckBox;
        private System.Windows.Forms.CheckBox matchInReplaceCheckBox;
        private System.Windows.Forms.TextBox replaceContentTextBox;
        private System.Windows.Forms.TextBox findContentInReplaceTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button findNextButton;
        private System.Windows.Forms.Button findAllButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button replaceButton;
        private System.Windows.Forms.Button replaceAllButton;
    }
}
