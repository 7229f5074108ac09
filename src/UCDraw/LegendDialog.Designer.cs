namespace UCDraw
{
    partial class LegendDialog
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.WidgetTextBox = new System.Windows.Forms.TextBox();
            this.RowsTextBox = new System.Windows.Forms.TextBox();
            this.LayerTreeView = new UCDraw.TriStateTreeView();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(224, 212);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(53, 20);
            this.CancelButton.TabIndex = 1;
            this.CancelButton.Text = "取消";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(283, 212);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(52, 20);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "确实";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(210, 25);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(31, 13);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "宽度";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(210, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "行数";
            // 
            // WidgetTextBox
            // 
            this.WidgetTextBox.Location = new System.Drawing.Point(247, 22);
            this.WidgetTextBox.Name = "WidgetTextBox";
            this.WidgetTextBox.Size = new System.Drawing.Size(74, 20);
            this.WidgetTextBox.TabIndex = 5;
            // 
            // RowsTextBox
            // 
            this.RowsTextBox.Location = new System.Drawing.Point(247, 59);
            this.RowsTextBox.Name = "RowsTextBox";
            this.RowsTextBox.Size = new System.Drawing.Size(74, 20);
            this.RowsTextBox.TabIndex = 6;
            // 
            // LayerTreeView
            // 
            this.LayerTreeView.ID = 1230701677;
            this.LayerTreeView.Location = new System.Drawing.Point(18, 6);
            this.LayerTreeView.Name = "LayerTreeView";
            this.LayerTreeView.NeedTriState = true;
            this.LayerTreeView.Size = new System.Drawing.Size(171, 185);
            this.LayerTreeView.TabIndex = 0;
            // 
            // LegendDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 244);
            this.Controls.Add(this.RowsTextBox);
            this.Controls.Add(this.WidgetTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.LayerTreeView);
            this.Name = "LegendDialog";
            this.Text = "图例生成";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private TriStateTreeView LayerTreeView;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox WidgetTextBox;
        private System.Windows.Forms.TextBox RowsTextBox;
    }
}
