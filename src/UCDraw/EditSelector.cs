/*
 * Sends the selected drawing element to a matching editor: a curve switches the drawer's active
 * tool to curve-node editing, and a text opens an editor. Execute() reads the kind of the current
 * selection and edits text through a SigmaTextEditor. Execute(long) deserializes the element at a
 * position and, for text, places a DrawTextEditor inside a transparent frame over the text's
 * screen rectangle, with a text style panel on the drawer's parent. That panel's font and colour
 * events write back into the edited DrawerText and the editor. CreateInputBox needs textEditor,
 * boxFram and editText assigned first, as Execute(long) does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UCDraw;

/// <summary>
/// Select edit method by selected element type.
/// </summary>
public class EditSelector {
    /// <summary>
    /// Text element under edit, set by Execute(long) and changed later by the style panel's font
    /// and colour handlers.
    /// </summary>
    private SigmaDrawerElement.DrawerText editText;
    private UCDraw.Drawtool.FrmTextStyle frmTextStyle;
    private UCDraw.Drawtool.DrawTextEditor textEditor;
    private UCDraw.Drawtool.UiTransparentRectMethod boxFram;

    private Drawer drawer;

    /// <summary>
    /// Set only by Execute(long); the selection-based Execute() leaves it unchanged.
    /// </summary>
    public long SelectedElementPosition { get; set; }

    /// <summary>
    /// Editor for the selection-based path; EditText releases any previous one before creating a
    /// replacement.
    /// </summary>
    private SigmaTextEditor editor = null;
    public EditSelector(Drawer drawer) {
        this.drawer = drawer;
    }

    public void Execute() {
        // A result of -1 means nothing is selected; any other value is cast to DrawElementType.
        int type = drawer.Geo.Select_GetKindOfSelectedElement();

        if (type == -1) {
            // No element selected, do nothing.
            return;
        }

        EltaVikDrawLib.DrawElementType elementType = (EltaVikDrawLib.DrawElementType)type;

        // Only CURVE and TEXT are handled; any other element kind is ignored.
        switch (elementType) {
            case EltaVikDrawLib.DrawElementType.CURVE:
                drawer.ActiveTool = DrawToolType.EditCurveNode;
                break;

            case EltaVikDrawLib.DrawElementType.TEXT:
                EditText();
                break;
        }
    }

    public void Execute(long elementPosition) {
        SelectedElementPosition = elementPosition;
        string str = drawer.Geo.GetElementByPosition(elementPosition, false);
        var element = SigmaDrawerElement.DrawerElementHelp.Deserialize(str);

        // A position that yields no deserializable element leaves the drawer untouched.
        if (element == null) {
            // No element selected, do nothing.
            return;
        }

        if (element.ElementType == EltaVikDrawLib.DrawElementType.CURVE) {
            drawer.ActiveTool = DrawToolType.EditCurveNode;
        }
        else if (element.ElementType == EltaVikDrawLib.DrawElementType.TEXT) {

            // The drawer's current text is hidden and the view redrawn before the editor overlay
            // is placed over the same rectangle.
            drawer.EltaVik_ShowOrHideCurrentText(false);
            drawer.ReDraw();

            editText = element.Element as SigmaDrawerElement.DrawerText;

            double xMin = 0;
            double yMin = 0;
            double xMax = 0;
            double yMax = 0;
            double fontWidth = 0;
            double fontHeight = 0;
            // All six values start at 0 and are filled by reference with the text's screen
            // rectangle and pixel font size.
            drawer.Geo.Text_CalculateScreenRect(str, ref xMin, ref yMin, ref xMax, ref yMax, ref fontWidth, ref fontHeight);

            // The out width and height are stored into lfWidth and lfHeight
            // of the element's own font, which the editor then uses as its pixel font.
            var fnt = editText.NameFont;
            fnt.lfWidth = (int)fontWidth;
            fnt.lfHeight = (int)fontHeight;

            textEditor = new UCDraw.Drawtool.DrawTextEditor(drawer);
            textEditor.EditText = editText;
            boxFram = new UCDraw.Drawtool.UiTransparentRectMethod();

            // Each string item becomes one line; TrimEnd removes the break after the last one, so
            // items "a" and "b" give "a", a line break, then "b".
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < editText.String.Items.Count; i++) {
                sb.AppendLine(editText.String.Items[i].Value);
            }

            // Size and location come from the screen rectangle, e.g. xMin 10 and xMax 110 give a
            // width of 100; the editor has no background, radius 0, opacity 0, and can be written
            // to.
            CreateInputBox(drawer,
                       new Size(Convert.ToInt32(xMax - xMin), Convert.ToInt32(yMax - yMin)),
                       new Point(Convert.ToInt32(xMin), Convert.ToInt32(yMin)),
                       editText,
                      Color.Black,
                      sb.ToString().TrimEnd(),
                      true,
                      Color.Transparent,
                      0,
                      0,
                      false
                    );
        }
    }

    public void CreateInputBox(Control _obj, Size _size, Point _location, SigmaDrawerElement.DrawerText drawText, Color _fntcolor, string _text, bool _multiline, Color _backcolor, int _backradius, int _opacity, bool _readOnly) {
        boxFram.BackColor = _backcolor;
        boxFram.Radius = _backradius;
        boxFram.BorderColor = System.Drawing.Color.Red;
        boxFram.ShapeBorderStyle =
           UCDraw.Drawtool.UiTransparentRectMethod.ShapeBorderStyles.ShapeBSFixedSingle;
        // The frame grows by the handle width, plus the editor's extra width horizontally, and
        // shifts up and left by half the handle, e.g. a handle of 6 moves it by 3, so the text
        // stays over the original rectangle.
        boxFram.Size = new System.Drawing.Size(_size.Width + boxFram.HandleWidth + textEditor.ExtendWidth, _size.Height + boxFram.HandleWidth);
        boxFram.Location =
           new System.Drawing.Point(_location.X - boxFram.HandleWidth / 2, _location.Y - boxFram.HandleWidth / 2);
        boxFram.Opacity = _opacity;
        // The editor is configured and added only when it is not already a child of the frame.
        if (boxFram.Controls.IndexOf(this.textEditor) < 0) {
            textEditor.WordWrap = false;
            textEditor.Text = _text;
            textEditor.ScrollBars = RichTextBoxScrollBars.None;
            // The editor shrinks by the corner radius and sits half of radius plus handle inside
            // the frame; with radius 0 and handle 6 that is 3 pixels in.
            textEditor.Size =
               new System.Drawing.Size(_size.Width - _backradius + textEditor.ExtendWidth, _size.Height - _backradius);

            textEditor.Location =
               new System.Drawing.Point((_backradius + boxFram.HandleWidth) / 2, (_backradius + boxFram.HandleWidth) / 2);
            textEditor.PixelFont = drawText.NameFont;
            textEditor.ForeColor = _fntcolor;
            textEditor.ReadOnly = _readOnly;
            textEditor.SetRtfText(_text);
            boxFram.Controls.Add(textEditor);
        }
        _obj.Controls.Add(this.boxFram);

        Control firstPare = drawer.Parent;

        // A new style panel is created on each call, added to the drawer's parent at child index
        // 0, and subscribed to.
        frmTextStyle = new UCDraw.Drawtool.FrmTextStyle(drawer);
        frmTextStyle.FontSize = (float)editText.Height;
        frmTextStyle.PixelFont = drawText.NameFont;
        firstPare.Controls.Add(frmTextStyle);
        firstPare.Controls.SetChildIndex(frmTextStyle, 0);
        frmTextStyle.FontChangedEvent += new UCDraw.Drawtool.TextEditorLogFontChangedHandler(TextFontStyleChangedEvent);
        frmTextStyle.FontColorChangedEvent += new UCDraw.Drawtool.TextEditorFontColorChangedHandler(TextFontColorChangedEvent);
        frmTextStyle.BringToFront();
        frmTextStyle.Show();

        // The drawer's top-right corner is converted to the parent's client coordinates, then
        // moved left by the panel width and up 24 pixels.
        Point pStart = drawer.PointToScreen(new Point(drawer.Width, 0));
        Point pEndClient = frmTextStyle.Parent.PointToClient(pStart);
        pEndClient.Offset(-frmTextStyle.Width, -24);
        frmTextStyle.Location = pEndClient;
    }


    private void TextScriptEditEvent(int scriptType) {
        // Selected text is set at 0.6 of the font size; type 0 raises it by 0.3 of the line height
        // and any other type lowers it by about 0.16, e.g. height 20 gives +6 or -3.
        float ftSize = textEditor.Font.Size * 0.6f;
        float offset = textEditor.Font.GetHeight() * 0.2f;

        System.Drawing.Font oldFont = this.textEditor.Font;

        Font font = new Font(oldFont.FontFamily, ftSize, oldFont.Style, oldFont.Unit, oldFont.GdiCharSet);
        if (scriptType == 0) {
            textEditor.SelectionFont = font;
            textEditor.SelectionCharOffset = Convert.ToInt32(offset * 1.5);
        }
        else {
            textEditor.SelectionFont = font;
            textEditor.SelectionCharOffset = -Convert.ToInt32(offset * 0.8);
        }
    }

    private void TextFontColorChangedEvent(System.Drawing.Color color) {
        // The colour goes both to the element and to the editor, so the on-screen text matches
        // what is stored.
        editText.LineColor = color;
        textEditor.ForeColor = color;
    }

    private void TextFontStyleChangedEvent(EltaVikDrawLib.LogFont logFont) {
        // The height is read from the panel's FontSize, not from logFont; width is kept at 0.4 of
        // height, e.g. 20 gives 8.
        editText.Height = frmTextStyle.FontSize;
        editText.Width = editText.Height * 0.4;
        textEditor.PixelFont = logFont;
    }

    private void EditText() {
        if (editor != null) {
            // Both branches end with a new editor; the existing one is released first so only one
            // is active.
            editor.Release();
            editor = new SigmaTextEditor(drawer, false);
        }
        else {
            editor = new SigmaTextEditor(drawer, false);
        }
        editor.DisplayForEdit();
    }
}
