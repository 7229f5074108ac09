/*
 * PictureBox subclass that double-buffers its painting, repaints fully on resize and paints its
 * background with the fastest rendering settings.
 */
using System.Drawing.Drawing2D;

namespace EltaVik.UCDraw.UC
{

    /// <summary>
    /// 绘图板图像
    /// </summary>
    public class UCImage : PictureBox
    {
        private Bitmap paintingImage;
        public Bitmap PaintingImage
        {
            get { return paintingImage; }
            set { paintingImage = value; }
        }

        private System.ComponentModel.IContainer components = null;

        public UCImage()
        {   
            // Painting goes to an off-screen buffer and skips the separate background erase, and
            // ResizeRedraw invalidates the whole control on every resize.
            base.SetStyle(ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // These quality settings are set on the Graphics before the base class paints the
            // background, favouring speed over smoothness.
            pevent.Graphics.CompositingQuality= CompositingQuality.HighSpeed;
            pevent.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
            pevent.Graphics.PixelOffsetMode = PixelOffsetMode.None;
            pevent.Graphics.InterpolationMode = InterpolationMode.Low;
            base.OnPaintBackground(pevent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "UCImage";
            Size = new Size(478, 429);
            ResumeLayout(false);
        }

    }

}
