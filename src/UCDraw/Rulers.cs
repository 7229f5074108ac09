namespace UCDraw
{
    /// <summary>
    /// 水平标尺：drawn by HRulerCommon over the drawer's world range; the square of one ruler width
    /// at its left sits above the vertical ruler. A mark follows the mouse.
    /// </summary>
    public class HRuler : Control
    {
        private readonly HRulerCommon ruler = new HRulerCommon();
        private int mouseX = -1;

        public HRuler()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public void InitTransform(IRangeGetter rangeGetter) => ruler.InitTransform(rangeGetter);
        public void InitGeo(EltaVikDrawLib.EltaVikXY geo) => ruler.InitGeo(geo);
        public void Zoom() => Invalidate();
        public void ReDraw() => Invalidate();

        public void ProcessMouseMove(object sender, MouseEventArgs e)
        {
            mouseX = e.X;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            ruler.UpdateCavasRect(new Rectangle(0, 0, Math.Max(0, Width - Height), Height));
            ruler.DrawScaleAndNumbers(ref g);
            if (mouseX >= 0)
                g.DrawLine(ruler.MousePen, Height + mouseX, 0, Height + mouseX, Height);
            g.DrawLine(ruler.MousePen, 0, Height - 1, Width, Height - 1);
        }
    }

    /// <summary>垂直标尺：world Y grows upwards, so ticks are placed from the bottom.</summary>
    public class VRuler : Control
    {
        private readonly VRulerCommon ruler = new VRulerCommon();
        private int mouseY = -1;

        public VRuler()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public void InitTransform(IRangeGetter rangeGetter) => ruler.InitTransform(rangeGetter);
        public void InitGeo(EltaVikDrawLib.EltaVikXY geo) => ruler.InitGeo(geo);
        public void Zoom() => Invalidate();
        public void ReDraw() => Invalidate();

        public void ProcessMouseMove(object sender, MouseEventArgs e)
        {
            mouseY = e.Y;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            ruler.UpdateCavasRect(ClientRectangle);
            ruler.DrawScaleAndNumbers(ref g);
            if (mouseY >= 0)
                g.DrawLine(ruler.MousePen, 0, mouseY, Width, mouseY);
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
                fiveH = canvasRect.Width * 3 / 8;
            }

            protected override void DrawScale(ref Graphics g, int yScreen, int scaleLen)
            {
                int y = canvasRect.Height - yScreen;
                g.DrawLine(scalePen, canvasRect.Right - 2, y, canvasRect.Right - 2 - scaleLen, y);
            }

            protected override void DrawScaleText(ref Graphics g, string text, int yScreen)
            {
                var state = g.Save();
                g.TranslateTransform(0, canvasRect.Height - yScreen);
                g.RotateTransform(-90);
                g.DrawString(text, scaleTextFont, scaleTextBrush, 0, 0);
                g.Restore(state);
            }
        }
    }
}
