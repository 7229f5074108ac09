/*
 * Models a connector arrow between two shapes and paints it with GDI+. A connector starts with
 * only its start shape. While it is open, UpdateTemporaryEndPoint stores a free end point, and
 * DrawTemporary draws a dashed black line from the start shape's right center to that point.
 * CompleteConnection sets the end shape and clears the point. Draw and DrawSelected then draw from
 * the start shape's right center to the end shape's left center with a 5-by-5 arrow head, using an
 * orange 1-pixel pen or a red 2-pixel pen.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EltaVik.UCDraw
{
    public class ShapeConnector
    {
        public ShapeItem StartShape { get; private set; }
        public ShapeItem EndShape { get; private set; }
        public bool IsComplete { get; private set; }
        public bool IsTemporary { get; set; }
        
        /// <summary>
        /// Null until UpdateTemporaryEndPoint is called, and again after completion, so
        /// DrawTemporary draws nothing in either state.
        /// </summary>
        private Point? temporaryEndPoint;

        public ShapeConnector(ShapeItem startShape)
        {
            StartShape = startShape;
            EndShape = null;
            IsComplete = false;
            IsTemporary = false;
            temporaryEndPoint = null;
        }

        public Point? GetTemporaryEndPoint()
        {
            return temporaryEndPoint;
        }

        public void UpdateTemporaryEndPoint(Point endPoint)
        {
            temporaryEndPoint = endPoint;
        }

        public void CompleteConnection(ShapeItem targetShape)
        {
            EndShape = targetShape;
            IsComplete = true;
            // Clearing the point here stops DrawTemporary from still drawing the dashed preview
            // once the connection is fixed.
            temporaryEndPoint = null;
        }

        public void Draw(Graphics g)
        {
            // Both ends must be set, so a connector that is not completed, or that was completed
            // with a null target, draws nothing here.
            if (StartShape != null && EndShape != null)
            {
                using (Pen pen = new Pen(Color.FromArgb(243,159,68), 1f))
                {
                    Point start = StartShape.GetRightCenter();
                    Point end = EndShape.GetLeftCenter();
                    AdjustableArrowCap arrowCap = new AdjustableArrowCap(5, 5);
                    pen.CustomEndCap = arrowCap;
                    g.DrawLine(pen, start, end);
                }
            }
        }

        public void DrawSelected(Graphics g)
        {
            // Same guard and geometry as Draw; only the pen colour and width differ.
            if (StartShape != null && EndShape != null)
            {
                using (Pen pen = new Pen(Color.Red, 2f))
                {
                    Point start = StartShape.GetRightCenter();
                    Point end = EndShape.GetLeftCenter();
                    AdjustableArrowCap arrowCap = new AdjustableArrowCap(5, 5);
                    pen.CustomEndCap = arrowCap;
                    g.DrawLine(pen, start, end);
                }
            }
        }

        public void DrawTemporary(Graphics g)
        {
            // Needs a stored end point, so it draws nothing before the first update or after
            // CompleteConnection.
            if (StartShape != null && temporaryEndPoint.HasValue)
            {
                using (Pen pen = new Pen(Color.Black, 1f))
                {
                    pen.DashStyle = DashStyle.Dash;
                    Point start = StartShape.GetRightCenter();
                    Point end = temporaryEndPoint.Value;
                    g.DrawLine(pen, start, end);
                }
            }
        }
    }
}
