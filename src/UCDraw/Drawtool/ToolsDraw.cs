/*
 * Tools that add elements by mouse. Most only call Init with a tool type, an engine item and
 * sometimes a cursor or command text, and leave the click forwarding to DrawTool. The text tool
 * instead asks for its text when the button comes up, then replays the click to the engine. The
 * filling tool leaves the tool once a fill or cancel has run. TextInput is the small modal prompt
 * the text tool uses.
 */
using EltaVikViewer;

namespace UCDraw
{
    // 绘制工具：engine items that add an element to the current layer from the clicks.
    public class DrawToolPoint : DrawTool { public DrawToolPoint() => Init(DrawToolType.DotDraw, DrawItemType.ITEM_POINT); }
    /// <summary>
    /// Same engine item and command as DrawToolPoint; only the tool type given to CommandStart and
    /// CommandFinish differs.
    /// </summary>
    public class DrawToolFractionPoint : DrawTool { public DrawToolFractionPoint() => Init(DrawToolType.FractionPoint, DrawItemType.ITEM_POINT); }
    public class DrawToolCrossPoint : DrawTool { public DrawToolCrossPoint() => Init(DrawToolType.CrossPointDraw, DrawItemType.ITEM_CROSSPOINT); }
    /// <summary>曲线：每次单击加一个节点，双击、回车或右键“结束”完成。</summary>
    public class DrawToolCurve : DrawTool { public DrawToolCurve() => Init(DrawToolType.CurveDraw, DrawItemType.ITEM_CURVE); }
    public class DrawToolProportion : DrawTool { public DrawToolProportion() => Init(DrawToolType.Proportion, DrawItemType.ITEM_PROPORTION); }
    public class DrawToolRectangularCSGrid : DrawTool { public DrawToolRectangularCSGrid() => Init(DrawToolType.RectangularCSGridDraw, DrawItemType.ITEM_GRID); }
    public class DrawToolRectangularNetGrid : DrawTool { public DrawToolRectangularNetGrid() => Init(DrawToolType.RectangularNetGridDraw, DrawItemType.ITEM_NET); }
    public class DrawToolRectangle : DrawTool { public DrawToolRectangle() => Init(DrawToolType.RectangleDraw, DrawItemType.ITEM_RECTANGLE); }
    public class DrawToolEllipse : DrawTool { public DrawToolEllipse() => Init(DrawToolType.EllipseDraw, DrawItemType.ITEM_ELLIPSE); }
    public class DrawToolArc : DrawTool { public DrawToolArc() => Init(DrawToolType.ArcDraw, DrawItemType.ITEM_ARC); }
    /// <summary>
    /// Chord and Pie share ITEM_ARC with DrawToolArc; Start sends "Chord" or "Pie" as the item text
    /// to tell them apart.
    /// </summary>
    public class DrawToolChord : DrawTool { public DrawToolChord() => Init(DrawToolType.ChordDraw, DrawItemType.ITEM_ARC, null, "Chord"); }
    public class DrawToolPie : DrawTool { public DrawToolPie() => Init(DrawToolType.PieDraw, DrawItemType.ITEM_ARC, null, "Pie"); }
    public class DrawToolEquilateral : DrawTool { public DrawToolEquilateral() => Init(DrawToolType.CircleDraw, DrawItemType.ITEM_EQUILATERAL); }
    public class DrawToolEraser : DrawTool { public DrawToolEraser() => Init(DrawToolType.Eraser, DrawItemType.ITEM_ERASER); }
    public class DrawToolWellGroup : DrawTool { public DrawToolWellGroup() => Init(DrawToolType.WellGroup, DrawItemType.ITEM_WELL_GROUP); }
    public class DrawToolWellGroupEdit : DrawTool { public DrawToolWellGroupEdit() => Init(DrawToolType.WellGroupEdit, DrawItemType.ITEM_WELL_GROUP_EDIT, CustomDrawCursors.Select); }
    public class DrawToolWellSection : DrawTool { public DrawToolWellSection() => Init(DrawToolType.WellSection, DrawItemType.ITEM_WELLSECTION); }

    /// <summary>插入文字：单击处询问文字内容后放入。</summary>
    public class DrawToolText : DrawTool
    {
        public DrawToolText() => Init(DrawToolType.TextDraw, DrawItemType.ITEM_TEXT, Cursors.IBeam);

        /// <summary>
        /// The press is swallowed, so nothing reaches the engine until the text is known.
        /// </summary>
        public override void OnLButtonDown(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None) { }

        public override void OnLButtonUp(Drawer drawArea, MouseEventArgs e, Keys key = Keys.None)
        {
            if (drawArea.Geo == null)
                return;
            // Cancel or empty input leaves without placing anything.
            string text = TextInput.Ask(drawArea, "插入文字");
            if (string.IsNullOrEmpty(text))
                return;
            // Replaces the null item text set at Start, so the engine places this string.
            drawArea.Geo.SetItemText(text);
            // Replays a press and release at the same point. The replayed press sets Capture,
            // which the next line releases.
            base.OnLButtonDown(drawArea, e, key);
            base.OnLButtonUp(drawArea, e, key);
            drawArea.Capture = false;
        }
    }

    /// <summary>填充区域（交点）：单击选取围成区域的曲线，右键“结束”填充。</summary>
    public class DrawToolFilling : DrawTool
    {
        public DrawToolFilling() => Init(DrawToolType.Filling, DrawItemType.ITEM_PATH_FILL, CustomDrawCursors.Range);

        public override void Execute(string cmdString)
        {
            base.Execute(cmdString);
            // An exact lowercase match is required here, whereas the base switch lowercases first.
            if (drawer != null && (cmdString == "fill" || cmdString == "cancel"))
                drawer.ActiveTool = DrawToolType.Finsih;
        }
    }

    /// <summary>A one-line text prompt for the tools.</summary>
    internal static class TextInput
    {
        /// <summary>
        /// Returns the box text on OK, which may be empty, and null on cancel. Enter and Escape map
        /// to the two buttons.
        /// </summary>
        public static string Ask(IWin32Window owner, string title, string text = "")
        {
            using (var form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent,
                MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, ClientSize = new Size(320, 72) })
            {
                var box = new TextBox { Text = text, Left = 10, Top = 10, Width = 300 };
                var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Left = 154, Top = 40, Width = 75 };
                var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Left = 235, Top = 40, Width = 75 };
                form.Controls.AddRange(new Control[] { box, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // The text is read before the using block disposes the form.
                return form.ShowDialog(owner) == DialogResult.OK ? box.Text : null;
            }
        }
    }
}
