// Stand-in for DevExpress Utils (not available here): appearance, format and option values, members the program calls only.
namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum FormatType { None, Numeric }

    public enum HorzAlignment { Default, Center }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }

    // Colours and font of an element; on a control they go straight to the control.
    public class AppearanceObject
    {
        private readonly Control owner;
        private Color foreColor, backColor;
        private Font font;

        public AppearanceObject(Control owner = null) { this.owner = owner; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Color ForeColor
        {
            get => foreColor;
            set { foreColor = value; if (owner != null) owner.ForeColor = value; }
        }

        public Color BackColor
        {
            get => backColor;
            set { backColor = value; if (owner != null) owner.BackColor = value; }
        }

        public Font Font
        {
            get => font;
            set { font = value; if (owner != null) owner.Font = value; }
        }
    }
}

namespace DevExpress.Utils.Svg
{
    public class SvgImage { }
}
