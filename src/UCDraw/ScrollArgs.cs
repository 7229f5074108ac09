/*
 * Event data pairing an integer screen rectangle with a RectangleD real rectangle, each exposed
 * through a property over a private field.
 */
using System;
using System.Drawing;

namespace UCDraw
{
    public class ScrollArgs : EventArgs
    {
        private Rectangle screenRect;

        public Rectangle ScreenRect
        {
            get { return screenRect; }
            set { screenRect = value; }
        }

        private RectangleD realRect;

        public RectangleD RealRect
        {
            get { return realRect; }
            set { realRect = value; }
        }

        /// <summary>
        /// Leaves both fields at their type defaults until the property setters assign them.
        /// </summary>
        public ScrollArgs()
        {
        }

        public ScrollArgs(Rectangle screenRect,RectangleD realRect)
        {
            ScreenRect = screenRect;
            RealRect = realRect;
        }
    }
}
