/*
 * A floating text style panel: the font list, size box, bold, italic and underline toggles, colour
 * swatch, angle box, vertical-input check box and alignment list each write into the shared
 * LogFont or a private field, then raise a matching event so the host can apply the change. Public
 * property setters push values into the controls, so the controls' change handlers run and raise
 * the same events whenever the shown value actually changes. The font list is filled only in the
 * Load handler. The size box needs Drawer to be set before it can turn a size into a font height.
 * Dragging the title bar moves the panel, and the close button raises Closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EltaVik;
using EltaVikDrawLib;

namespace UCDraw.Drawtool
{
    /// <summary>
    /// 文字样式界面
    /// </summary>
    public class FrmTextStyle : System.Windows.Forms.UserControl
    {
        #region 事件
        /// <summary>
        /// 变更字的大小
        /// </summary>
        public event TextEditorFontSizeChangedHandler FontSizeChangeEvent;

        /// <summary>
        /// 变更LogFont
        /// </summary>
        public event TextEditorLogFontChangedHandler FontChangedEvent;

        /// <summary>
        /// 变更颜色
        /// </summary>
        public event TextEditorFontColorChangedHandler FontColorChangedEvent;

        /// <summary>
        /// 变更上标下标
        /// </summary>
        public event TextEditorScriptHandler FontScriptEvent;

        /// <summary>
        /// 变更角度
        /// </summary>
        public event TextEditorAngleChangedHandler AngleChangedHandler;

        /// <summary>
        /// 变更输入的文本行数
        /// </summary>
        public event TextEditorRowCountChangedHandler RowCountChangedEvent;

        /// <summary>
        /// 变更输入的文本的换行对齐方式
        /// </summary>
        public event TextHoriAlignChangedHandler HoriAlignChangedEvent;

        /// <summary>
        /// 变更输入的文本的纵向输入方式
        /// </summary>
        public event TextVerticalInputChangedHandler VerticalInputChangedEvent;

        /// <summary>
        /// Raised only by the close button; the panel neither hides nor disposes itself, so the
        /// subscriber decides what closing means.
        /// </summary>
        public event CloseHandler Closed;
        #endregion

        #region 公开属性
        /// <summary>
        /// 文本字体
        /// </summary>
        public LogFont PixelFont
        {
            get
            {
                return pixelFont;
            }
            set
            {
                pixelFont = value;
                // InitFont sets the check boxes and the size text. Their change handlers may
                // rewrite the weight and height and raise FontChangedEvent or FontSizeChangeEvent,
                // so subscribers can hear back the font they just assigned.
                InitFont();
            }
        }

        /// <summary>
        /// 绘图工具类
        /// </summary>
        public Drawer Drawer
        {
            get;
            set;
        }

        /// <summary>
        /// 文字大小
        /// </summary>
        public float FontSize
        {
            get
            {
                return fontSize;
            }
            set
            {
                fontSize = value;
                // When the text differs, this fires sizeComboBox_TextChanged, so
                // ResetFreshFontSize recomputes the font height and raises FontSizeChangeEvent.
                sizeComboBox.Text = value.ToString();
            }
        }

        /// <summary>
        /// 文本颜色
        /// </summary>
        public Color FontColor
        {
            get
            {
                return fontColor;
            }
            set
            {
                // Only stores the colour: no event is raised, and the swatch shows the colour at
                // its next repaint.
                fontColor = value;
            }
        }

        /// <summary>
        /// 文字是否为粗体
        /// </summary>
        public bool FontBold
        {
            get
            {
                return fontBold;
            }
            set
            {
                fontBold = value;
                // Changing Checked runs ckbBold_CheckedChanged, which sets lfWeight to 800 or 0
                // and raises FontChangedEvent.
                ckbBold.Checked = value;
            }
        }

        /// <summary>
        /// 文本的角度
        /// </summary>
        public double TextAngle
        {
            get
            {
                return this.textAngle;
            }
            set
            {
                this.textAngle = value;
                // Feeds angleTextBox_TextChanged, which parses the text back and raises
                // AngleChangedHandler.
                this.angleTextBox.Text = $"{this.textAngle}";
            }
        }

        /// <summary>
        /// 文本换行对齐方式
        /// </summary>
        public HorizontalAlignment TextMultilineAlign
        {
            get
            {
                return this.textMultilineAlign;
            }
            set
            {
                this.textMultilineAlign = value;
                // When the selection moves, assigning SelectedItem fires
                // cmbHorizonAlign_SelectedIndexChanged, which raises HoriAlignChangedEvent.
                if (this.textMultilineAlign == HorizontalAlignment.Left)
                {
                    this.cmbHorizonAlign.SelectedItem = "左对齐";
                }
                else if (this.textMultilineAlign == HorizontalAlignment.Center)
                {
                    this.cmbHorizonAlign.SelectedItem = "居中对齐";
                }
                else
                {
                    this.cmbHorizonAlign.SelectedItem = "右对齐";
                }
            }
        }

        /// <summary>
        /// 设置纵向输入
        /// </summary>
        public bool VerticalInputEnabled
        {
            get
            {
                return verticalInputEnabled;
            }
            set
            {
                verticalInputEnabled = value;
                ckbVerticalInput.Checked = value;
            }
        }
        #endregion

        #region 私有变量
        /// <summary>
        /// 当前的字体
        /// </summary>
        LogFont pixelFont = new LogFont();

        /// <summary>
        /// 文字的颜色
        /// </summary>
        public Color fontColor = System.Drawing.Color.Black;

        /// <summary>
        /// 是否移动
        /// </summary>
        bool bDrag = false;

        /// <summary>
        /// 当前鼠标按下的位置
        /// </summary>
        Point dragPoint = new Point();

        /// <summary>
        /// 文本的大小
        /// </summary>
        float fontSize = 100;

        /// <summary>
        /// 字是否为粗体
        /// </summary>
        bool fontBold = false;

        /// <summary>
        /// 文本的角度
        /// </summary>
        double textAngle = 0;

        /// <summary>
        /// 文本换行对齐方式
        /// </summary>
        HorizontalAlignment textMultilineAlign = HorizontalAlignment.Left;

        /// <summary>
        /// 是否竖向输入
        /// </summary>
        bool verticalInputEnabled = false;

        /// <summary>
        /// 系统中可用的字体
        /// </summary>
        FontFamily[] fontFamilys = null;

        private System.ComponentModel.IContainer components = null;
        private Button btnSuperscript;
        private TextBox angleTextBox;
        private Label label1;
        private ComboBox sizeComboBox;
        private ComboBox fontComboBox;
        private Button btnSubscript;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Panel pnlColor;
        private Button btnColorSelect;
        private Button btnColorSet;
        private CheckBox ckbBold;
        private CheckBox ckbItalic;
        private CheckBox ckbUnderline;
        private Panel pnlTitle;
        private Label lblTitle;
        private Button btnClose;
        private ComboBox cmbHorizonAlign;
        private Label lblHAlign;
        private Label label6;
        private CheckBox ckbVerticalInput;

        #endregion

        #region 构造函数
        public FrmTextStyle(Drawer drawer)
        {
            InitializeComponent();

            // Selecting the first entry raises HoriAlignChangedEvent, but nothing can be
            // subscribed yet, so this only shows left alignment as the default.
            this.cmbHorizonAlign.SelectedIndex = 0;
            // Drawer must be set before any size text is parsed, because ResetFreshFontSize calls
            // Drawer.Geo.
            this.Drawer = drawer;
        }
        #endregion

        private void Application_Idle(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Alignment only matters for multi-line text: a count of 2 or more enables the list, while
        /// 0, 1 or a negative count disables it. The current selection is kept either way.
        /// </summary>
        public void EnableHAlign(int lineCount)
        {
            if (lineCount > 1)
            {
                this.cmbHorizonAlign.Enabled = true;
            }
            else
            {
                this.cmbHorizonAlign.Enabled = false;
            }
        }

        #region 公开方法
        /// <summary>
        /// 初始化显示字体
        /// </summary>
        private void InitFont()
        {
            // Before Load fills fontFamilys it is null, and the face-name lookup is skipped. After
            // Load, a face name that is not installed returns early and leaves the size and style
            // controls untouched as well.
            if (null != fontFamilys)
            {
                string strFont = pixelFont.lfFaceName;
                FontFamily family = fontFamilys.FirstOrDefault(family => family.Name.Equals(strFont));
                if (null == family)
                {
                    return;
                }
                fontComboBox.SelectedItem = strFont;
            }

            // When the text differs, rewriting the size text re-runs ResetFreshFontSize, so
            // lfHeight follows fontSize.
            this.sizeComboBox.Text = this.fontSize.ToString();

            // Weights above 400 show as bold. Toggling Checked runs ckbBold_CheckedChanged, which
            // normalises the weight: a weight of 700 with the box unchecked ends as lfWeight 800,
            // but if the box was already checked no event fires and 700 stays.
            if (this.pixelFont.lfWeight > 400)
            {
                this.ckbBold.Checked = true;
                this.ckbBold.Font = new Font(this.ckbBold.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                this.ckbBold.Checked = false;
                this.ckbBold.Font = new Font(this.ckbBold.Font, System.Drawing.FontStyle.Regular);
            }

            // Italic and underline are copied straight from the LogFont. Their handlers write the
            // same value back and raise FontChangedEvent only if the check state changes.
            this.ckbItalic.Checked = this.pixelFont.lfItalic;
            this.ckbItalic.Font = new Font(this.ckbItalic.Font, this.pixelFont.lfItalic ? FontStyle.Italic : FontStyle.Regular);
            this.ckbUnderline.Checked = this.pixelFont.lfUnderline;
            this.ckbUnderline.Font = new Font(this.ckbUnderline.Font, this.pixelFont.lfUnderline ? FontStyle.Underline : FontStyle.Regular);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 初始化字体
        /// </summary>
        private void InitFontCommbox()
        {
            fontFamilys = FontFamily.Families;
            foreach (FontFamily family in fontFamilys)
            {
                fontComboBox.Items.Add(family.Name);
            }
            // Selecting index 0 fires fontComboBox_SelectedIndexChanged, which overwrites
            // lfFaceName with the first family and raises FontChangedEvent. FrmTextStyle_Load
            // saves the face name before calling this for that reason.
            fontComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The swatch panel stays highlighted while the pointer is over it or over either child
        /// button. The buttons need their own handlers because mouse events over a child control go
        /// to the child, not to the panel.
        /// </summary>
        private void pnlColor_MouseHover(object sender, EventArgs e)
        {
            this.pnlColor.BackColor = SystemColors.GradientInactiveCaption;
        }

        private void pnlColor_MouseMove(object sender, MouseEventArgs e)
        {
            this.pnlColor.BackColor = SystemColors.GradientInactiveCaption;
        }

        private void pnlColor_MouseLeave(object sender, EventArgs e)
        {
            this.pnlColor.BackColor = SystemColors.Control;
        }

        private void btnColorSet_MouseMove(object sender, MouseEventArgs e)
        {
            this.pnlColor.BackColor = SystemColors.GradientInactiveCaption;
        }

        private void btnColorSet_MouseLeave(object sender, EventArgs e)
        {
            this.pnlColor.BackColor = SystemColors.Control;
        }

        private void btnColorSelect_MouseMove(object sender, MouseEventArgs e)
        {
            this.pnlColor.BackColor = SystemColors.GradientInactiveCaption;
        }

        private void btnColorSelect_MouseLeave(object sender, EventArgs e)
        {
            this.pnlColor.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Opens the colour dialog modally. Any result other than OK leaves the colour and the
        /// swatch unchanged and raises nothing.
        /// </summary>
        private void btnColorSelect_Click(object sender, EventArgs e)
        {

            FrmSigmaColor frmColor = new EltaVik.FrmSigmaColor();

            DialogResult ret = frmColor.ShowDialog(this);

            if (ret != DialogResult.OK)
            {
                return;
            }

            this.fontColor = frmColor.SelectedColor;

            // Invalidate makes btnColorSet_Paint redraw the letter and bar in the new colour.
            this.btnColorSet.Invalidate();

            FontColorChangedEvent?.Invoke(this.fontColor);
        }

        /// <summary>
        /// Clears the button text so only this drawing shows, then draws an A and a bar 4 pixels
        /// high beneath it in fontColor, placed as fractions of the clip width. For a width of 13,
        /// the letter sits at (3, 3) and the bar starts at x 3, 5 pixels above the bottom, 9 pixels
        /// wide.
        /// </summary>
        private void btnColorSet_Paint(object sender, PaintEventArgs e)
        {
            this.btnColorSet.Text = string.Empty;
            Rectangle clap = e.ClipRectangle;
            Brush brush = new SolidBrush(this.fontColor);
            System.Drawing.Font font = new System.Drawing.Font("宋体", 10);
            Graphics g = e.Graphics;
            g.DrawString("A", font, brush, (int)(clap.Width * 0.25), (int)(clap.Width * 0.30));

            Rectangle rectInfo = new Rectangle((int)(clap.Width * 0.3), (clap.Bottom - (int)(clap.Width * 0.4)), (int)(clap.Width * 0.7), 4);
            g.FillRectangle(brush, rectInfo);
        }

        private void fontComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.pixelFont.lfFaceName = this.fontComboBox.Text;
            // Every LogFont change copies the control's own GdiCharSet, which comes from the Font
            // set in InitializeComponent, so the charset stays the same whichever face is picked.
            this.pixelFont.lfCharSet = this.Font.GdiCharSet;
            FontChangedEvent?.Invoke(this.pixelFont);
        }

        private void sizeComboBox_TextChanged(object sender, EventArgs e)
        {
            ResetFreshFontSize();
        }

        /// <summary>
        /// Parses the size text into fontSize, converts it through Drawer.Geo to a screen height,
        /// negates it, stores it in lfHeight and raises FontSizeChangeEvent. Empty text does
        /// nothing. fontSize is updated before the height check, so a screen height of -20 gives 20
        /// and is used, while 20 gives -20 and is dropped without an event.
        /// </summary>
        public void ResetFreshFontSize()
        {
            try
            {
                if (this.sizeComboBox.Text.Length == 0)
                {
                    return;
                }

                // Convert.ToSingle uses the current culture; text that is not a number throws and
                // lands in the catch below.
                float fv = Convert.ToSingle(this.sizeComboBox.Text);
                this.fontSize = fv;
                int height = -Drawer.Geo.GetScreenHeight(fv);
                if (height < 3)
                {
                    return;
                }

                pixelFont.lfHeight = height;
                pixelFont.lfCharSet = this.Font.GdiCharSet;

                FontSizeChangeEvent?.Invoke(height);
            }
            catch (Exception ex)
            {
                MessageBox.Show("输入的数据无效！");
                this.sizeComboBox.Focus();
            }
        }

        /// <summary>
        /// Bold maps to weight 800 and unbold to 0, so any other weight set through PixelFont is
        /// replaced once the box toggles.
        /// </summary>
        private void ckbBold_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ckbBold.Checked)
            {
                this.pixelFont.lfWeight = 800;
                this.ckbBold.Font = new Font(this.ckbBold.Font, FontStyle.Bold);
            }
            else
            {
                this.pixelFont.lfWeight = 0;
                this.ckbBold.Font = new Font(this.ckbBold.Font, FontStyle.Regular);
            }
            this.fontBold = this.ckbBold.Checked;
            this.pixelFont.lfCharSet = this.Font.GdiCharSet;
            FontChangedEvent?.Invoke(this.pixelFont);
        }

        private void ckbItalic_CheckedChanged(object sender, EventArgs e)
        {
            this.pixelFont.lfItalic = ckbItalic.Checked;
            this.ckbItalic.Font = new Font(this.ckbItalic.Font, ckbItalic.Checked ? FontStyle.Italic : FontStyle.Regular);
            this.pixelFont.lfCharSet = this.Font.GdiCharSet;
            FontChangedEvent?.Invoke(this.pixelFont);
        }

        private void ckbUnderline_CheckedChanged(object sender, EventArgs e)
        {
            this.pixelFont.lfUnderline = ckbUnderline.Checked;
            this.ckbUnderline.Font = new Font(this.ckbUnderline.Font, ckbUnderline.Checked ? FontStyle.Underline : FontStyle.Regular);
            this.pixelFont.lfCharSet = this.Font.GdiCharSet;
            FontChangedEvent?.Invoke(this.pixelFont);
        }

        private void ckbVerticalInput_CheckedChanged(object sender, EventArgs e)
        {
            this.verticalInputEnabled = this.ckbVerticalInput.Checked;
            VerticalInputChangedEvent?.Invoke(this.verticalInputEnabled);
        }

        /// <summary>
        /// The grab point is kept in title-label coordinates. The label moves with the panel, so
        /// each move measures the pointer against that same point: grabbing at (10, 5) and moving
        /// to (14, 8) shifts the panel by (4, 3), after which the pointer is back at (10, 5) on the
        /// label.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            this.bDrag = true;
            this.dragPoint = e.Location;
        }

        private void lblTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves only while the left button is held after a press on the title.
            if (e.Button == MouseButtons.Left && this.bDrag == true)
            {
                Point mPt = new Point(e.Location.X - this.dragPoint.X, e.Location.Y - this.dragPoint.Y);
                this.Location += new Size(mPt);
            }
        }

        private void lblTitle_MouseUp(object sender, MouseEventArgs e)
        {
            this.bDrag = false;
        }

        /// <summary>
        /// 退出界面
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Closed?.Invoke();
        }

        /// <summary>
        /// Superscript and subscript are one-shot commands sent to the host; the panel keeps no
        /// script state.
        /// </summary>
        private void btnSuperscript_Click(object sender, EventArgs e)
        {
            this.FontScriptEvent?.Invoke(TextScriptEnum.SUPERSCRIPT);
        }

        private void btnSubscript_Click(object sender, EventArgs e)
        {
            this.FontScriptEvent?.Invoke(TextScriptEnum.SUBSCRIPT);
        }

        /// <summary>
        /// Text that does not parse as a double in the current culture, including an empty box, is
        /// ignored: textAngle keeps its last value and no event is raised.
        /// </summary>
        private void angleTextBox_TextChanged(object sender, EventArgs e)
        {
            double angle = 0;
            bool bRet = double.TryParse(this.angleTextBox.Text, out angle);
            if (!bRet)
            {
                return;
            }

            this.textAngle = angle;
            this.AngleChangedHandler?.Invoke(angle);
        }
        #endregion

        private void FrmTextStyle_Load(object sender, EventArgs e)
        {
            // The face name is saved first because InitFontCommbox selects the first family, which
            // overwrites lfFaceName and raises FontChangedEvent for that family.
            string strFont = pixelFont.lfFaceName;
            InitFontCommbox();
            // The box starts unchecked, so this raises VerticalInputChangedEvent only when the
            // stored flag is true.
            this.ckbVerticalInput.Checked = this.verticalInputEnabled;

            if (null != fontFamilys)
            {
                FontFamily family = fontFamilys.FirstOrDefault(family => family.Name.Equals(strFont));
                // If the saved face is not installed, it is written back and the method returns.
                // The list then shows the first family while the LogFont keeps the requested face,
                // and Application.Idle is not subscribed.
                if (null == family)
                {
                    pixelFont.lfFaceName = strFont;
                    return;
                }
                fontComboBox.SelectedItem = strFont;
            }

            Application.Idle += Application_Idle;
        }

        /// <summary>
        /// Maps the list text to an alignment. Anything other than the first two labels, including
        /// an empty selection, becomes Right.
        /// </summary>
        private void cmbHorizonAlign_SelectedIndexChanged(object sender, EventArgs e)
        {
            HorizontalAlignment hAlign = HorizontalAlignment.Left;
            if (this.cmbHorizonAlign.Text == "左对齐")
            {
                hAlign = HorizontalAlignment.Left;
            }
            else if (this.cmbHorizonAlign.Text == "居中对齐")
            {
                hAlign = HorizontalAlignment.Center;
            }
            else
            {
                hAlign = HorizontalAlignment.Right;
            }

            this.HoriAlignChangedEvent?.Invoke(hAlign);
        }

        #region 内部方法
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Idle is a static event, so the handler is removed on every dispose, whether or not
            // Load subscribed it; removing a handler that was never added has no effect.
            Application.Idle -= Application_Idle;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires each control to the handlers above. The control Font set at
        /// the end supplies the GdiCharSet that the handlers copy into the LogFont.
        /// </summary>
        private void InitializeComponent()
        {
            btnSuperscript = new Button();
            angleTextBox = new TextBox();
            label1 = new Label();
            sizeComboBox = new ComboBox();
            fontComboBox = new ComboBox();
            btnSubscript = new Button();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            pnlColor = new Panel();
            btnColorSelect = new Button();
            btnColorSet = new Button();
            ckbBold = new CheckBox();
            ckbItalic = new CheckBox();
            ckbUnderline = new CheckBox();
            pnlTitle = new Panel();
            btnClose = new Button();
            lblTitle = new Label();
            cmbHorizonAlign = new ComboBox();
            lblHAlign = new Label();
            label6 = new Label();
            ckbVerticalInput = new CheckBox();
            pnlColor.SuspendLayout();
            pnlTitle.SuspendLayout();
            SuspendLayout();
            // 
            // btnSuperscript
            // 
            btnSuperscript.Location = new Point(40, 219);
            btnSuperscript.Name = "btnSuperscript";
            btnSuperscript.Size = new Size(47, 23);
            btnSuperscript.TabIndex = 25;
            btnSuperscript.Text = "上标";
            btnSuperscript.UseVisualStyleBackColor = true;
            btnSuperscript.Click += btnSuperscript_Click;
            // 
            // angleTextBox
            // 
            angleTextBox.HideSelection = false;
            angleTextBox.Location = new Point(52, 125);
            angleTextBox.Name = "angleTextBox";
            angleTextBox.Size = new Size(77, 21);
            angleTextBox.TabIndex = 20;
            angleTextBox.TextChanged += angleTextBox_TextChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(14, 128);
            label1.Name = "label1";
            label1.Size = new Size(29, 12);
            label1.TabIndex = 19;
            label1.Text = "角度";
            // 
            // sizeComboBox
            // 
            sizeComboBox.FormattingEnabled = true;
            sizeComboBox.Items.AddRange(new object[] { "1", "5", "10", "50", "100", "200", "500", "1000", "2000", "5000", "10000" });
            sizeComboBox.Location = new Point(52, 65);
            sizeComboBox.Name = "sizeComboBox";
            sizeComboBox.Size = new Size(91, 20);
            sizeComboBox.TabIndex = 15;
            sizeComboBox.TextChanged += sizeComboBox_TextChanged;
            // 
            // fontComboBox
            // 
            fontComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            fontComboBox.FormattingEnabled = true;
            fontComboBox.Location = new Point(52, 38);
            fontComboBox.Name = "fontComboBox";
            fontComboBox.Size = new Size(119, 20);
            fontComboBox.TabIndex = 14;
            fontComboBox.SelectedIndexChanged += fontComboBox_SelectedIndexChanged;
            // 
            // btnSubscript
            // 
            btnSubscript.Location = new Point(93, 219);
            btnSubscript.Name = "btnSubscript";
            btnSubscript.Size = new Size(50, 23);
            btnSubscript.TabIndex = 25;
            btnSubscript.Text = "下标";
            btnSubscript.UseVisualStyleBackColor = true;
            btnSubscript.Click += btnSubscript_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(14, 42);
            label2.Name = "label2";
            label2.Size = new Size(29, 12);
            label2.TabIndex = 26;
            label2.Text = "字体";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(14, 69);
            label3.Name = "label3";
            label3.Size = new Size(29, 12);
            label3.TabIndex = 26;
            label3.Text = "大小";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(14, 97);
            label4.Name = "label4";
            label4.Size = new Size(29, 12);
            label4.TabIndex = 26;
            label4.Text = "字型";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(131, 129);
            label5.Name = "label5";
            label5.Size = new Size(17, 12);
            label5.TabIndex = 26;
            label5.Text = "度";
            // 
            // pnlColor
            // 
            pnlColor.Controls.Add(btnColorSelect);
            pnlColor.Controls.Add(btnColorSet);
            pnlColor.ForeColor = SystemColors.ActiveCaptionText;
            pnlColor.Location = new Point(124, 92);
            pnlColor.Name = "pnlColor";
            pnlColor.Size = new Size(27, 23);
            pnlColor.TabIndex = 27;
            pnlColor.MouseLeave += pnlColor_MouseLeave;
            pnlColor.MouseHover += pnlColor_MouseHover;
            pnlColor.MouseMove += pnlColor_MouseMove;
            // 
            // btnColorSelect
            // 
            btnColorSelect.FlatAppearance.BorderSize = 0;
            btnColorSelect.FlatStyle = FlatStyle.Flat;
            btnColorSelect.Font = new System.Drawing.Font("宋体", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnColorSelect.Location = new Point(15, 0);
            btnColorSelect.Name = "btnColorSelect";
            btnColorSelect.Size = new Size(12, 21);
            btnColorSelect.TabIndex = 0;
            btnColorSelect.Text = "▼";
            btnColorSelect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnColorSelect.UseVisualStyleBackColor = true;
            btnColorSelect.Click += btnColorSelect_Click;
            btnColorSelect.MouseLeave += btnColorSelect_MouseLeave;
            btnColorSelect.MouseMove += btnColorSelect_MouseMove;
            // 
            // btnColorSet
            // 
            btnColorSet.FlatAppearance.BorderSize = 0;
            btnColorSet.FlatStyle = FlatStyle.Flat;
            btnColorSet.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnColorSet.Location = new Point(1, 1);
            btnColorSet.Margin = new Padding(0);
            btnColorSet.Name = "btnColorSet";
            btnColorSet.Size = new Size(13, 21);
            btnColorSet.TabIndex = 0;
            btnColorSet.Text = "A";
            btnColorSet.UseVisualStyleBackColor = true;
            btnColorSet.Paint += btnColorSet_Paint;
            btnColorSet.MouseLeave += btnColorSet_MouseLeave;
            btnColorSet.MouseMove += btnColorSet_MouseMove;
            // 
            // ckbBold
            // 
            ckbBold.Appearance = Appearance.Button;
            ckbBold.Location = new Point(52, 93);
            ckbBold.Name = "ckbBold";
            ckbBold.Padding = new Padding(2, 0, 0, 0);
            ckbBold.Size = new Size(22, 22);
            ckbBold.TabIndex = 29;
            ckbBold.Text = "B";
            ckbBold.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbBold.UseVisualStyleBackColor = true;
            ckbBold.CheckedChanged += ckbBold_CheckedChanged;
            // 
            // ckbItalic
            // 
            ckbItalic.Appearance = Appearance.Button;
            ckbItalic.Location = new Point(75, 93);
            ckbItalic.Name = "ckbItalic";
            ckbItalic.Padding = new Padding(2, 0, 0, 0);
            ckbItalic.Size = new Size(22, 22);
            ckbItalic.TabIndex = 29;
            ckbItalic.Text = "I";
            ckbItalic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbItalic.UseVisualStyleBackColor = true;
            ckbItalic.CheckedChanged += ckbItalic_CheckedChanged;
            // 
            // ckbUnderline
            // 
            ckbUnderline.Appearance = Appearance.Button;
            ckbUnderline.Location = new Point(98, 93);
            ckbUnderline.Name = "ckbUnderline";
            ckbUnderline.Padding = new Padding(2, 0, 0, 0);
            ckbUnderline.Size = new Size(22, 22);
            ckbUnderline.TabIndex = 29;
            ckbUnderline.Text = "U";
            ckbUnderline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ckbUnderline.UseVisualStyleBackColor = true;
            ckbUnderline.CheckedChanged += ckbUnderline_CheckedChanged;
            // 
            // pnlTitle
            // 
            pnlTitle.Controls.Add(btnClose);
            pnlTitle.Controls.Add(lblTitle);
            pnlTitle.Dock = DockStyle.Top;
            pnlTitle.Location = new Point(0, 0);
            pnlTitle.Name = "pnlTitle";
            pnlTitle.Size = new Size(185, 24);
            pnlTitle.TabIndex = 30;
            // 
            // btnClose
            // 
            btnClose.BackColor = SystemColors.ActiveCaption;
            btnClose.Dock = DockStyle.Right;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Image = EltaVik.UCDraw.Properties.Resources.Delete_16x16;
            btnClose.Location = new Point(162, 0);
            btnClose.Margin = new Padding(0);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(23, 24);
            btnClose.TabIndex = 1;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            // 
            // lblTitle
            // 
            lblTitle.BackColor = SystemColors.ActiveCaption;
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblTitle.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            lblTitle.Location = new Point(0, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(185, 24);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "  文字样式";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblTitle.MouseDown += lblTitle_MouseDown;
            lblTitle.MouseMove += lblTitle_MouseMove;
            lblTitle.MouseUp += lblTitle_MouseUp;
            // 
            // cmbHorizonAlign
            // 
            cmbHorizonAlign.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbHorizonAlign.FormattingEnabled = true;
            cmbHorizonAlign.Items.AddRange(new object[] { "左对齐", "居中对齐", "右对齐" });
            cmbHorizonAlign.Location = new Point(73, 188);
            cmbHorizonAlign.Name = "cmbHorizonAlign";
            cmbHorizonAlign.Size = new Size(80, 20);
            cmbHorizonAlign.TabIndex = 15;
            cmbHorizonAlign.SelectedIndexChanged += cmbHorizonAlign_SelectedIndexChanged;
            cmbHorizonAlign.TextChanged += sizeComboBox_TextChanged;
            // 
            // lblHAlign
            // 
            lblHAlign.AutoSize = true;
            lblHAlign.Location = new Point(14, 192);
            lblHAlign.Name = "lblHAlign";
            lblHAlign.Size = new Size(53, 12);
            lblHAlign.TabIndex = 26;
            lblHAlign.Text = "水平对齐";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(14, 160);
            label6.Name = "label6";
            label6.Size = new Size(53, 12);
            label6.TabIndex = 31;
            label6.Text = "纵向输入";
            // 
            // ckbVerticalInput
            // 
            ckbVerticalInput.AutoSize = true;
            ckbVerticalInput.Location = new Point(71, 159);
            ckbVerticalInput.Name = "ckbVerticalInput";
            ckbVerticalInput.Size = new Size(15, 14);
            ckbVerticalInput.TabIndex = 32;
            ckbVerticalInput.UseVisualStyleBackColor = true;
            ckbVerticalInput.CheckedChanged += ckbVerticalInput_CheckedChanged;
            // 
            // FrmTextStyle
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoValidate = AutoValidate.Disable;
            BorderStyle = BorderStyle.FixedSingle;
            CausesValidation = false;
            Controls.Add(ckbVerticalInput);
            Controls.Add(label6);
            Controls.Add(pnlTitle);
            Controls.Add(ckbUnderline);
            Controls.Add(ckbItalic);
            Controls.Add(ckbBold);
            Controls.Add(pnlColor);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(lblHAlign);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(btnSubscript);
            Controls.Add(btnSuperscript);
            Controls.Add(angleTextBox);
            Controls.Add(label1);
            Controls.Add(cmbHorizonAlign);
            Controls.Add(sizeComboBox);
            Controls.Add(fontComboBox);
            Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            Name = "FrmTextStyle";
            Size = new Size(185, 254);
            Load += FrmTextStyle_Load;
            pnlColor.ResumeLayout(false);
            pnlTitle.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
