/*
 * A user control that paints a translucent fill, rounded when Radius is above zero. When
 * ShapeBorderStyle is ShapeBSFixedSingle it also draws a dashed outline and four square handles at
 * the corners. Every appearance setter except HandleWidth stores its value and calls Invalidate,
 * so OnPaint redraws on the next paint. OnPaint draws the border, then the fill, and puts the
 * Graphics smoothing mode back afterwards. Border and fill both take their outline from GetPath,
 * so they follow the same corner rule.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace UCDraw.Drawtool
{
    public class UiTransparentRectMethod : UserControl
    {
        private ShapeBorderStyles _borderStyle = ShapeBorderStyles.ShapeBSNone;
        private Color _backColor = Color.Black;
        private Color _borderColor = Color.White;
        private int _radius = 20;
        /// <summary>
        /// Used as the alpha of the fill colour in Color.FromArgb, so it must stay within 0–255 or
        /// painting throws.
        /// </summary>
        private int _opacity = 125;

        protected int pointX = 0, pointY = 0;
        protected Rectangle iRect = new Rectangle();


        //控制手柄宽度
        private int handleWidth = 6;
        /// <summary>
        /// Sets the side length of the corner handles. When Radius is zero or less it also sets
        /// GetPath's inset, which is half this value rounded down. The setter does not call
        /// Invalidate, so a new width shows only on the next repaint.
        /// </summary>
        public int HandleWidth
        {
            get { return handleWidth; }
            set { handleWidth = value; }
        }
        public UiTransparentRectMethod()
        {
            // 显式设置控件背景为完全透明
            base.BackColor = Color.Transparent;

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Opaque, false);// 支持透明
            this.UpdateStyles();
        }

        /// <summary>
        /// Hides Control.BackColor: the base stays Transparent as set in the constructor, and this
        /// value is used only for the fill, with Opacity as its alpha.
        /// </summary>
        public new Color BackColor
        {
            get { return this._backColor; }
            set
            {
                this._backColor = value;
                this.Invalidate();
            }
        }

        public ShapeBorderStyles ShapeBorderStyle
        {
            get { return this._borderStyle; }
            set
            {
                this._borderStyle = value;
                this.Invalidate();
            }
        }

        public Color BorderColor
        {
            get { return this._borderColor; }
            set
            {
                this._borderColor = value;
                this.Invalidate();
            }
        }


        public int Opacity
        {
            get { return this._opacity; }
            set
            {
                this._opacity = value;
                this.Invalidate();
            }
        }

        public int Radius
        {
            get { return this._radius; }
            set
            {
                this._radius = value;
                this.Invalidate();
            }
        }
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                this.Invalidate();
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            SmoothingMode save = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            switch (this._borderStyle)
            {
                case ShapeBorderStyles.ShapeBSFixedSingle:
                    DrawBorder(e.Graphics);
                    break;
            }

            // The fill is painted after the border, so wherever the two overlap its translucent
            // colour lies over the border lines.
            DrawLabelBackground(e.Graphics);
            e.Graphics.SmoothingMode = save;
        }

        private void DrawBorder(Graphics g)
        {
            // Width and height drop by one so the one-pixel pen on the right and bottom edges
            // stays inside the client area; a 100×50 control gives a path spanning 0..99 by 0..49.
            Rectangle r = this.ClientRectangle;
            r.Width--;
            r.Height--;
            using (GraphicsPath gp = this.GetPath(r, this._radius))
            {
                using (System.Drawing.Pen p = new Pen(this._borderColor))
                {
                    p.DashStyle = DashStyle.Custom;
                    p.DashPattern = new float[] { 5, 5 };
                    g.DrawPath(p, gp);
                }
            }
            using (GraphicsPath gh = GraphicsHandlePath(r))
            {
                using (System.Drawing.Pen p = new Pen(this._borderColor))
                {
                    g.DrawPath(p, gh);
                }
            }
        }

        private void DrawLabelBackground(Graphics g)
        {
            Rectangle r = this.ClientRectangle;
            this.iRect = r;
            // The fill is inset by one pixel on each side, so a 100×50 client area is filled as
            // 98×48 starting at (1,1).
            r.X++;
            r.Y++;
            r.Width -= 2;
            r.Height -= 2;
            using (GraphicsPath gp = this.GetPath(r, this._radius))
            {
                using (System.Drawing.Brush bButtonBack = new SolidBrush(Color.FromArgb(this._opacity, this._backColor)))
                {
                    g.FillPath(bButtonBack, gp);
                }
            }
        }

        protected GraphicsPath GetPath(Rectangle rc, int r)
        {
            int x = rc.X, y = rc.Y, w = rc.Width, h = rc.Height;
            // AddArc takes a corner's bounding box, so the radius is doubled to a diameter and
            // then capped by height and width; e.g. Radius 20 in a 30-pixel-tall rectangle gives
            // 40, capped to 30.
            r <<= 1;
            GraphicsPath gp = new GraphicsPath();
            if (r > 0)
            {
                if (r > h)
                    r = h;
                if (r > w)
                    r = w;
                gp.AddArc(x, y, r, r, 180, 90);
                gp.AddArc(x + w - r, y, r, r, 270, 90);
                gp.AddArc(x + w - r, y + h - r, r, r, 0, 90);
                gp.AddArc(x, y + h - r, r, r, 90, 90);
                gp.CloseFigure();
            }
            else
            {
                // 注意：y坐标是从上往下的感觉，左上角是0
                rc.Inflate(-handleWidth / 2, -handleWidth / 2);
                // The rectangle was first inset by half of handleWidth, 3 pixels for the default
                // 6. rc is a copy of the caller's struct, so the caller's rectangle does not
                // change.
                gp.AddRectangle(rc);
            }
            return gp;
        }

        protected GraphicsPath GraphicsHandlePath(Rectangle rc)
        {
            int x = rc.X, y = rc.Y, w = rc.Width, h = rc.Height;
            GraphicsPath gp = new GraphicsPath();
            // Four handleWidth squares sit inside the corners in the order top-left, top-right,
            // bottom-right, bottom-left, all in one path so a single DrawPath outlines them.
            Rectangle rect = new Rectangle(x, y, handleWidth, handleWidth);
            Rectangle tRect = new Rectangle(x + w - handleWidth, y, handleWidth, handleWidth);
            Rectangle bRect = new Rectangle(x + w - handleWidth, y + h - handleWidth, handleWidth, handleWidth);
            Rectangle lRect = new Rectangle(x, y + h - handleWidth, handleWidth, handleWidth);

            gp.AddRectangle(rect);
            gp.AddRectangle(tRect);
            gp.AddRectangle(bRect);
            gp.AddRectangle(lRect);
            return gp;
        }

        public enum ShapeBorderStyles
        {
            ShapeBSNone,

            ShapeBSFixedSingle
        }

      
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UiTransparentRectMethod
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UiTransparentRectMethod";
            this.ResumeLayout(false);

        }

     
    }
}
