/*
 * Implements a mouse tool for a well-pole view that passes presses, drags and releases to the
 * view's geometry object, follows the cursor shape that object reports, and shows a preview bitmap
 * while a selected track is dragged. Double-clicking a well-pole text annotation reads its
 * attributes as XML, deserializes them, and places a rich-text editor inside a transparent frame
 * over the annotation's screen rectangle. The drawer's location event keeps the editor in place
 * through pans and zooms. The text is written back when a click selects a different object, when
 * the drawer requests an overlay, when another object is double-clicked, or when End runs. Writing
 * back serializes the settings object again and prunes it with XmlFieldFilter1, so only fields
 * that were in the original XML go back to the geometry object.
 */
using EltaVik.SigmaDrawerElement;
using EltaVik.DrawerLanguage;
using EltaVikDrawLib;
using EltaVikGripStyle;
using EltaVikViewer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using static UCDraw.DrawWNTLib;
using System.IO;
using System.Xml.Linq;

namespace UCDraw
{
    /// <summary>
    /// Selection tool for well-pole drawings; Start must run before editing so the drawer events
    /// are hooked, and End unhooks them and commits any unsaved edit.
    /// </summary>
    public class DrawToolWellPole : DrawTool
    {
        private int countSelected;
        /// <summary>
        /// Last cursor code received from SelectWellPoleSetCursor; -1 means no code is known yet,
        /// and while it is -1 the tool's own cursor is shown.
        /// </summary>
        private int cursorType = -1;
        /// <summary>
        /// Cleared after a release that leaves a WnvRange element selected; while false,
        /// left-button drags return from OnMouseMove at once.
        /// </summary>
        private bool resizable = true;
        private Point pointStart = new Point(0, 0);
        private Point pointPrev = new Point(0, 0);
        private Point pointCur = new Point(0, 0);

        /// <summary>
        /// World coordinates of the edit frame's top-left corner, recorded by ShowEditWindow; Start
        /// sets both to double.MaxValue to mark that no position is recorded yet.
        /// </summary>
        private double xOfEdit;
        private double yOfEdit;
        /// <summary>
        /// Text object that feeds the editor's font and size; SaveText replaces it with the
        /// editor's result.
        /// </summary>
        private SigmaDrawerElement.DrawerText editingText;
        public SigmaDrawerElement.DrawerText EditingText
        {
            get
            {
                return editingText;
            }
            set
            {
                editingText = value;
            }
        }
        private Drawtool.UiTransparentRectMethod boxFram;   //编辑框

        private Drawtool.DrawWellInTextEditor textEditor;   //编辑Box

        /// <summary>
        /// Deserialized settings of the annotation being edited; its Font.Text is changed and the
        /// object is serialized again on save.
        /// </summary>
        private EltaVik.SigmaDrawerElement.WellTextSettingsTrack m_SelectedTextXmlObj = null;//选中井文字信息
        /// <summary>
        /// Switching to true shows the I-beam cursor; setting the same value does nothing, and
        /// switching to false leaves the cursor unchanged.
        /// </summary>
        public bool IsEditStatus
        {
            get
            {
                return isEditStatus;
            }
            set
            {
                if (isEditStatus == value)
                {
                    return;
                }
                else
                {
                    isEditStatus = value;
                    if (isEditStatus)
                    {
                        drawer.Cursor = System.Windows.Forms.Cursors.IBeam;
                    }
                }
            }
        }

        private bool isEditStatus = false;

        /// <summary>
        /// Handle, type and subtype of the annotation opened by a double-click; a handle of 0 means
        /// none, which makes UpdatePositionOfEdit move the frame by world position instead of by
        /// the object's range.
        /// </summary>
        private EltaVikDrawLib.EltaVikWellPoleXY.WellObjInfo m_selectEditInfo = new EltaVikDrawLib.EltaVikWellPoleXY.WellObjInfo();
        /// <summary>
        /// Attribute XML as first read from the geometry object; SaveText uses it as the template
        /// of allowed fields.
        /// </summary>
        private string m_strXml = "";

        public DrawToolWellPole()
        {
            ToolCursor = EltaVikViewer.CustomDrawCursors.Select;
            ItemType = DrawItemType.ITEM_WELLPOLE;
            toolType = DrawToolType.SelectWellPole;
            countSelected = 0;
        }

		/// <summary>
		/// Returns the count reported by the geometry object and redraws only when it is positive.
		/// </summary>
		public int SelectSamePropertyElements()
		{
			int res = drawer.Geo.SelectSamePropertyElements();
			if (res > 0)
			{
				drawer.ReDraw();
			}
			return res;
		}

		public void ClearAll()
        {
            drawer.Geo?.Select_ClearAll();
            drawer.ReDraw();
        }
        bool bFirstClick = true;

        /// <summary>
        /// Sends the press to the geometry object, then commits an open edit if the click selected
        /// an object other than the one being edited.
        /// </summary>
        public override void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None)
        {
            // Capturing the mouse lets OnLButtonUp still get the release outside the control;
            // OnLButtonUp ignores releases that arrive without capture.
            drawArea.Capture = true;

            bool bSelMoving = drawArea.Geo.SelectIsOnMoving();

            // The geometry object draws through a raw device context, so the HDC is taken from a
            // temporary Graphics and released before that Graphics is disposed.
            Graphics g = drawArea.CreateGraphics();
            IntPtr ptr = g.GetHdc();
            drawArea.Geo.OnLButtonDown(e.X, e.Y, ptr);
            g.ReleaseHdc(ptr);
            g.Dispose();

            bSelMoving = drawArea.Geo.SelectIsOnMoving();
            drawArea.DrawerOperation = DrawOperation.None;
            pointStart = e.Location;
            pointPrev = new Point(e.X, e.Y);
            {
                EltaVikDrawLib.EltaVikWellPoleXY geo = (EltaVikDrawLib.EltaVikWellPoleXY)drawArea.Geo;
                int type = 0;
                int mtype = 0;
                ulong handle = 0;
                // A click on empty space selects nothing and leaves any open editor as it is.
                if (geo.GetSelectWellObject(ref type, ref mtype, ref handle))
                {
                    if(handle !=m_selectEditInfo.objHandle)
                    {
                        if(isEditStatus)SaveText();
                    }
                    
                }

            }
        }
        /// <summary>
        /// Returns 0 when the move is ignored and 1 when it is handled; during a left drag it also
        /// renders the moving track into PaintingImage.
        /// </summary>
        public override int OnMouseMove(Drawer drawArea, MouseEventArgs e)
        {
            // Repeated events at the same pixel are dropped so the cursor is not queried and the
            // preview is not redrawn again.
            if (e.X == pointPrev.X && e.Y == pointPrev.Y)
            {
                return 0;
            }
            if (e.Button == MouseButtons.Left)
            {
                if (!resizable)
                {
                    return 0;
                }
                // A zero from the base tool stops the drag handling here, before the cursor and
                // preview code.
                if (base.OnMouseMove(drawArea, e) == 0)
                {
                    return 0;
                }
            }
            if (cursorType == -1)
            {
                drawArea.Cursor = this.ToolCursor;
            }
            int type = -1;
            EltaVikDrawLib.EltaVikWellPoleXY geo = (EltaVikDrawLib.EltaVikWellPoleXY)drawArea.Geo;
            type = geo.SelectWellPoleSetCursor(e.X, e.Y);
            // The cursor is not changed during a left drag, so the shape chosen at the press stays
            // while dragging.
            if (cursorType != type && !(e.Button == MouseButtons.Left))
            {
                cursorType = type;
                SetCursor(drawArea, cursorType);
            }
            if (e.Button == MouseButtons.Left)
            {
                // The preview is drawn into a white 32-bit bitmap the size of the drawer's client
                // area and set as PaintingImage at (0,0); OnLButtonUp turns it into the drawer's
                // Bmp.
                if (geo.MovingSelectedTrackInWell())
                {
                    Bitmap transparentBmp = new Bitmap(drawer.ClientRectangle.Width, drawer.ClientRectangle.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);//creates a blank bitmap the same size as your image
                    Graphics g = Graphics.FromImage(transparentBmp);
                    g.Clear(Color.White);
                    IntPtr ptr = g.GetHdc();
                    geo.SetSelectedTrackInWellMovePicture(ptr);
                    g.ReleaseHdc();
                    drawArea.PaintingImage = transparentBmp;
                    drawArea.ImgLocation = new Point(0, 0);
                    drawArea.Refresh();
                }
            }
            pointPrev.X = e.X;
            pointPrev.Y = e.Y;
            return 1;
        }


        /// <summary>
        /// Finishes a press: the geometry object gets the release, any preview becomes the drawer's
        /// bitmap, the property display is refreshed, and resizable is set from the selected
        /// element type.
        /// </summary>
        public override void OnLButtonUp(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None)
        {
            // Without the capture taken in OnLButtonDown, the release is ignored.
            if (!drawArea.Capture) return;

            CacheHDC cache = drawArea.GetCacheHDC();
            IntPtr hDC = cache.GetCacheHDC();
            if (drawArea.Geo != null)
            {
                drawArea.Geo.OnLButtonUp(e.X, e.Y, hDC, key);
            }
            cache.ReleaseCacheHDC();
            // Cloning keeps a copy in Bmp before PaintingImage is set to null.
            if (drawArea.PaintingImage != null)
            {
                drawArea.Bmp = (Bitmap)drawArea.PaintingImage.Clone();
                drawArea.PaintingImage = null;
            }
            if (cursorType == -1)
            {
                drawArea.Cursor = ToolCursor;
            }
            drawArea.RefreshWellPoleProperty();
            // A WnvRange selection turns off resizing, so later left drags for it return early in
            // OnMouseMove.
            if (drawArea.Geo.SelectGetElementType() == SigmaDrawerElement.DrawerElementType.WnvRange)
            {
                resizable = false;
            }
            else
            {
                resizable = true;
            }
            drawArea.ReDraw();
            if (!drawArea.Focused)
            {
                drawArea.Focus();
            }
            {
                // The cursor is queried again after the release because the selection may have
                // changed under the pointer.
                int type = -1;
                EltaVikDrawLib.EltaVikWellPoleXY geo = (EltaVikDrawLib.EltaVikWellPoleXY)drawArea.Geo;
                type = geo.SelectWellPoleSetCursor(e.X, e.Y);
                if (cursorType != type)
                {
                    cursorType = type;
                    SetCursor(drawArea, cursorType);

                }
            }
        }

        /// <summary>
        /// Maps the numeric cursor codes from the geometry object to cursors; codes 0 to 4 are
        /// standard resize and move cursors, 5 to 13 are custom cursors, 14 is the arrow, and any
        /// other code, including -1, falls back to ToolCursor.
        /// </summary>
        private void SetCursor(Drawer drawArea, int type)
        {
            switch (type)
            {
                case 0:
                    drawArea.Cursor = Cursors.SizeNWSE; break;
                case 1:
                    drawArea.Cursor = Cursors.SizeNESW; break;
                case 2:
                    drawArea.Cursor = Cursors.SizeNS; break;
                case 3:
                    drawArea.Cursor = Cursors.SizeWE; break;
                case 4:
                    drawArea.Cursor = Cursors.SizeAll; break;

                case 5:
                    drawArea.Cursor = CustomDrawCursors.Move4Way; break;
                case 6:
                    drawArea.Cursor = CustomDrawCursors.Copy4Way; break;
                case 7:
                    drawArea.Cursor = CustomDrawCursors.Rotate; break;
                case 8:
                    drawArea.Cursor = CustomDrawCursors.ShearHor; break;
                case 9:
                    drawArea.Cursor = CustomDrawCursors.ShearVert; break;
                case 10:
                    drawArea.Cursor = CustomDrawCursors.VArrow; break;
                case 11:
                    drawArea.Cursor = CustomDrawCursors.HArrow; break;
                case 12:
                    drawArea.Cursor = CustomDrawCursors.CurveMovePoint; break;
                case 13:
                    drawArea.Cursor = CustomDrawCursors.Range; break;
                case 14:
                    drawArea.Cursor = Cursors.Arrow; break;
                default:
                    drawArea.Cursor = ToolCursor; break;
            }
        }

        /// <summary>
        /// Opens the text editor for a double-clicked well-pole text annotation; double-clicking
        /// any other selected object commits the open edit and clears the stored handle.
        /// </summary>
        public override void OnMouseDoubleClick(Drawer drawArea, MouseEventArgs e)
        {
            EltaVikDrawLib.EltaVikWellPoleXY geo = (EltaVikDrawLib.EltaVikWellPoleXY)drawArea.Geo;
            int type = 0;
            int mtype = 0;
            ulong handle = 0;
            if (geo.GetSelectWellObject(ref type, ref mtype, ref handle))
            {
                // Only an annotation whose subtype is WA_WELLPOLETEXT opens the editor.
                if (type == (int)WellObjType.WOT_ANNOTATION && mtype == (int)WellAnnotation.WA_WELLPOLETEXT)
                {
                    IsEditStatus = true;
                    int top = 0;
                    int left = 0;
                    int right = 0;
                    int bottom = 0;
                    // The object's screen rectangle sets both where the editor appears and its
                    // size.
                    geo.GetSelectedWellObjectScreenRange(handle, ref left, ref top, ref right, ref bottom);
                    bool b = geo.GetWellObjectAttributesXml(handle, type, mtype, ref m_strXml);

                    if (b)
                    {
                        #region 文本编辑相关e
                        // An empty XML string opens no editor, but the handle below is still
                        // recorded.
                        if (m_strXml != "")
                        {
                            // The geometry object writes booleans as True/False, which
                            // XmlSerializer does not accept as xs:boolean values, so they are
                            // lowercased before deserializing.
                            string m_txtContent = m_strXml.Replace("\"True\"", "\"true\"").Replace("\"False\"", "\"false\"");

                            //读取设置的XML
                            Type type1 = typeof(EltaVik.SigmaDrawerElement.WellTextSettingsTrack);
                            System.Xml.Serialization.XmlSerializer serializer = new
                                System.Xml.Serialization.XmlSerializer(type1);
                            TextReader reader = new StringReader(m_txtContent);
                            m_SelectedTextXmlObj = (EltaVik.SigmaDrawerElement.WellTextSettingsTrack)serializer.Deserialize(reader);


                            Size txtSize = default(Size);
                            // Editor size comes from the screen rectangle; for example left=100,
                            // right=260, top=40, bottom=70 gives 160 by 30 pixels.
                            txtSize.Width = right - left;
                            txtSize.Height = bottom - top;
                            LogFont txtLogFont = new LogFont();
                            // The LOGFONT is built from the XML font's width, height and face
                            // name; it sets the editor font, and its lfHeight is later scaled to
                            // screen pixels.
                            txtLogFont.lfWidth = (int)m_SelectedTextXmlObj.WellText.Font.Width;
                            txtLogFont.lfHeight = (int)m_SelectedTextXmlObj.WellText.Font.Height;
                            txtLogFont.lfFaceName = m_SelectedTextXmlObj.WellText.Font.FontName;

                            editingText = new SigmaDrawerElement.DrawerText();
                            SigmaDrawerElement.DrawerText.TxString.TxsItem txsItem = new SigmaDrawerElement.DrawerText.TxString.TxsItem();
                            txsItem.Value = m_SelectedTextXmlObj.WellText.Font.Text;
                            editingText.String.Items.Add(txsItem);
                            editingText.TextFont = Font.FromLogFont(txtLogFont);
                            editingText.Height = txtSize.Height;
                            editingText.Width = txtSize.Width;
                            editingText.NameFont = txtLogFont;

                            // A null text from the XML is shown as an empty editor.
                            string textStr = m_SelectedTextXmlObj.WellText.Font.Text ?? "";
                            Point location = default(Point);
                            location.X = left;
                            location.Y = top;
                            ShowEditWindow(location, txtSize, textStr);
                        }
                        #endregion
                        // The handle is recorded even when the XML was empty, so
                        // UpdatePositionOfEdit and SaveText target this object.
                        m_selectEditInfo.objHandle = handle;
                        m_selectEditInfo.type = type;
                        m_selectEditInfo.mtype = mtype;
                    }
                }
                else
                {
                    // SaveText only writes back while isEditStatus is true; otherwise it only
                    // finalizes an editor that still exists.
                    SaveText();
                    IsEditStatus = false;
                    m_selectEditInfo.objHandle = 0;
                    return;
                }
            }

        }
        /// <summary>
        /// Builds the edit frame and the rich-text editor inside it and attaches them to _obj; sets
        /// IsTextInputing so the drawer knows text input is active.
        /// </summary>
        public void CreateInputBox(Control _obj, Size _size, Point _location, SigmaDrawerElement.DrawerText drawText, Color _fntcolor, String _text, Boolean _multiline, Color _backcolor, int _backradius, int _opacity, bool _readOnly)
        {

            boxFram = new Drawtool.UiTransparentRectMethod();          //编辑框
            boxFram.HandleWidth = 2;
            textEditor = new Drawtool.DrawWellInTextEditor(drawer);        //编辑Box

            //设置编辑框文本区域的颜色（包括其父框的背景）
            boxFram.BackColor = _backcolor;
            boxFram.Radius = _backradius;
            boxFram.BorderColor = Color.CornflowerBlue;
            boxFram.ShapeBorderStyle = Drawtool.UiTransparentRectMethod.ShapeBorderStyles.ShapeBSFixedSingle;
            // The frame is HandleWidth pixels larger and shifted up-left by half of that, so the
            // text area lines up with the object; with HandleWidth 2 a 160x30 area gives a 162x32
            // frame moved by 1 pixel.
            boxFram.Size = new Size(_size.Width + boxFram.HandleWidth, _size.Height + boxFram.HandleWidth);
            boxFram.Location = new Point(_location.X - boxFram.HandleWidth / 2, _location.Y - boxFram.HandleWidth / 2);
            boxFram.Opacity = _opacity;

            textEditor.WordWrap = true;
            textEditor.Text = _text;
            textEditor.ScrollBars = RichTextBoxScrollBars.None;                         //无滚动条  
            // The editor is made smaller by the corner radius on each axis; ShowEditWindow passes
            // a radius of 0, so it keeps the full size.
            textEditor.Size = new Size(_size.Width - _backradius, _size.Height - _backradius);

            // 设置编辑框的文本区域字体尺寸与文本对象一致
            int fSize = -drawer.Geo.GetScreenHeight(drawText.NameFont.lfHeight);
            // The font height is the negated screen height of the LOGFONT height, so the text in
            // the editor matches the drawn text at the current zoom.
            textEditor.FontHeight = fSize;
            textEditor.PixelFont = drawText.NameFont;
            textEditor.ReadOnly = _readOnly;
            textEditor.EditText = drawText;

            // Editor goes inside the frame, and the frame goes inside the target control.
            boxFram.Controls.Add(textEditor);
            _obj.Controls.Add(boxFram);

            textEditor.SetRtfText(_text);
            textEditor.ForeColor = drawText.LineColor;
            textEditor.ForeColor = drawText.LineColor;


            drawer.IsTextInputing = true;                                            //正在输入状态控制鼠标事件是否被mouse处理
        }

        /// <summary>
        /// 显示编辑框（单位：像素--不缩放）
        /// </summary>
        /// <param name="location">编辑框左上角坐标（使用当前视野下的像素坐标来定位）</param>
        /// <param name="size">编辑框大小（使用当前视野下的像素大小来定义）</param>
        /// <param name="strText">编辑内容</param>
        public void ShowEditWindow(Point location, Size size, string strText)
        {
            //创建编辑框
            CreateInputBox(drawer, size, location, EditingText, System.Drawing.Color.Black, strText, true, Color.White, 0, 250, false);

            //加载编辑框
            drawer.Controls.Add(boxFram);
            // Invalidate and Refresh paint the frame and editor right away instead of waiting for
            // the next paint message.
            boxFram.Invalidate();
            boxFram.Refresh();

            textEditor.ResumeLayout();
            textEditor.Refresh();
            textEditor.Invalidate();

            // The frame's world position is stored so UpdatePositionOfEdit can place it again
            // after the view moves.
            drawer.EltaVik_ScreenToWorld(boxFram.Location.X, boxFram.Location.Y, ref xOfEdit, ref yOfEdit);
            // Marks the edit as pending so End commits it if nothing else did.
            isSaved = false;
        }

        /// <summary>
        /// False while an editor holds text not yet written back.
        /// </summary>
        private bool isSaved = true;
        /// <summary>
        /// Hooks view movement, overlay requests and redraws for the editor, and clears the stored
        /// edit position to the double.MaxValue marker.
        /// </summary>
        public override void Start()
        {
            base.Start();
            bFirstClick = true;
            drawer.ScreenLocationChanged += UpdatePositionOfEdit;
            drawer.NeedOverlayEvent += Drawer_NeedOverlayEvent;
            drawer.RedrawedEvent += Drawer_RedrawedEvent;
            xOfEdit = double.MaxValue;
            yOfEdit = double.MaxValue;
        }

        /// <summary>
        /// Unhooks the events hooked in Start and commits an unsaved edit before clearing the
        /// editing state.
        /// </summary>
        public override void End()
        {
            base.End();
            bFirstClick = true;
            drawer.ScreenLocationChanged -= UpdatePositionOfEdit;
            drawer.NeedOverlayEvent -= Drawer_NeedOverlayEvent;
            drawer.RedrawedEvent -= Drawer_RedrawedEvent;
            // The save runs before the fields below are cleared, because SaveText reads the
            // settings object and the editor.
            if (!isSaved)
            {
                SaveText();
            }
            editingText = null;
            boxFram = null;
            m_SelectedTextXmlObj = null;
            m_strXml = "";
        }

        /// <summary>
        /// Shows the edit frame again after a redraw if it was hidden.
        /// </summary>
        private void Drawer_RedrawedEvent()
        {
            if (null != boxFram && !boxFram.Visible)
            {
                boxFram.Visible = true;
            }
        }

        /// <summary>
        /// An overlay request commits the edit in progress.
        /// </summary>
        private void Drawer_NeedOverlayEvent()
        {
            if (isEditStatus)
                SaveText();
        }

        /// <summary>
        /// Keeps the editor over its annotation after the view moves or zooms; it does nothing
        /// while not editing or before a position is recorded.
        /// </summary>
        private void UpdatePositionOfEdit()
        {
            if (!isEditStatus) return;
            if (xOfEdit == double.MaxValue || yOfEdit == double.MaxValue)
            {

            }
            else
            {
                int newX = 0;
                int newY = 0;
                // The stored world point is converted back to screen pixels for the current view.
                drawer.EltaVik_WorldToScreen(xOfEdit, yOfEdit, ref newX, ref newY);
                Point location = new Point
                {
                    X = newX,
                    Y = newY
                };
                // The editor font follows the zoom, but only when the scaled height is above 3
                // pixels.
                var fs = -drawer.Geo.GetScreenHeight(editingText.NameFont.lfHeight);
                if (fs > 3)
                {
                    textEditor.TextFontSizeChange(fs);
                }

                // With a known object, the frame takes the object's current screen rectangle
                // exactly, without the HandleWidth margin that CreateInputBox adds.
                if (m_selectEditInfo.objHandle != 0)
                {
                    EltaVikDrawLib.EltaVikWellPoleXY geo = (EltaVikDrawLib.EltaVikWellPoleXY)(drawer.Geo);
                    int top=0;
                    int left=0;
                    int right=0;
                    int bottom=0;
                    geo.GetSelectedWellObjectScreenRange(m_selectEditInfo.objHandle, ref left, ref top, ref right, ref bottom);
                    location.X = left;
                    location.Y = top;
                    boxFram.Location = location;
                    boxFram.Width = right - left;
                    boxFram.Height = bottom - top;
                    textEditor.Width = right - left;
                    textEditor.Height = bottom - top;
                }
                else
                    boxFram.Location = location;
            }
        }

        /// <summary>
        /// Commits the editor content; while editing, it writes the text back to the annotation's
        /// XML in the geometry object, and otherwise it only stores the editor's position in world
        /// units; both paths hide the editor and redraw.
        /// </summary>
        private void SaveText()
        {
            if (isEditStatus)
            {
                EltaVikDrawLib.EltaVikWellPoleXY geo = (EltaVikDrawLib.EltaVikWellPoleXY)drawer.Geo;
                // Each item of the editor result is one line of text.
                editingText = textEditor.GetResult();
                string text = "";
                // Lines are joined with a carriage return before each line; for example "A","B"
                // gives "\rA\rB", and after TrimStart gives "A\rB".
                for (int line = 0; line < editingText.String.Items.Count; line++)
                {

                    text += "\r" + editingText.String.Items[line].Value;
                }

                // TrimStart removes every leading \r, so empty first lines are dropped as well as
                // the extra separator.
                text = text.TrimStart('\r');

                // Only the text changes; all other settings keep the values read when the editor
                // opened.
                m_SelectedTextXmlObj.WellText.Font.Text = text;

                string _xmlContent = "";

                //将设置XML对象保存为字符串
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(m_SelectedTextXmlObj.GetType());
                // The settings object is serialized to a string so it can be pruned against the
                // original XML.
                using (StringWriter sw = new StringWriter())
                {
                    serializer.Serialize(sw, m_SelectedTextXmlObj);
                    _xmlContent = sw.ToString();
                }
                if (_xmlContent != "")
                {
                    //按原始设置内容的字段过滤xml
                    string strXml = XmlFieldFilter1.RemoveExtraFields(_xmlContent, m_strXml);
                    // Values come from the new serialization, while the set of fields comes from
                    // m_strXml.
                    geo.SetWellObjectAttributesXml(m_selectEditInfo.objHandle, m_selectEditInfo.type, m_selectEditInfo.mtype, strXml);
                }
                // Hiding the editor and clearing the selection position comes after the write so
                // the redraw shows the new text.
                isSaved = true;
                HideTextWindow(true);
                drawer.SelectedElementPosition = -1;
                drawer.EnableRedraw = true;
                drawer.ReDraw();
                isEditStatus = false;
                m_SelectedTextXmlObj = null;
                m_strXml = "";
            }
            else
            {
                // Outside edit mode, an existing editor is still finalized, and the tool ends by
                // setting ActiveTool to Finsih.
                if (null != textEditor && null != boxFram)
                {
                    this.editingText = textEditor.GetResult();
                    // The half-HandleWidth offset cancels the shift added in CreateInputBox, so
                    // the stored coordinate is the text's own corner.
                    Point location = boxFram.Location;
                    location.Offset(boxFram.HandleWidth / 2, boxFram.HandleWidth / 2);
                    double lx = 0, ly = 0;
                    drawer.EltaVik_ScreenToWorld(location.X, location.Y, ref lx, ref ly);
                    this.editingText.Coordinate.X = lx;
                    this.editingText.Coordinate.Y = ly;
                    isSaved = true;
                    HideTextWindow(true);
                    drawer.SelectedElementPosition = -1;
                    drawer.ActiveTool = DrawToolType.Finsih;
                    drawer.ReDraw();
                }
            }

        }

        /// <summary>
        /// 关闭编辑框（如果正在编辑则确认当前内容）
        /// </summary>
        /// <param name="hideStyleWindow">是否隐藏样式窗口</param>
        private void HideTextWindow(bool hideStyleWindow = true)
        {
            // The editor's text is cleared even when the frame is no longer attached.
            if (null != textEditor)
            {
                textEditor.Text = "";
            }
            // IsTextInputing is cleared only when the frame was actually removed from the drawer.
            if (drawer.Controls.Contains(boxFram))
            {
                drawer.Controls.Remove(boxFram);

                drawer.IsTextInputing = false;
            }
        }

    }



    /// <summary>
    /// 按格式XML过滤多余字段
    /// </summary>
    public static class XmlFieldFilter1
    {
        /// <summary>
        /// Returns outputXml with every attribute and element removed that has no same-named
        /// counterpart at the same place in formatXml; values are never changed and missing fields
        /// are never added; both strings must be well-formed XML, or the parse throws.
        /// </summary>
        public static string RemoveExtraFields(string outputXml, string formatXml)
        {
            XElement formatElem = XElement.Parse(formatXml);
            XElement outputElem = XElement.Parse(outputXml);

            // Root element names are not compared; pruning starts from the two roots as given.
            RemoveExtraRecursive(outputElem, formatElem);

            // The result is the pruned element alone, without an XML declaration.
            return outputElem.ToString();
        }

        /// <summary>
        /// Prunes target in place so it has the shape of source; text content and element order of
        /// the kept nodes stay as they are.
        /// </summary>
        private static void RemoveExtraRecursive(XElement target, XElement source)
        {
            // 删除多余属性
            var extraAttrs = target.Attributes()
                .Where(attr => source.Attribute(attr.Name) == null)
                .ToList();

            // The extra attributes are collected into a list first so the attribute collection is
            // not changed while it is enumerated.
            foreach (var attr in extraAttrs)
            {
                attr.Remove();
            }

            // 递归处理子元素
            var targetChildren = target.Elements().ToList();

            // Children are copied to a list for the same reason, since some are removed inside the
            // loop.
            foreach (var child in targetChildren)
            {
                // Each output child is matched to the first source child with the same name, so
                // repeated siblings are all checked against that one template; for example two
                // <Item> output elements both use the first <Item> in the format.
                var matchedFormatChild = source.Elements(child.Name).FirstOrDefault();

                if (matchedFormatChild == null)
                {
                    child.Remove(); // 在 format 中不存在的元素，直接删除
                }
                else
                {
                    RemoveExtraRecursive(child, matchedFormatChild);
                }
            }
        }
    }
}
