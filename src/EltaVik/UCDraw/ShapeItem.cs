/*
 * A labelled rectangle in the column-mapping diagram; the midpoints of its left and right edges
 * anchor connecting lines.
 */
namespace EltaVik.UCDraw
{
    /// <summary>
    /// 连线图中的一个矩形图形（带文字）
    /// </summary>
    public class ShapeItem
    {
        public string Text { get; set; }
        public Rectangle Bounds { get; set; }

        public ShapeItem(string text, Rectangle bounds)
        {
            Text = text;
            Bounds = bounds;
        }

        /// <summary>
        /// Integer division rounds down: top 10 and height 25 give y 22.
        /// </summary>
        public Point GetLeftCenter() => new Point(Bounds.Left, Bounds.Top + Bounds.Height / 2);

        public Point GetRightCenter() => new Point(Bounds.Right, Bounds.Top + Bounds.Height / 2);
    }
}
