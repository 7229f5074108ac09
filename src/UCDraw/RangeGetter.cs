/*
 * Supplies the visible world-coordinate bounds for a screen area of WidthScreen by HeightScreen
 * pixels, through the IRangeGetter interface. All four getters follow the same steps. While either
 * size is still zero they return 0.0. Otherwise they ask the Drawer's Geo to convert the whole
 * rectangle from (0,0) to (width,height), and each keeps one of the four bounds that call fills.
 * The sizes must be set before the getters return anything but zero, and if Geo is null the locals
 * stay at 0.
 */
using System.Windows.Forms;

namespace UCDraw
{
    /// <summary>
    /// 坐标转换。屏幕坐标和世界坐标之间的转换
    /// </summary>
    public class RangeGetter : IRangeGetter
    {
        private Drawer drawer = null;


        public int WidthScreen { get => widthScreen; set => widthScreen = value; }
        private int widthScreen = 0;
        public int HeightScreen { get => heightScreen; set => heightScreen = value; }
        private int heightScreen = 0;
           
        public RangeGetter(Drawer drawer)
        {
            this.drawer = drawer;
        }

        public double GetMinX()
        {
            if (widthScreen == 0 || heightScreen == 0)
            {
                return 0.0;
            }
            double minx = 0;
            double maxx = 0;
            double miny = 0;
            double maxy = 0;
            // GetScreenReal receives the bounds by ref in the order minx, maxy, maxx, miny. The
            // other three getters use the same call and order and differ only in which value they
            // return.
            this.drawer.Geo?.GetScreenReal(0, 0, widthScreen, heightScreen, ref minx, ref maxy, ref maxx, ref miny);
            return minx;
        }

        public double GetMaxX()
        {
            if(widthScreen==0 ||heightScreen==0)
            {
                return 0.0; 
            }
            double minx=0;
            double maxx=0;
            double miny=0;
            double maxy = 0;
            this.drawer.Geo?.GetScreenReal(0, 0, widthScreen, heightScreen, ref minx, ref maxy, ref maxx, ref miny);
            return maxx;
        }

        public double GetMinY()
        {
            if (widthScreen == 0 || heightScreen == 0)
            {
                return 0.0;
            }
            double minx = 0;
            double maxx = 0;
            double miny = 0;
            double maxy = 0;
            this.drawer.Geo?.GetScreenReal(0, 0, widthScreen, heightScreen, ref minx, ref maxy, ref maxx, ref miny);
            return miny;
        }

        public double GetMaxY()
        {
            if (widthScreen == 0 || heightScreen == 0)
            {
                return 0.0;
            }
            double minx = 0;
            double maxx = 0;
            double miny = 0;
            double maxy = 0;
            this.drawer.Geo?.GetScreenReal(0, 0, widthScreen, heightScreen, ref minx, ref maxy, ref maxx, ref miny);
            return maxy;
        }
    }
}
