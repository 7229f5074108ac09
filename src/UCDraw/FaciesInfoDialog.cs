/*
 * A modal WinForms dialog that collects facies-generation inputs: a sample CSV path, a boundary
 * file path, a grid interval, a boundary-generation flag, and the parameters for one of two
 * algorithms. The constructor fills the editors from ConfigManager.Load, and the radio buttons
 * choose which of two overlapping parameter panels is shown. When OK is pressed, BtnOk_Click
 * validates the fields and copies the parsed values into public properties with private setters.
 * It then writes the editor text back through ConfigManager.Save and closes with DialogResult.OK.
 * Cancel closes without touching those properties or saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace UCDraw
{
    public class FaciesInfoDialog : Form
    {
        private TextEdit EditCsvPath;
        private TextEdit EditBorderPath;
        private TextEdit EditGridInterval;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private LabelControl label3;
        private LabelControl label1;
        private LabelControl labelControl4;
        private SimpleButton bttonCSVPath;
        private SimpleButton borderButton;
        private LabelControl lblGenBoundary;
        private CheckEdit chkGenerateBoundary;

        // 算法选择控件
        private GroupBox groupBoxAlgo;
        private RadioButton rbIDW;
        private RadioButton rbNN;

        // IDW 参数面板
        private Panel panelIDW;
        private TextEdit IDWNeighborsEdit;
        private LabelControl labelControl1;
        private TextEdit SubblockEdit;
        private LabelControl labelControl2;
        private TextEdit IDWPowerEdit;
        private LabelControl labelControl3;

        // NN 参数面板
        private Panel panelNN;
        private TextEdit EditSigma;
        private LabelControl lblSigma;
        private TextEdit EditOpenIter;
        private LabelControl lblOpenIter;
        private TextEdit EditCloseIter;
        private LabelControl lblCloseIter;

        /// <summary>
        /// These properties are assigned only in BtnOk_Click after validation passes, so callers
        /// should read them only when ShowDialog returns OK; otherwise they hold their type
        /// defaults.
        /// </summary>
        public string CsvPath { get; private set; }
        public string BorderSelectionLayer { get; private set; }
        public double GridInterval { get; private set; }
        public bool IsGenerateBoundary { get; private set; }

        // 算法与参数公开属性
        public AlgorithmMethod SelectedMethod { get; private set; }
        /// <summary>
        /// The IDW group is assigned only when IDW is chosen and the NN group only when nearest
        /// neighbour is chosen, so the unchosen group keeps whatever value it already had.
        /// </summary>
        public int SubBlockCount { get; private set; }
        public int IDWNeighbors { get; private set; }
        public int IDWPower { get; private set; }
        public double NNSigma { get; private set; }
        public int NNOpenIter { get; private set; }
        public int NNCloseIter { get; private set; }
        private System.ComponentModel.IContainer components = null;
        public FaciesInfoDialog()
        {
            // The controls must exist before LoadSettingsToUI writes into them, so this order is
            // required.
            InitializeComponent();
            LoadSettingsToUI(); // 加载保存的配置
        }

        // 加载配置到UI
        private void LoadSettingsToUI()
        {
            FaciesConfig config = ConfigManager.Load();

            this.EditCsvPath.Text = config.CsvPath;
            this.EditBorderPath.Text = config.BorderPath;
            this.EditGridInterval.Text = config.GridInterval.ToString();
            this.chkGenerateBoundary.Checked = config.IsGenerateBoundary;

            // 算法与参数
            this.SubblockEdit.Text = config.IDW_SubBlockCount.ToString();
            this.IDWNeighborsEdit.Text = config.IDW_Neighbors.ToString();
            this.IDWPowerEdit.Text = config.IDW_Power.ToString();

            // Sigma is shown with one decimal, so a stored 5 appears as "5.0"; the integer fields
            // use default formatting.
            this.EditSigma.Text = config.NN_Sigma.ToString("F1");
            this.EditOpenIter.Text = config.NN_OpenIter.ToString();
            this.EditCloseIter.Text = config.NN_CloseIter.ToString();

            // Any stored value other than 1, including unexpected numbers, falls back to IDW.
            if (config.SelectedAlgorithm == 1) rbNN.Checked = true;
            else rbIDW.Checked = true;

            // Setting Checked to its current value raises no CheckedChanged event, so this
            // explicit call keeps the panels in step with the loaded choice.
            UpdatePanelVisibility();
        }

        // 将UI保存到配置
        private void SaveSettingsFromUI()
        {
            // A fresh FaciesConfig is filled, so a field whose text fails to parse gets
            // FaciesConfig's default rather than the previously saved value; for example, "abc" in
            // the grid box leaves GridInterval at that default.
            FaciesConfig config = new FaciesConfig();

            config.CsvPath = this.EditCsvPath.Text.Trim();
            config.BorderPath = this.EditBorderPath.Text.Trim();

            if (double.TryParse(this.EditGridInterval.Text.Trim(), out double gi)) config.GridInterval = gi;
            config.IsGenerateBoundary = this.chkGenerateBoundary.Checked;
            config.SelectedAlgorithm = rbNN.Checked ? 1 : 0;

            if (int.TryParse(this.SubblockEdit.Text.Trim(), out int sbc)) config.IDW_SubBlockCount = sbc;
            if (int.TryParse(this.IDWNeighborsEdit.Text.Trim(), out int idwN)) config.IDW_Neighbors = idwN;
            if (int.TryParse(this.IDWPowerEdit.Text.Trim(), out int idwP)) config.IDW_Power = idwP;

            if (double.TryParse(this.EditSigma.Text.Trim(), out double sig)) config.NN_Sigma = sig;
            if (int.TryParse(this.EditOpenIter.Text.Trim(), out int open)) config.NN_OpenIter = open;
            if (int.TryParse(this.EditCloseIter.Text.Trim(), out int close)) config.NN_CloseIter = close;

            ConfigManager.Save(config);
        }

        // 切换算法时触发，控制参数面板的显示与隐藏
        private void Algo_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so one switch fires it twice: once for the
            // button being unchecked and once for the button being checked.
            UpdatePanelVisibility();
        }

        private void UpdatePanelVisibility()
        {
            // The two panels share the same location and size, so only the checked algorithm's
            // panel may be visible or they would overlap.
            panelIDW.Visible = rbIDW.Checked;
            panelNN.Visible = rbNN.Checked;
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            // 验证必填项
            if (string.IsNullOrWhiteSpace(EditCsvPath.Text))
            {
                MessageBox.Show("CSV 文件路径不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The value is parsed with the current culture and must be strictly positive, so "0"
            // or "-5" is rejected and the dialog stays open.
            if (!double.TryParse(EditGridInterval.Text.Trim(), out double gridInterval) || gridInterval <= 0)
            {
                MessageBox.Show("网格间隔必须是大于 0 的数", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 根据选择的算法验证特定的参数
            if (rbIDW.Checked)
            {
                // Only the chosen algorithm's fields are validated, so bad text in the hidden
                // panel does not block OK. For IDW, sub-blocks and neighbours must each be at
                // least 2 and the power at least 1.
                if (!int.TryParse(SubblockEdit.Text.Trim(), out int subBlock) || subBlock <= 1)
                { MessageBox.Show("分块处理必须是大于 1 的整数", "IDW 参数错误", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                if (!int.TryParse(IDWNeighborsEdit.Text.Trim(), out int neighbors) || neighbors < 2)
                { MessageBox.Show("IDW邻居数必须是大于 1 的整数", "IDW 参数错误", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                if (!int.TryParse(IDWPowerEdit.Text.Trim(), out int power) || power <= 0)
                { MessageBox.Show("IDW处理强度必须是大于 0 的整数", "IDW 参数错误", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                SelectedMethod = AlgorithmMethod.IDW;
                SubBlockCount = subBlock;
                IDWNeighbors = neighbors;
                IDWPower = power;
            }
            else
            {
                // The sigma check rejects only negative values, so 0 passes; the iteration counts
                // accept any non-negative integer.
                if (!double.TryParse(EditSigma.Text.Trim(), out double sigma) || sigma < 0)
                { MessageBox.Show("平滑半径 (Sigma) 必须是正数", "NN 参数错误", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                if (!int.TryParse(EditOpenIter.Text.Trim(), out int openIter) || openIter < 0)
                { MessageBox.Show("开运算次数必须是非负整数", "NN 参数错误", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                if (!int.TryParse(EditCloseIter.Text.Trim(), out int closeIter) || closeIter < 0)
                { MessageBox.Show("闭运算次数必须是非负整数", "NN 参数错误", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                SelectedMethod = AlgorithmMethod.NearestNeighbor;
                NNSigma = sigma;
                NNOpenIter = openIter;
                NNCloseIter = closeIter;
            }

            // 保存值到公开属性
            CsvPath = EditCsvPath.Text.Trim();
            BorderSelectionLayer = EditBorderPath.Text.Trim();
            GridInterval = gridInterval;
            IsGenerateBoundary = chkGenerateBoundary.Checked;

            // Settings are saved only after validation succeeds. Cancel or a failed check leaves
            // the stored configuration unchanged.
            SaveSettingsFromUI();

            // Setting DialogResult tells the caller's ShowDialog the outcome; Close then ends the
            // modal loop.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void bttonCSVPath_Click(object sender, EventArgs e)
        {
            // The using block disposes the file dialog, and the text box changes only when the
            // user confirms a file.
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title = "选择沉积相样本 CSV 文件";
                openFileDialog.Filter = "CSV 文件 (*.csv)|*.csv|所有文件 (*.*)|*.*";
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    EditCsvPath.Text = openFileDialog.FileName;
                }
            }
        }

        private void borderButton_Click(object sender, EventArgs e)
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                // 这里可以选择单个 DFD, 也可以选 KEV
                openFileDialog.Title = "选择沉积相边界文件";
                // The first filter entry combines both extensions, so the default view lists
                // either kind of boundary file.
                openFileDialog.Filter = "边界文件 (*.dfd;*.kev)|*.dfd;*.kev|DFD 文件 (*.dfd)|*.dfd|KEV 文件 (*.kev)|*.kev|所有文件 (*.*)|*.*";
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    EditBorderPath.Text = openFileDialog.FileName;
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose; the base call then
            // releases the form and its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each BeginInit and SuspendLayout here is paired with an EndInit or ResumeLayout at the
        /// end, so property and layout changes are applied once after all controls are configured.
        /// </summary>
        private void InitializeComponent()
        {
            EditCsvPath = new TextEdit();
            btnOk = new SimpleButton();
            btnCancel = new SimpleButton();
            label3 = new LabelControl();
            label1 = new LabelControl();
            EditGridInterval = new TextEdit();
            bttonCSVPath = new SimpleButton();
            EditBorderPath = new TextEdit();
            labelControl4 = new LabelControl();
            borderButton = new SimpleButton();
            lblGenBoundary = new LabelControl();
            chkGenerateBoundary = new CheckEdit();
            groupBoxAlgo = new GroupBox();
            rbIDW = new RadioButton();
            rbNN = new RadioButton();
            panelIDW = new Panel();
            labelControl1 = new LabelControl();
            IDWNeighborsEdit = new TextEdit();
            labelControl2 = new LabelControl();
            SubblockEdit = new TextEdit();
            labelControl3 = new LabelControl();
            IDWPowerEdit = new TextEdit();
            panelNN = new Panel();
            lblSigma = new LabelControl();
            EditSigma = new TextEdit();
            lblOpenIter = new LabelControl();
            EditOpenIter = new TextEdit();
            lblCloseIter = new LabelControl();
            EditCloseIter = new TextEdit();
            ((System.ComponentModel.ISupportInitialize)EditCsvPath.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EditGridInterval.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EditBorderPath.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkGenerateBoundary.Properties).BeginInit();
            groupBoxAlgo.SuspendLayout();
            panelIDW.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)IDWNeighborsEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SubblockEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)IDWPowerEdit.Properties).BeginInit();
            panelNN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)EditSigma.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EditOpenIter.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)EditCloseIter.Properties).BeginInit();
            SuspendLayout();
            // 
            // EditCsvPath
            // 
            EditCsvPath.Location = new Point(108, 24);
            EditCsvPath.Name = "EditCsvPath";
            EditCsvPath.Size = new Size(213, 20);
            EditCsvPath.TabIndex = 1;
            // 
            // label3
            // 
            label3.Appearance.Font = new Font("宋体", 9F);
            label3.Appearance.Options.UseFont = true;
            label3.Location = new Point(13, 28);
            label3.Name = "label3";
            label3.Size = new Size(78, 12);
            label3.TabIndex = 9;
            label3.Text = "选择CSV文件：";
            // 
            // bttonCSVPath
            // 
            bttonCSVPath.Location = new Point(347, 25);
            bttonCSVPath.Name = "bttonCSVPath";
            bttonCSVPath.Size = new Size(29, 20);
            bttonCSVPath.TabIndex = 2;
            bttonCSVPath.Text = "...";
            bttonCSVPath.Click += bttonCSVPath_Click;
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new Font("宋体", 9F);
            labelControl4.Appearance.Options.UseFont = true;
            labelControl4.Location = new Point(17, 63);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(72, 12);
            labelControl4.TabIndex = 20;
            labelControl4.Text = "沉积相边界：";
            // 
            // EditBorderPath
            // 
            EditBorderPath.Location = new Point(108, 59);
            EditBorderPath.Name = "EditBorderPath";
            EditBorderPath.Size = new Size(213, 20);
            EditBorderPath.TabIndex = 3;
            // 
            // borderButton
            // 
            borderButton.Location = new Point(347, 60);
            borderButton.Name = "borderButton";
            borderButton.Size = new Size(29, 20);
            borderButton.TabIndex = 4;
            borderButton.Text = "...";
            borderButton.Click += borderButton_Click;
            // 
            // label1
            // 
            label1.Appearance.Font = new Font("宋体", 9F);
            label1.Appearance.Options.UseFont = true;
            label1.Location = new Point(29, 99);
            label1.Name = "label1";
            label1.Size = new Size(60, 12);
            label1.TabIndex = 10;
            label1.Text = "网格间隔：";
            // 
            // EditGridInterval
            // 
            EditGridInterval.Location = new Point(108, 96);
            EditGridInterval.Name = "EditGridInterval";
            EditGridInterval.Size = new Size(67, 20);
            EditGridInterval.TabIndex = 5;
            // 
            // lblGenBoundary
            // 
            lblGenBoundary.Appearance.Font = new Font("宋体", 9F);
            lblGenBoundary.Appearance.Options.UseFont = true;
            lblGenBoundary.Location = new Point(29, 129);
            lblGenBoundary.Name = "lblGenBoundary";
            lblGenBoundary.Size = new Size(60, 12);
            lblGenBoundary.TabIndex = 21;
            lblGenBoundary.Text = "生成相界：";
            // 
            // chkGenerateBoundary
            // 
            chkGenerateBoundary.Location = new Point(108, 126);
            chkGenerateBoundary.Name = "chkGenerateBoundary";
            chkGenerateBoundary.Properties.Caption = "";
            chkGenerateBoundary.Size = new Size(20, 19);
            chkGenerateBoundary.TabIndex = 6;
            // 
            // groupBoxAlgo
            // 
            groupBoxAlgo.Controls.Add(rbNN);
            groupBoxAlgo.Controls.Add(rbIDW);
            groupBoxAlgo.Location = new Point(12, 155);
            groupBoxAlgo.Name = "groupBoxAlgo";
            groupBoxAlgo.Size = new Size(364, 45);
            groupBoxAlgo.TabIndex = 7;
            groupBoxAlgo.TabStop = false;
            groupBoxAlgo.Text = "生成算法";
            // 
            // rbIDW
            // 
            rbIDW.AutoSize = true;
            rbIDW.Checked = true;
            rbIDW.Location = new Point(30, 18);
            rbIDW.Name = "rbIDW";
            rbIDW.Size = new Size(95, 21);
            rbIDW.TabIndex = 0;
            rbIDW.TabStop = true;
            rbIDW.Text = "井控插值";
            rbIDW.UseVisualStyleBackColor = true;
            rbIDW.CheckedChanged += Algo_CheckedChanged;
            // 
            // rbNN
            // 
            rbNN.AutoSize = true;
            rbNN.Location = new Point(180, 18);
            rbNN.Name = "rbNN";
            rbNN.Size = new Size(125, 21);
            rbNN.TabIndex = 1;
            rbNN.Text = "平均分布网格";
            rbNN.UseVisualStyleBackColor = true;
            rbNN.CheckedChanged += Algo_CheckedChanged;
            // 
            // panelIDW
            // 
            panelIDW.Controls.Add(labelControl1);
            panelIDW.Controls.Add(IDWNeighborsEdit);
            panelIDW.Controls.Add(labelControl2);
            panelIDW.Controls.Add(SubblockEdit);
            panelIDW.Controls.Add(labelControl3);
            panelIDW.Controls.Add(IDWPowerEdit);
            panelIDW.Location = new Point(12, 206);
            panelIDW.Name = "panelIDW";
            panelIDW.Size = new Size(364, 75);
            panelIDW.TabIndex = 8;

            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(17, 13);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(66, 14);
            labelControl1.TabIndex = 14;
            labelControl1.Text = "IDW邻居数：";
            // 
            // IDWNeighborsEdit
            // 
            IDWNeighborsEdit.Location = new Point(96, 10);
            IDWNeighborsEdit.Name = "IDWNeighborsEdit";
            IDWNeighborsEdit.Size = new Size(67, 20);
            IDWNeighborsEdit.TabIndex = 0;
            // 
            // labelControl2
            // 
            labelControl2.Location = new Point(198, 13);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(60, 14);
            labelControl2.TabIndex = 16;
            labelControl2.Text = "分块处理：";
            // 
            // SubblockEdit
            // 
            SubblockEdit.Location = new Point(264, 10);
            SubblockEdit.Name = "SubblockEdit";
            SubblockEdit.Size = new Size(64, 20);
            SubblockEdit.TabIndex = 1;
            // 
            // labelControl3
            // 
            labelControl3.Location = new Point(198, 43);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(60, 14);
            labelControl3.TabIndex = 18;
            labelControl3.Text = "处理强度：";
            // 
            // IDWPowerEdit
            // 
            IDWPowerEdit.Location = new Point(264, 40);
            IDWPowerEdit.Name = "IDWPowerEdit";
            IDWPowerEdit.Size = new Size(64, 20);
            IDWPowerEdit.TabIndex = 2;
            // 
            // panelNN
            // 
            panelNN.Controls.Add(lblSigma);
            panelNN.Controls.Add(EditSigma);
            panelNN.Controls.Add(lblOpenIter);
            panelNN.Controls.Add(EditOpenIter);
            panelNN.Controls.Add(lblCloseIter);
            panelNN.Controls.Add(EditCloseIter);
            panelNN.Location = new Point(12, 206);
            panelNN.Name = "panelNN";
            panelNN.Size = new Size(364, 75);
            panelNN.TabIndex = 9;
            panelNN.Visible = false;
            // 
            // lblSigma
            // 
            lblSigma.Location = new Point(17, 13);
            lblSigma.Name = "lblSigma";
            lblSigma.Size = new Size(60, 14);
            lblSigma.TabIndex = 0;
            lblSigma.Text = "平滑半径：";
            lblSigma.ToolTip = "高斯平滑Sigma值 (推荐 3.0 - 10.0)";
            // 
            // EditSigma
            // 
            EditSigma.Location = new Point(96, 10);
            EditSigma.Name = "EditSigma";
            EditSigma.Size = new Size(67, 20);
            EditSigma.TabIndex = 0;
            // 
            // lblOpenIter
            // 
            lblOpenIter.Location = new Point(196, 13);
            lblOpenIter.Name = "lblOpenIter";
            lblOpenIter.Size = new Size(60, 14);
            lblOpenIter.TabIndex = 2;
            lblOpenIter.Text = "开运算(次)：";
            lblOpenIter.ToolTip = "消除噪点";
            // 
            // EditOpenIter
            // 
            EditOpenIter.Location = new Point(264, 10);
            EditOpenIter.Name = "EditOpenIter";
            EditOpenIter.Size = new Size(64, 20);
            EditOpenIter.TabIndex = 1;
            // 
            // lblCloseIter
            // 
            lblCloseIter.Location = new Point(196, 43);
            lblCloseIter.Name = "lblCloseIter";
            lblCloseIter.Size = new Size(60, 14);
            lblCloseIter.TabIndex = 4;
            lblCloseIter.Text = "闭运算(次)：";
            lblCloseIter.ToolTip = "填充孔洞";
            // 
            // EditCloseIter
            // 
            EditCloseIter.Location = new Point(264, 40);
            EditCloseIter.Name = "EditCloseIter";
            EditCloseIter.Size = new Size(64, 20);
            EditCloseIter.TabIndex = 2;
            // 
            // btnOk
            // 
            btnOk.Location = new Point(210, 290);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(70, 27);
            btnOk.TabIndex = 10;
            btnOk.Text = "确定";
            btnOk.Click += BtnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(306, 290);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(70, 27);
            btnCancel.TabIndex = 11;
            btnCancel.Text = "取消";
            btnCancel.Click += BtnCancel_Click;
            // 
            // FaciesInfoDialog
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(390, 335);
            Controls.Add(lblGenBoundary);
            Controls.Add(chkGenerateBoundary);
            Controls.Add(panelNN);
            Controls.Add(panelIDW);
            Controls.Add(groupBoxAlgo);
            Controls.Add(EditGridInterval);
            Controls.Add(label1);
            Controls.Add(EditBorderPath);
            Controls.Add(labelControl4);
            Controls.Add(borderButton);
            Controls.Add(bttonCSVPath);
            Controls.Add(label3);
            Controls.Add(EditCsvPath);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "FaciesInfoDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "沉积相参数配置";
            
            ((System.ComponentModel.ISupportInitialize)EditCsvPath.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)EditGridInterval.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)EditBorderPath.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkGenerateBoundary.Properties).EndInit();
            groupBoxAlgo.ResumeLayout(false);
            groupBoxAlgo.PerformLayout();
            panelIDW.ResumeLayout(false);
            panelIDW.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)IDWNeighborsEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)SubblockEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)IDWPowerEdit.Properties).EndInit();
            panelNN.ResumeLayout(false);
            panelNN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)EditSigma.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)EditOpenIter.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)EditCloseIter.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
