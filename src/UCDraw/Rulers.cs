/*
 * Ruler controls for beside the drawer. The base control forwards range and geometry setup to a
 * RulerCommon helper, remembers the mouse coordinate along its own axis, and repaints on zoom,
 * redraw or mouse move. Each subclass sets the helper's canvas rectangle, asks it to draw the
 * ticks and numbers, and then draws the mouse mark and an edge line. The vertical helper supplies
 * the Y range, the tick lengths, and bottom-up placement of ticks and labels.
 */
namespace UCDraw
{
    /// <summary>
    /// A ruler beside the drawer: drawn by its RulerCommon over the drawer's world range, with a mark
    /// that follows the mouse.
    /// </summary>
    public abstract class RulerControl : Control
    {
        protected readonly RulerCommon ruler;
        /// <summary>
        /// -1 means no mouse position yet, so OnPaint draws no mouse mark.
        /// </summary>
        protected int mouse = -1;

        protected RulerControl(RulerCommon ruler)
        {
            this.ruler = ruler;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public void InitTransform(IRangeGetter rangeGetter) => ruler.InitTransform(rangeGetter);
        public void InitGeo(EltaVikDrawLib.EltaVikXY geo) => ruler.InitGeo(geo);
        public void Zoom() => Invalidate();
        public void ReDraw() => Invalidate();

        public void ProcessMouseMove(object sender, MouseEventArgs e)
        {
            // The horizontal ruler follows X and the vertical ruler follows Y. The values are in
            // the client space of the control that raised the event.
            mouse = this is HRuler ? e.X : e.Y;
            Invalidate();
        }
    }

    /// <summary>水平标尺：the square of one ruler width at its left sits above the vertical ruler.</summary>
    public class HRuler : RulerControl
    {
        public HRuler() : base(new HRulerCommon()) { }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            // The canvas width is reduced by Height and clamped at zero for a control narrower
            // than it is tall.
            ruler.UpdateCavasRect(new Rectangle(0, 0, Math.Max(0, Width - Height), Height));
            ruler.DrawScaleAndNumbers(ref g);
            // The mark is shifted right by Height, so mouse X 0 is drawn at pixel Height.
            if (mouse >= 0)
                g.DrawLine(ruler.MousePen, Height + mouse, 0, Height + mouse, Height);
            g.DrawLine(ruler.MousePen, 0, Height - 1, Width, Height - 1);
        }
    }

    /// <summary>垂直标尺：world Y grows upwards, so ticks are placed from the bottom.</summary>
    public class VRuler : RulerControl
    {
        public VRuler() : base(new VRulerCommon()) { }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            ruler.UpdateCavasRect(ClientRectangle);
            ruler.DrawScaleAndNumbers(ref g);
            if (mouse >= 0)
                g.DrawLine(ruler.MousePen, 0, mouse, Width, mouse);
            g.DrawLine(ruler.MousePen, Width - 1, 0, Width - 1, Height);
        }

        private class VRulerCommon : RulerCommon
        {
            public VRulerCommon() : base(true) { }

            protected override double GetMin() => rangeGetter?.GetMinY() ?? 0;
            protected override double GetMax() => rangeGetter?.GetMaxY() ?? 0;
            protected override int GetRangeCS() => canvasRect.Height;

            protected override void GetLengthOfScales(ref int fourH, ref int twoH, ref int fiveH)
            {
                fourH = canvasRect.Width / 4;
                twoH = canvasRect.Width / 2;
                // Tick lengths are fractions of the ruler width: a 32 px ruler gives 8, 16 and 12
                // px.
                fiveH = canvasRect.Width * 3 / 8;
            }

            protected override void DrawScale(ref Graphics g, int yScreen, int scaleLen)
            {
                // Flips yScreen so it counts up from the bottom: with a height of 400, yScreen 0
                // draws at pixel 400 and yScreen 100 at pixel 300.
                int y = canvasRect.Height - yScreen;
                g.DrawLine(scalePen, canvasRect.Right - 2, y, canvasRect.Right - 2 - scaleLen, y);
            }

            protected override void DrawScaleText(ref Graphics g, string text, int yScreen)
            {
                // Saving the state keeps the translation and the -90° rotation, which draws the
                // label vertically, out of later drawing.
                var state = g.Save();
                g.TranslateTransform(0, canvasRect.Height - yScreen);
                g.RotateTransform(-90);
                g.DrawString(text, scaleTextFont, scaleTextBrush, 0, 0);
                g.Restore(state);
            }
        }
    }
}
