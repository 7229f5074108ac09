using System.Drawing.Drawing2D;

namespace EltaVik.SigmaDrawerUtil
{
    /// <summary>Scaling of toolbar images to the screen's zoom.</summary>
    public static class AutoResizeForm
    {
        /// <summary>Screen zoom: horizontal dpi over 96, e.g. 1.5 at 144 dpi.</summary>
        public static float GetWindowsZoomRatio(Graphics g)
        {
            return g.DpiX / 96f;
        }

        /// <summary>A copy of the image scaled by ratio with bicubic resampling.</summary>
        public static Image ImageBicubicResize(Image image, float ratio)
        {
            var result = new Bitmap(Math.Max(1, (int)(image.Width * ratio)), Math.Max(1, (int)(image.Height * ratio)));
            using (var g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, result.Width, result.Height);
            }
            return result;
        }
    }
}
