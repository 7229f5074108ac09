/*
 * Supplies the horizontal ruler's hooks for RulerCommon. The scale spans the X range from
 * rangeGetter across the canvas width, and tick lengths come from the canvas height. Ticks rise
 * from the bottom edge, and labels run along the top.
 */
using System;
using System.Drawing;

namespace UCDraw
{
    /// <summary>
    /// 水平方向标尺
    /// </summary>
    public class HRulerCommon : RulerCommon
    {
        public HRulerCommon()
            : base(false)
        {
        }

        protected override double GetMin()
        {
            // A missing rangeGetter, or a null dereference inside it, makes the range start at 0;
            // GetMax does the same.
            double min = 0;
            try
            {
                min = this.rangeGetter.GetMinX();
            }
            catch (NullReferenceException)
            {
                min = 0;
            }
            return min;
        }

        protected override double GetMax()
        {
            double max = 0;
            try
            {
                max = this.rangeGetter.GetMaxX();
            }
            catch (NullReferenceException)
            {
                max = 0;
            }
            return max;
        }

        protected override int GetRangeCS()
        {
            return this.canvasRect.Width;
        }

        protected override void GetLengthOfScales(ref int fourH, ref int twoH, ref int fiveH)
        {
            Rectangle rc = this.canvasRect;
            // These use integer division, so a canvas 40 pixels high gives 10, 20 and 15.
            fourH = rc.Height / 4;
            twoH = rc.Height / 2;
            fiveH = rc.Height * 3 / 8;
        }

        protected override void DrawScale(ref System.Drawing.Graphics g, int xScreen, int scaleLen)
        {
            // Each tick's x is shifted right by the canvas height, so xScreen 0 falls at x =
            // Height; the tick runs up by scaleLen from 2 pixels above Bottom.
            g.DrawLine(this.scalePen, this.canvasRect.Height + xScreen, this.canvasRect.Bottom - 2, this.canvasRect.Height + xScreen, this.canvasRect.Bottom - scaleLen - 2);        //下方，水平方向
        }

        protected override void DrawScaleText(ref System.Drawing.Graphics g, string text, int xScreen)
        {
            g.DrawString(text, this.scaleTextFont, this.scaleTextBrush, (float)this.canvasRect.Height + xScreen, 0);      //上方，水平方向
        }
    }
}
