using SigmaDrawerElement;

namespace UCDraw.Drawtool
{
    /// <summary>Text box for a text of a well column; its font height is given in screen pixels.</summary>
    public class DrawWellInTextEditor : DrawTextEditor
    {
        public DrawWellInTextEditor(Drawer drawer) : base(drawer)
        {
        }

        /// <summary>Screen pixel height of the font; the pixel font takes it over its own height.</summary>
        public new int FontHeight { get; set; }

        protected override float FontPixels(EltaVikDrawLib.LogFont font) => FontHeight > 0 ? FontHeight : base.FontPixels(font);

        public void TextFontSizeChange(int pixels)
        {
            FontHeight = pixels;
            if (PixelFont != null)
                Font = CreateFont(PixelFont, pixels);
        }

        /// <summary>The edited text: the element given, one string item per line of the box.</summary>
        public DrawerText GetResult()
        {
            var text = EditText ?? new DrawerText();
            text.String.Items = Lines.Select(l => new DrawerText.TxString.TxsItem { Value = l }).ToList();
            return text;
        }
    }
}
