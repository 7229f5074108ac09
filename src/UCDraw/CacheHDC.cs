/*
 * Lets native code draw into a bitmap: GetCacheHDC opens a device context on it (zero when no
 * bitmap), and ReleaseCacheHDC must follow before the next call.
 */
using System;
using System.Drawing;

namespace UCDraw
{
    public class CacheHDC
    {
        protected Bitmap bitmap;
        protected Graphics gBmp;
        protected Bitmap bitmapBak;

        public CacheHDC(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        public IntPtr GetCacheHDC()
        {
            if (bitmap == null)
            {
                return IntPtr.Zero;
            }
            // gBmp is kept so that ReleaseCacheHDC releases the handle from this same Graphics.
            gBmp = Graphics.FromImage(bitmap);
            return gBmp.GetHdc();
        }

        public void ReleaseCacheHDC()
        {
            if (gBmp != null)
            {
                gBmp.ReleaseHdc();
            }
        }
    }
}
