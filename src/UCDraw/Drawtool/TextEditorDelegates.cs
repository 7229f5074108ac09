/*
 * Delegate types that text-editor parts raise when a setting changes, each taking the new value,
 * plus the two script modes.
 */
namespace UCDraw.Drawtool
{
    public delegate void CloseHandler();
    public delegate void TextEditorAngleChangedHandler(double angle);
    public delegate void TextEditorFontColorChangedHandler(Color color);
    public delegate void TextEditorFontSizeChangedHandler(int height);
    public delegate void TextEditorLogFontChangedHandler(EltaVikDrawLib.LogFont logFont);
    public delegate void TextEditorRowCountChangedHandler(int rowCount);
    public delegate void TextEditorScriptHandler(TextScriptEnum script);
    public delegate void TextHoriAlignChangedHandler(HorizontalAlignment align);
    public delegate void TextVerticalInputChangedHandler(bool enabled);

    /// <summary>
    /// Superscript or subscript, as passed to TextEditorScriptHandler.
    /// </summary>
    public enum TextScriptEnum
    {
        SUPERSCRIPT,
        SUBSCRIPT
    }
}
