/*
 * Collects grid-expansion parameters in a modal dialog: four margins (left/right labelled in
 * columns, top/bottom in rows), a mask radius in cells, and an interpolation method, RBF or IDW,
 * each with its own parameters. The constructor builds the controls and fills the method and
 * kernel lists; Load restores the last values from an XML file beside the executable and then
 * shows the panel for the chosen method. The OK button validates the inputs, writes them back to
 * that file and closes the dialog with OK. Callers then read the public properties, which parse
 * the current text and fall back to defaults when it does not parse.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Xml.Serialization;
using System.IO;
using DevExpress.XtraEditors.Controls;

namespace BELVOLOR.Construction.NewLook.Result
{
    public partial class FrmGridExpansionArg : System.Windows.Forms.Form
    {
        #region 成员变量定义
        // 记录四个方向的边距值
        private int leftMargin = 0;
        /// <summary>
        /// These fields only cache values: each getter below overwrites its field with a fresh
        /// parse of the text box.
        /// </summary>
        private int rightMargin = 0;
        private int topMargin = 0;
        private int bottomMargin = 0;
        // 配置文件路径：保存在运行目录下的 GridExpansionConfig.xml
        private readonly string ConfigFilePath = Path.Combine(Application.StartupPath, "GridExpansionConfig.xml");

        // 与外部交互的属性
        public int LeftMargin
        {
            // A failed int.TryParse sets its out value to 0, so text such as "abc" returns 0 and
            // also resets the cached field to 0.
            get { int.TryParse(txtMarginLeft.Text, out leftMargin); return leftMargin; }
            set { leftMargin = value; txtMarginLeft.Text = $"{leftMargin}"; }
        }

        public int RightMargin
        {
            get { int.TryParse(txtMarginRight.Text, out rightMargin); return rightMargin; }
            set { rightMargin = value; txtMarginRight.Text = $"{rightMargin}"; }
        }

        public int TopMargin
        {
            get { int.TryParse(txtMarginTop.Text, out topMargin); return topMargin; }
            set { topMargin = value; txtMarginTop.Text = $"{topMargin}"; }
        }

        public int BottomMargin
        {
            get { int.TryParse(txtMarginBottom.Text, out bottomMargin); return bottomMargin; }
            set { bottomMargin = value; txtMarginBottom.Text = $"{bottomMargin}"; }
        }

        /// <summary>
        /// 插值方法：返回 "RBF" 或 "IDW"
        /// </summary>
        public string InterpolationType
        {
            // Returns the Value of the selected radio item, which InitCustomControls sets to "RBF"
            // or "IDW"; with no selection it falls back to "RBF".
            get 
            { 
                if (rdoInterpMethod == null || rdoInterpMethod.SelectedIndex < 0) return "RBF";
                return rdoInterpMethod.Properties.Items[rdoInterpMethod.SelectedIndex].Value.ToString();
            }
        }

        /// <summary>
        /// 有效区最大外扩距离对应的格数
        /// </summary>
        public int numStep
        {
            // Reads the same text box with the same fallback of 5 as MaskRadius, so the two
            // properties always return the same number.
            get 
            {
                if (int.TryParse(textEditMaskRadius.Text, out int result)) return result;
                return 5; 
            }
        }

        /// <summary>
        /// 有效区最大外扩距离对应的格数
        /// </summary>
        public int MaskRadius
        {
            get 
            {
                if (int.TryParse(textEditMaskRadius.Text, out int result)) return result;
                return 5; 
            }
        }

        public int RbfNeighbors
        {
            // The fallback of 60 matches the designer's initial text for this box.
            get { return int.TryParse(txtRbfNeighbors.Text, out int n) ? n : 60; }
        }

        public int RbfKernel
        {
            // An index into the kernel list built in InitCustomControls (0 linear up to 3
            // gaussian), or -1 when nothing is selected.
            get { return cboRbfKernel.SelectedIndex; }
        }

        public double RbfSmoothing
        {
            get { return double.TryParse(txtRbfSmoothing.Text, out double s) ? s : 0.3; }
        }

        public int IdwK
        {
            get { return int.TryParse(txtIdwK.Text, out int k) ? k : 12; }
        }

        public int IdwP
        {
            get { return int.TryParse(txtIdwP.Text, out int p) ? p : 2; }
        }
        #endregion
        
        #region 对话框初始化及事件
        public FrmGridExpansionArg()
        {
            // InitializeComponent must run first because InitCustomControls configures the
            // controls it creates.
            InitializeComponent();
            InitCustomControls();
            this.FormClosing += FrmGridExpansionArg_FormClosing;
        }

        private void InitCustomControls()
        {
            // 设置 RadioGroup 选项
            rdoInterpMethod.Properties.Items.Clear();
            rdoInterpMethod.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("RBF", "RBF 参数"));
            rdoInterpMethod.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("IDW", "IDW 参数"));
            rdoInterpMethod.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            rdoInterpMethod.Properties.Appearance.BackColor = Color.Transparent;
            rdoInterpMethod.Properties.Appearance.Options.UseBackColor = true;
            rdoInterpMethod.SelectedIndexChanged += rdoInterpMethod_SelectedIndexChanged;
            // The handler is attached before the index is set; Load also calls it directly so the
            // panels match the final selection.
            rdoInterpMethod.SelectedIndex = 0;

            // 设置 RBF 核函数 ComboBox 选项
            cboRbfKernel.Properties.Items.Clear();
            // The order of these names matters, because the kernel is stored and restored as its
            // index rather than its name.
            cboRbfKernel.Properties.Items.AddRange(new object[] { 
                "linear", "multiquadric", "inverse_multiquadric", "gaussian"
            });
            // Blocks free typing, so the selection can only be one of the four listed kernels.
            cboRbfKernel.Properties.TextEditStyle = TextEditStyles.DisableTextEditor; // 只读样式
            cboRbfKernel.SelectedIndex = 0;
        }

        private void FrmGridExpansionArg_Load(object sender, EventArgs e)
        {
            LoadSettings();
            // Called directly because LoadSettings may leave the selection unchanged and raise no
            // event; the handler does not use its arguments.
            rdoInterpMethod_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 输入验证函数：验证边距：允许大于等于0的整数
        /// </summary>
        private bool ValidateMarginInput(TextEdit textBox, string marginName)
        {
            // Only an integer of 0 or more passes, so "-1" or "1.5" shows the warning, moves focus
            // to the box and returns false.
            if (int.TryParse(textBox.Text, out int value))
            {
                if (value >= 0)
                {
                    return true;
                }
            }
            XtraMessageBox.Show($"【{marginName}】必须输入一个大于等于 0 的整数。", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            textBox.Focus();
            return false;
        }

        /// <summary>
        /// 确定按钮点击事件（添加输入验证）
        /// </summary>
        private void btnExcute_Click(object sender, EventArgs e)
        {
            // The checks run in order and stop at the first failure, so only one warning appears
            // per click and the dialog stays open.
            if (!ValidateMarginInput(txtMarginLeft, "左：")) return;
            if (!ValidateMarginInput(txtMarginRight, "右：")) return;
            if (!ValidateMarginInput(txtMarginTop, "上：")) return;
            if (!ValidateMarginInput(txtMarginBottom, "下：")) return;

            // A radius of 0 is accepted; only non-integers and negatives are rejected.
            if (!int.TryParse(textEditMaskRadius.Text, out int step) || step < 0)
            {
                XtraMessageBox.Show($"有效区外扩半径不能小于0。", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textEditMaskRadius.Focus();
                return;
            }

            // 检查插值参数
            if (InterpolationType == "RBF")
            {
                // Only the panel of the selected method is checked; the hidden method's boxes may
                // still hold any text.
                if (!int.TryParse(txtRbfNeighbors.Text, out int nb) || nb <= 0)
                {
                    XtraMessageBox.Show($"邻居点 必须为正整数。", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtRbfNeighbors.Focus();
                    return;
                }
                // Any parsable smoothing value of 0 or more passes this check.
                if (!double.TryParse(txtRbfSmoothing.Text, out double sm) || sm < 0)
                {
                    XtraMessageBox.Show($"平滑 数值必须大于0", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtRbfSmoothing.Focus();
                    return;
                }
            }
            else // IDW
            {
                if (!int.TryParse(txtIdwK.Text, out int k) || k <= 0)
                {
                    XtraMessageBox.Show($"最近点 值必须为正整数。", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtIdwK.Focus();
                    return;
                }
                // The power only has to parse as an integer; zero and negative values pass.
                if (!int.TryParse(txtIdwP.Text, out int p))
                {
                    XtraMessageBox.Show($"幂指数 值输入无效。", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtIdwP.Focus();
                    return;
                }
            }

            // 验证通过，保存设置并关闭对话框
            SaveSettings();
            // Setting DialogResult on a form shown with ShowDialog closes it and returns this
            // value to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes without saving, so the file keeps the previously stored values.
            DialogResult = DialogResult.Cancel;
        }

        private void FrmGridExpansionArg_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void rdoInterpMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both panels sit at the same location and size, so exactly one is shown at a time.
            if (InterpolationType == "RBF")
            {
                pnlRbfParams.Visible = true;
                pnlIdwParams.Visible = false;
            }
            else
            {
                pnlRbfParams.Visible = false;
                pnlIdwParams.Visible = true;
            }
        }
        #endregion

        #region 配置文件相关方法
        /// <summary>
        /// 将界面配置保存到 XML 文件
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                // Saving parses the raw text again, so unparsable text is stored as 0 rather than
                // the property fallbacks; for example, with RBF selected, an IDW count of "x" is
                // not validated and is saved as 0.
                GridExpansionConfig config = new GridExpansionConfig();
                int.TryParse(txtMarginLeft.Text, out int left);
                config.LeftMargin = left;
                int.TryParse(txtMarginRight.Text, out int right);
                config.RightMargin = right;
                int.TryParse(txtMarginTop.Text, out int top);
                config.TopMargin = top;
                int.TryParse(txtMarginBottom.Text, out int bottom);
                config.BottomMargin = bottom;
                int.TryParse(textEditMaskRadius.Text, out int radius);
                config.MaskRadius = radius;
                // Step is written with the same value as MaskRadius.
                config.Step = config.MaskRadius;
                config.InterpolationType = InterpolationType;
                int.TryParse(txtRbfNeighbors.Text, out int neighbors);
                config.RbfNeighbors = neighbors;
                // May store -1 when nothing is selected; LoadSettings ignores indices outside the
                // list.
                config.RbfKernelIndex = cboRbfKernel.SelectedIndex;
                double.TryParse(txtRbfSmoothing.Text, out double smoothing);
                config.RbfSmoothing = smoothing;
                int.TryParse(txtIdwK.Text, out int idwK);
                config.IdwK = idwK;
                int.TryParse(txtIdwP.Text, out int idwP);
                config.IdwP = idwP;

                XmlSerializer serializer = new XmlSerializer(typeof(GridExpansionConfig));
                // Overwrites the whole file on each save; a failure such as a read-only directory
                // is only written to debug output.
                using (StreamWriter writer = new StreamWriter(ConfigFilePath))
                {
                    serializer.Serialize(writer, config);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("保存配置失败: " + ex.Message);
            }
        }

        /// <summary>
        /// 从 XML 文件加载界面配置
        /// </summary>
        private void LoadSettings()
        {
            // Without a file, the controls keep their designer values and the selections made in
            // InitCustomControls.
            if (!File.Exists(ConfigFilePath)) return;

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(GridExpansionConfig));
                using (StreamReader reader = new StreamReader(ConfigFilePath))
                {
                    // XmlSerializer leaves missing elements at the defaults of a new
                    // GridExpansionConfig (0 or null), so an older or partial file loads those
                    // values.
                    GridExpansionConfig config = (GridExpansionConfig)serializer.Deserialize(reader);
                    
                    txtMarginLeft.Text = config.LeftMargin.ToString();
                    txtMarginRight.Text = config.RightMargin.ToString();
                    txtMarginTop.Text = config.TopMargin.ToString();
                    txtMarginBottom.Text = config.BottomMargin.ToString();
                    textEditMaskRadius.Text = config.MaskRadius.ToString();

                    // Any other value, including null from a missing element, selects RBF.
                    if (config.InterpolationType == "IDW")
                        rdoInterpMethod.SelectedIndex = 1;
                    else
                        rdoInterpMethod.SelectedIndex = 0;

                    txtRbfNeighbors.Text = config.RbfNeighbors.ToString();
                    // The range check keeps a stale or hand-edited index from being applied; the
                    // combo then keeps its earlier selection.
                    if (config.RbfKernelIndex >= 0 && config.RbfKernelIndex < cboRbfKernel.Properties.Items.Count)
                        cboRbfKernel.SelectedIndex = config.RbfKernelIndex;
                    txtRbfSmoothing.Text = config.RbfSmoothing.ToString();
                    txtIdwK.Text = config.IdwK.ToString();
                    txtIdwP.Text = config.IdwP.ToString();
                }
            }
            catch (Exception ex)
            {
                // Controls set before an exception keep their loaded values, and the later ones
                // keep their previous values.
                System.Diagnostics.Debug.WriteLine("读取配置失败: " + ex.Message);
            }
        }
        #endregion
    }
} // namespace BELVOLOR.Construction.NewLook.Result closing brace
