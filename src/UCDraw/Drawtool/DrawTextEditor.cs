using EltaVikDrawLib;
using SigmaDrawerElement;

namespace UCDraw.Drawtool
{
    /// <summary>In-place rich text box over a text element; its font follows the element's pixel font.</summary>
    public class DrawTextEditor : RichTextBox
    {
        private LogFont pixelFont;

        public DrawTextEditor(Drawer drawer)
        {
            BorderStyle = BorderStyle.None;
            Multiline = true;
        }

        public DrawerText EditText { get; set; }

        /// <summary>Extra width so the caret after the last character stays inside the box.</summary>
        public int ExtendWidth { get; set; } = 10;

        public LogFont PixelFont
        {
            get => pixelFont;
            set
            {
                pixelFont = value;
                if (value != null)
                    Font = CreateFont(value, FontPixels(value));
            }
        }

        protected virtual float FontPixels(LogFont font) => Math.Max(1, Math.Abs(font.lfHeight));

        protected static Font CreateFont(LogFont font, float pixels)
        {
            var style = (font.lfWeight >= 700 ? FontStyle.Bold : FontStyle.Regular)
                | (font.lfItalic ? FontStyle.Italic : FontStyle.Regular)
                | (font.lfUnderline ? FontStyle.Underline : FontStyle.Regular);
            var face = string.IsNullOrEmpty(font.lfFaceName) ? "宋体" : font.lfFaceName;
            return new Font(face, pixels, style, GraphicsUnit.Pixel);
        }

        /// <summary>Takes RTF when the text is RTF, plain text otherwise.</summary>
        public void SetRtfText(string text)
        {
            if (text != null && text.StartsWith(@"{\rtf"))
                Rtf = text;
            else
                Text = text ?? string.Empty;
        }
    }
}
