/*
 * Holds one color anchor, a numeric position paired with a color, plus a selection flag.
 */
using System.Drawing;

namespace UCDraw
{
    /// <summary>
    /// 颜色锚点数据模型
    /// </summary>
    public class ColorAnchor
    {
        public double Value { get; set; }
        public Color Color { get; set; }
        public bool IsSelected { get; set; }

        public ColorAnchor(double value, Color color)
        {
            this.Value = value;
            this.Color = color;
            // Each new anchor starts unselected.
            IsSelected = false;
        }
    }
}
