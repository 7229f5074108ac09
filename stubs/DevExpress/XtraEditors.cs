// Stand-in for DevExpress XtraEditors (not available here): each editor on its nearest WinForms control, members the program calls only.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(text, caption, buttons, icon);

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(owner, text, caption, buttons, icon);
    }

    public class LabelControl : Label
    {
        private static System.Windows.Forms.ToolTip tips;

        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }

        public string ToolTip
        {
            get => tips?.GetToolTip(this) ?? "";
            set => (tips ??= new System.Windows.Forms.ToolTip()).SetToolTip(this, value);
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit(this); }

        public RepositoryItemTextEdit Properties { get; protected set; }

        public object EditValue { get => Text; set => Text = value?.ToString() ?? ""; }

        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() { base.Properties = new RepositoryItemButtonEdit(this); }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
    }

    /// <summary>
    /// ImageEdit here is only a text box with no image or popup, unlike DevExpress, whose ImageEdit
    /// drops down an image.
    /// </summary>
    public class ImageEdit : ButtonEdit { }

    public class SimpleButtonImageOptions
    {
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance = new AppearanceObject(this); }

        public AppearanceObject Appearance { get; }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        /// <summary>
        /// PaintStyle, ShowFocusRectangle and ImageOptions are only stored in this stub, whereas
        /// DevExpress uses them to paint the button and its SVG image.
        /// </summary>
        public PaintStyles PaintStyle { get; set; }
        public DefaultBoolean ShowFocusRectangle { get; set; }

        public bool AllowFocus
        {
            get => GetStyle(ControlStyles.Selectable);
            set => SetStyle(ControlStyles.Selectable, value);
        }
    }

    // A toggle button.
    public class CheckButton : CheckBox
    {
        public CheckButton()
        {
            base.Appearance = System.Windows.Forms.Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            Appearance = new AppearanceObject(this);
        }

        public new AppearanceObject Appearance { get; }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }

        public RepositoryItemCheckEdit Properties { get; }
    }

    // Shows its colour; a click opens the colour dialog.
    public class ColorEdit : Button
    {
        private Color color;

        public Color Color
        {
            get => color;
            // The stub is a button opening the system colour dialog and shows the colour fully
            // opaque, whereas DevExpress ColorEdit is a text editor with a drop-down colour
            // picker.
            set { color = value; BackColor = value.IsEmpty ? SystemColors.Control : Color.FromArgb(255, value); }
        }

        public object EditValue { get => color; set => Color = value is Color c ? c : Color.Empty; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var dialog = new ColorDialog { Color = color, FullOpen = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) Color = dialog.Color;
            }
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { Properties = new RepositoryItemComboBox(this); }

        public RepositoryItemComboBox Properties { get; }

        // The chosen item, else the typed text.
        public object EditValue
        {
            get => SelectedItem ?? Text;
            set
            {
                if (value != null && Items.Contains(value)) SelectedItem = value;
                else { SelectedIndex = -1; Text = value?.ToString() ?? ""; }
            }
        }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            // A value outside the int range throws here, since NumericUpDown enforces its bounds,
            // whereas a DevExpress SpinEdit has no limits while MinValue and MaxValue are both 0,
            // their default.
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public object EditValue { get => Value; set => Value = Convert.ToDecimal(value); }
    }

    // One radio button per item, side by side.
    public class RadioGroup : Panel
    {
        private int selectedIndex = -1;

        public RadioGroup() { Properties = new RepositoryItemRadioGroup(this); }

        public RepositoryItemRadioGroup Properties { get; }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value >= Properties.Items.Count) value = -1;
                if (value == selectedIndex) return;
                selectedIndex = value;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void ItemsChanged()
        {
            while (Controls.Count > 0) Controls[0].Dispose();
            foreach (var item in Properties.Items)
            {
                var button = new RadioButton { Text = item.Description };
                button.CheckedChanged += (s, e) => { if (button.Checked) SelectedIndex = Controls.IndexOf(button); };
                Controls.Add(button);
            }
            if (selectedIndex >= Controls.Count) SelectedIndex = -1;
            else if (selectedIndex >= 0) ((RadioButton)Controls[selectedIndex]).Checked = true;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int count = Controls.Count;
            for (int i = 0; i < count; i++)
                Controls[i].SetBounds(i * ClientSize.Width / count, 0, ClientSize.Width / count, ClientSize.Height);
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void AddControl(Control control) => Controls.Add(control);

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit() { Properties = new RepositoryItemPictureEdit(this); }

        public RepositoryItemPictureEdit Properties { get; }

        public object EditValue { get => Image; set => Image = value as Image; }
    }

    public class SplitGroupPanel : PanelControl
    {
        public SplitGroupPanel()
        {
            BorderStyle = BorderStyles.NoBorder;
            Dock = DockStyle.Fill;
        }
    }

    // Panel1 keeps SplitterPosition pixels when the control is resized.
    public class SplitContainerControl : SplitContainer
    {
        private int position;
        private bool applying;

        public SplitContainerControl()
        {
            Panel1MinSize = 0;
            Panel1 = new SplitGroupPanel();
            Panel2 = new SplitGroupPanel();
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
            SplitterMoved += (s, e) => { if (!applying) position = SplitterDistance; };
        }

        public new SplitGroupPanel Panel1 { get; }
        public new SplitGroupPanel Panel2 { get; }
        public DefaultBoolean ShowSplitGlyph { get; set; }

        // Panels side by side when true, one above the other when false.
        public bool Horizontal
        {
            get => Orientation == Orientation.Vertical;
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplyPosition(); }
        }

        public int SplitterPosition
        {
            get => position;
            set { position = value; ApplyPosition(); }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplyPosition();
        }

        private void ApplyPosition()
        {
            int room = (Horizontal ? Width : Height) - SplitterWidth - Panel2MinSize;
            if (position <= 0 || room <= Panel1MinSize) return;
            applying = true;
            SplitterDistance = Math.Max(Panel1MinSize, Math.Min(position, room));
            applying = false;
        }
    }
}
