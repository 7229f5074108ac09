/*
 * A modal Windows Forms dialog that edits a drawing's X and Y scale. For each axis the user gives
 * a display length in millimetres and the real length it stands for, and the scale is the display
 * length divided by the real length. A caller runs Init with the current scales and unit codes,
 * shows the dialog, checks IsOK, then reads GetScaleAndUnit. While the check box is unchecked, the
 * TextChanged handlers keep the two axes linked: display lengths are mirrored, and real lengths
 * are rescaled so their ratio stays the same. The guide button converts real lengths to
 * millimetres through unitDict for ScaleGuideDialog, then converts its answer back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UCDraw
{
    public class ScaleDialog : Form
    {
        public ScaleDialog()
        {
            // InitializeComponent must run first, because it creates the text boxes and wires the
            // handlers that Init and the other methods touch.
            InitializeComponent();
            // InitUnitDict uses Dictionary.Add, so it must run only once; a second call would
            // throw on the duplicate keys.
            InitUnitDict();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="xs"></param>
        /// <param name="ys"></param>
        /// <param name="xUnit"></param>
        /// <param name="yUnit"></param>
        public void Init(double xs, double ys, int xUnit, int yUnit)
        {
            // Only scales below -1e10 are rejected here; every other value, including zero, goes
            // straight into the reciprocal.
            if (xs < -1e10 || ys < -1e10)
                return;

            // Stores the real length of one display millimetre, which is the reciprocal of the
            // scale: a scale of 0.5 gives 2.
            xCurrentLengthReal = 1.0 / xs;
            yCurrentLengthReal = 1.0 / ys;
            // Setting Text raises the TextChanged handlers, so these assignments can also rewrite
            // the other axis's box while the check box is unchecked.
            xLengthTextBox.Text = this.xShowLength.ToString();
            yLengthTextBox.Text = this.yShowLength.ToString();

            xRealLengthTextBox.Text = xCurrentLengthReal.ToString();
            yRealLengthTextBox.Text = yCurrentLengthReal.ToString();

            this.xUnit = xUnit;
            this.yUnit = yUnit;
        }

        /// <summary>
        /// 获得比例
        /// </summary>
        /// <param name="xs"></param>
        /// <param name="ys"></param>
        /// <param name="xu"></param>
        /// <param name="yu"></param>
        public void GetScaleAndUnit(out double xs, out double ys, out int xu, out int yu)
        {
            // Returns the scale from the last successful CalculateScale or guide run, or 0 if
            // neither has run; the values are meaningful only when IsOK is true.
            xs = this.xScale;
            ys = this.yScale;
            xu = this.xUnit;
            yu = this.yUnit;
        }

        /// <summary>
        /// 关闭对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 打开比例设置向导
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scaleSettingGuideButton_Click(object sender, EventArgs e)
        {
            // Validates all four boxes and refreshes xScale and yScale before the guide opens; on
            // bad input the message box has already been shown.
            if (!CalculateScale())
                return;
            // Converts the real length of one display millimetre into millimetres: 2 in a unit of
            // 1000 mm gives 2000. An unknown unit returns -1, which makes the length negative.
            double xPixelRealLength = this.xCurrentLengthReal * GetMillimetreOfUnit(this.xUnit);
            double yPixelRealLength = this.yCurrentLengthReal * GetMillimetreOfUnit(this.yUnit);

            ScaleGuideDialog dialog = new ScaleGuideDialog();
            dialog.Init(xPixelRealLength, yPixelRealLength, xUnit, yUnit, hvRatioCheckBox.Checked);
            dialog.ShowDialog(this);

            // Nothing changes unless the guide reports OK.
            if (!dialog.IsOK)
                return;

            // The guide writes straight into the fields and may return different units.
            dialog.GetRealLengthAndUnit(out xCurrentLengthReal, out yCurrentLengthReal, out xUnit, out yUnit);

            // Converts back from millimetres to the new unit: 500 mm with 10 mm per unit gives 50,
            // and therefore a scale of 0.02.
            xCurrentLengthReal = xCurrentLengthReal / GetMillimetreOfUnit(xUnit);
            yCurrentLengthReal = yCurrentLengthReal / GetMillimetreOfUnit(yUnit);
            xScale = 1.0 / xCurrentLengthReal;
            yScale = 1.0 / yCurrentLengthReal;
            // Display lengths reset to 1 because the real lengths now describe one display
            // millimetre.
            xLengthTextBox.Text = "1";
            yLengthTextBox.Text = "1";

            xRealLengthTextBox.Text = xCurrentLengthReal.ToString();
            yRealLengthTextBox.Text = yCurrentLengthReal.ToString();

        }

        /// <summary>
        /// 横向测量距离更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xRealLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            //计算比例
            double _xCurrentLengthReal;
            // Any non-number, including a box left empty while typing, shows the message box and
            // leaves the fields unchanged.
            if (!GetDoubleValueFromString(this.xRealLengthTextBox.Text, out _xCurrentLengthReal))
                return;
            // A stored length under 0.01 stops here, which keeps the division below away from
            // zero.
            if (this.xCurrentLengthReal < 0.01)
                return;
            // When separate ratios are checked, the axes are independent and the field is not
            // updated here; CalculateScale reads the text boxes instead.
            if (this.hvRatioCheckBox.CheckState == CheckState.Checked)
                return;

            // Keeps the Y:X ratio: with x=2, y=4 and a new x of 3, y becomes 6.
            double pScal = this.yCurrentLengthReal / this.xCurrentLengthReal;

            this.yCurrentLengthReal = pScal * _xCurrentLengthReal;
            this.xCurrentLengthReal = _xCurrentLengthReal;

            // Writing the Y box raises yRealLengthTextBox_TextChanged, which applies the same
            // ratio back to X.
            this.yRealLengthTextBox.Text = this.yCurrentLengthReal.ToString();

        }

        /// <summary>
        /// 纵向测量距离更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void yRealLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            double _yCurrentLengthReal;
            if (!GetDoubleValueFromString(this.yRealLengthTextBox.Text, out _yCurrentLengthReal))
                return;

            if (this.yCurrentLengthReal < 0.01)
                return;

            if (this.hvRatioCheckBox.CheckState == CheckState.Checked)
                return;
            // Mirror of the X handler: with x=2, y=4 and a new y of 8, x becomes 4.
            double pScal = this.xCurrentLengthReal / this.yCurrentLengthReal;

            this.xCurrentLengthReal = pScal * _yCurrentLengthReal;
            this.yCurrentLengthReal = _yCurrentLengthReal;

            this.xRealLengthTextBox.Text = this.xCurrentLengthReal.ToString();
        }

        /// <summary>
        /// 横向显示长度输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            int length = 0;
            // GetIntValueFromString also rejects zero and negative values, showing the message
            // box.
            if (!GetIntValueFromString(this.xLengthTextBox.Text, out length))
                return;

            // Linked axes share one display length, so the value is copied into the Y box, whose
            // own handler then runs.
            if (this.hvRatioCheckBox.CheckState != CheckState.Checked)
            {
                this.yLengthTextBox.Text = length.ToString();
            }
        }

        /// <summary>
        /// 纵向显示长度输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void yLengthTextBox_TextChanged(object sender, EventArgs e)
        {
            int length = 0;
            if (!GetIntValueFromString(this.yLengthTextBox.Text, out length))
                return;

            if (this.hvRatioCheckBox.CheckState != CheckState.Checked)
            {
                this.xLengthTextBox.Text = length.ToString();
            }
        }

        /// <summary>
        /// 确认比例框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // The dialog closes only after every box parses; on invalid input isOK stays false and
            // the dialog stays open.
            if (!CalculateScale())
                return;

            // isOK is what tells the caller that GetScaleAndUnit holds usable values.
            this.isOK = true;
            this.Close();
        }

        /// <summary>
        /// 计算比例值
        /// </summary>
        /// <returns>布尔值，判断是否有效</returns>
        private bool CalculateScale()
        {

            int xValue = 0;
            // Each parse stops at the first bad box, so at most one message box appears per call.
            if (!GetIntValueFromString(this.xLengthTextBox.Text, out xValue))
                return false;
            int yValue = 0;
            if (!GetIntValueFromString(this.yLengthTextBox.Text, out yValue))
                return false;

            double xCheckLen;
            if (!GetDoubleValueFromString(this.xRealLengthTextBox.Text, out xCheckLen))
                return false;
            double yCheckLen;
            if (!GetDoubleValueFromString(this.yRealLengthTextBox.Text, out yCheckLen))
                return false;

            //记录比例值
            this.xScale = (double)xValue / xCheckLen;
            // Both axes use display millimetres over real length: 10 over a real length of 5 gives
            // 2. A real length of 0 gives an infinite scale, because double division does not
            // throw.
            this.yScale = (double)yValue / yCheckLen;

            return true;
        }

        /// <summary>
        /// 初始化单位字典
        /// </summary>
        private void InitUnitDict()
        {
            // Each value is millimetres per unit, the factor GetMillimetreOfUnit returns; mm is 1
            // and m is 1000.
            this.unitDict.Add((int)Unit.km, 1000.0 * 1000.0);
            this.unitDict.Add((int)Unit.m, 1000);
            this.unitDict.Add((int)Unit.dm, 100);
            this.unitDict.Add((int)Unit.cm, 10);
            this.unitDict.Add((int)Unit.mm, 1);
            this.unitDict.Add((int)Unit.um, 0.001);
            this.unitDict.Add((int)Unit.nm, 0.000001);
            this.unitDict.Add((int)Unit.ft, 304.8);
            this.unitDict.Add((int)Unit.inch, 25.4);
            // 1609 * 1000 is integer arithmetic, converted to double when added.
            this.unitDict.Add((int)Unit.mile, 1609 * 1000);
            this.unitDict.Add((int)Unit.yd, 914.4);
            this.unitDict.Add((int)Unit.nmi, 1852 * 1000);
            this.unitDict.Add((int)Unit.ch, 1066800);
            this.unitDict.Add((int)Unit.fa, 2133.6);
            this.unitDict.Add((int)Unit.link, 3927300);
            // Key 15 is added by its number rather than by a Unit member.
            this.unitDict.Add(15, 303);
        }

        /// <summary>
        /// 得到单位对应的距离（毫米） 判断数据中是否存在该key
        /// 比如：(double)unitDict[key]用来读取数据中key对应的value
        /// </summary>
        /// <param name="unit">单位枚举</param>
        /// <returns>对应长度</returns>
        private double GetMillimetreOfUnit(int unit)
        {
            // An unknown key gives -1 rather than throwing; callers use the value without
            // checking, so the lengths they derive turn negative.
            if (!this.unitDict.ContainsKey(unit))
                return -1;
            return this.unitDict[unit];
        }

        /// <summary>
        /// 从文本框获得浮点数
        /// </summary>
        /// <param name="valueStr"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        private bool GetDoubleValueFromString(string valueStr, out double v)
        {
            v = 0;
            try
            {
                // double.Parse follows the current culture, so the decimal separator depends on
                // the system settings.
                v = double.Parse(valueStr);
            }
            catch (Exception)
            {
                // Every parse failure, including null or empty text, ends here with the message
                // box.
                MessageBox.Show("数值输入有误。请重新输入。", "提示", MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 从文本框获得整数
        /// </summary>
        /// <param name="valueStr"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        private bool GetIntValueFromString(string valueStr, out int v)
        {
            v = 0;
            try
            {
                v = int.Parse(valueStr);
            }
            catch (Exception)
            {
                MessageBox.Show("数值输入有误。请重新输入。", "提示", MessageBoxButtons.OK);
                return false;
            }

            // Display lengths must be positive, so 0 is rejected even though it parses.
            if (v <= 0)
            {
                MessageBox.Show("数值输入有误。请重新输入。", "提示", MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the minimum and maximum sizes are equal, which fixes the window size.
        /// The cancel button's DialogResult of Cancel closes the modal form with isOK left false,
        /// so its Click handler needs no code.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ScaleDialog));
            this.groupBox1 = new GroupBox();
            this.xRealLengthTextBox = new TextBox();
            this.label3 = new Label();
            this.xLengthTextBox = new TextBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.yRealLengthTextBox = new TextBox();
            this.label4 = new Label();
            this.yLengthTextBox = new TextBox();
            this.label2 = new Label();
            this.label5 = new Label();
            this.scaleSettingGuideButton = new Button();
            this.hvRatioCheckBox = new CheckBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.xRealLengthTextBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.xLengthTextBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new Point(9, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(395, 55);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "X 方向比例";
            // 
            // xRealLengthTextBox
            // 
            this.xRealLengthTextBox.Location = new Point(283, 21);
            this.xRealLengthTextBox.Name = "xRealLengthTextBox";
            this.xRealLengthTextBox.Size = new Size(100, 23);
            this.xRealLengthTextBox.TabIndex = 3;
            this.xRealLengthTextBox.TextChanged += new EventHandler(this.xRealLengthTextBox_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(212, 24);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "=实际长度";
            // 
            // xLengthTextBox
            // 
            this.xLengthTextBox.Location = new Point(103, 21);
            this.xLengthTextBox.Name = "xLengthTextBox";
            this.xLengthTextBox.Size = new Size(100, 23);
            this.xLengthTextBox.TabIndex = 1;
            this.xLengthTextBox.TextChanged += new EventHandler(this.xLengthTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(88, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "显示长度(毫米)";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.yRealLengthTextBox);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.yLengthTextBox);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new Point(13, 75);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(393, 55);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Y方向比例";
            // 
            // yRealLengthTextBox
            // 
            this.yRealLengthTextBox.Location = new Point(279, 21);
            this.yRealLengthTextBox.Name = "yRealLengthTextBox";
            this.yRealLengthTextBox.Size = new Size(100, 23);
            this.yRealLengthTextBox.TabIndex = 5;
            this.yRealLengthTextBox.TextChanged += new EventHandler(this.yRealLengthTextBox_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(210, 26);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 17);
            this.label4.TabIndex = 4;
            this.label4.Text = "=实际长度";
            // 
            // yLengthTextBox
            // 
            this.yLengthTextBox.Location = new Point(103, 22);
            this.yLengthTextBox.Name = "yLengthTextBox";
            this.yLengthTextBox.Size = new Size(100, 23);
            this.yLengthTextBox.TabIndex = 3;
            this.yLengthTextBox.TextChanged += new EventHandler(this.yLengthTextBox_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 26);
            this.label2.Name = "label2";
            this.label2.Size = new Size(88, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "显示长度(毫米)";
            // 
            // label5
            // 
            this.label5.BorderStyle = BorderStyle.Fixed3D;
            this.label5.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new Point(13, 142);
            this.label5.Name = "label5";
            this.label5.Size = new Size(258, 23);
            this.label5.TabIndex = 2;
            this.label5.Text = "实际长度的单位由本数据体的单位决定";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // scaleSettingGuideButton
            // 
            this.scaleSettingGuideButton.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.scaleSettingGuideButton.Location = new Point(292, 142);
            this.scaleSettingGuideButton.Name = "scaleSettingGuideButton";
            this.scaleSettingGuideButton.Size = new Size(100, 23);
            this.scaleSettingGuideButton.TabIndex = 3;
            this.scaleSettingGuideButton.Text = "比例设置向导...";
            this.scaleSettingGuideButton.UseVisualStyleBackColor = true;
            this.scaleSettingGuideButton.Click += new EventHandler(this.scaleSettingGuideButton_Click);
            // 
            // hvRatioCheckBox
            // 
            this.hvRatioCheckBox.AutoSize = true;
            this.hvRatioCheckBox.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.hvRatioCheckBox.Location = new Point(13, 176);
            this.hvRatioCheckBox.Name = "hvRatioCheckBox";
            this.hvRatioCheckBox.Size = new Size(99, 21);
            this.hvRatioCheckBox.TabIndex = 4;
            this.hvRatioCheckBox.Text = "横纵比例不同";
            this.hvRatioCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.okButton.Location = new Point(239, 198);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "确定";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cancelButton.Location = new Point(331, 198);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "取消";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // ScaleDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(418, 232);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.hvRatioCheckBox);
            this.Controls.Add(this.scaleSettingGuideButton);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(434, 271);
            this.MinimumSize = new Size(434, 271);
            this.Name = "ScaleDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "比例设置";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Real length of one display millimetre per axis, in the data's unit; the real-length
        /// handlers keep it in step with the text box only while the check box is unchecked.
        /// </summary>
        private double xCurrentLengthReal;
        private double yCurrentLengthReal;

        private GroupBox groupBox1;
        private TextBox xRealLengthTextBox;
        private Label label3;
        private TextBox xLengthTextBox;
        private Label label1;
        private GroupBox groupBox2;
        private TextBox yRealLengthTextBox;
        private Label label4;
        private TextBox yLengthTextBox;
        private Label label2;
        private Label label5;
        private Button scaleSettingGuideButton;
        private CheckBox hvRatioCheckBox;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// Display lengths that Init writes into the boxes.
        /// </summary>
        private int xShowLength = 1;
        private int yShowLength = 1;

        /// <summary>
        /// Display length divided by real length, set by CalculateScale or the guide; 0 until one
        /// of them runs.
        /// </summary>
        private double xScale = 0;
        private double yScale = 0;

        /// <summary>
        /// Unit codes that are looked up in unitDict.
        /// </summary>
        private int xUnit = 0;
        private int yUnit = 0;

        /// <summary>
        /// Set only by okButton_Click.
        /// </summary>
        private bool isOK = false;

        public bool IsOK { get => isOK; }

        /// <summary>
        /// Maps a unit code to millimetres per unit; InitUnitDict fills it once.
        /// </summary>
        Dictionary<int, double> unitDict = new Dictionary<int, double>();

        private IContainer components = null;
    }
}
