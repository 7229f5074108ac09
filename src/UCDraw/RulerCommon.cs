/*
 * Draws a ruler's tick marks and numbers on a Graphics, and leaves the direction-specific parts to
 * subclasses: world range, screen length, tick lengths and how a tick or label is painted.
 * DrawScaleAndNumbers returns without drawing unless UpdateCavasRect has supplied a non-empty
 * rectangle and InitTransform a range getter. It picks a major step worth about 30 mm on screen
 * and walks the major ticks from just below the visible minimum up to the maximum. Inside each
 * interval it draws nine minor ticks, plus a longer tick and a label at the interval's start.
 * InitGeo is optional and changes only how horizontal major ticks are placed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UCDraw
{
    //标尺
    public abstract class RulerCommon
    {
        protected   Brush scaleTextBrush;        //刻度的笔刷  文字刷
        private Pen mousePen = null;                    //鼠标游标画笔 黑色
        public Pen MousePen { get => mousePen; }
        private Pen mousePenRevers = null;              //反画鼠标游标的画笔 白色
        public Pen MousePenRevers { get => mousePenRevers; }
        protected Pen scalePen = null;                  //画小短线的 黑色的笔
        public int Offset { get => offset; set => offset = value; }
        private int offset = 0;
        protected IRangeGetter rangeGetter = null;
        /// <summary>
        /// Set on each successful draw to the world length of 30 mm of screen, without the rounding
        /// that CalculateStep applies. It stays 0 until the first draw gets that far.
        /// </summary>
        private double scalLen = 0;         //当前比例尺的对应世界坐标的长度
        public double ScalLen {
            get {
                return scalLen;
            }
        }
        protected Font scaleTextFont = null;

        protected Rectangle canvasRect;             //标尺的绘制画布
        private EltaVikDrawLib.EltaVikXY geo = null;//比例尺在地理绘图模式下的转换。

        private bool bVertical = false; // 标记是否为垂直标尺，用于区分横向和纵向标尺的绘制逻辑

        /// <summary>
        /// NaN means not yet computed. GetPixelNumberPerMM fills it once from the DpiX of the first
        /// Graphics it receives and reuses that value afterwards.
        /// </summary>
        private double pixelNumberPerMM = double.NaN;   //单个毫米对应的像素个数

        protected abstract double GetMin();
        protected abstract double GetMax();
        protected abstract int GetRangeCS();
        /// <summary>
        /// Fills three tick lengths by ref. DrawScaleAndNumbers uses the first for ordinary minor
        /// ticks, the second for the tick at each major step and the third for the middle minor
        /// tick.
        /// </summary>
        protected abstract void GetLengthOfScales(ref int fourH, ref int twoH, ref int fiveH);
        protected abstract void DrawScale(ref Graphics g, int xScreen, int scaleLen);
        protected abstract void DrawScaleText(ref Graphics g, string text, int xScreen);

        public RulerCommon(bool bVertical)                                  //标尺的方向 水平的或竖直的
        {
            this.bVertical = bVertical;
            scaleTextBrush = new SolidBrush(Color.Black);
            mousePen = new Pen(Color.Black);
            mousePenRevers = new Pen(Color.White);
            scalePen = new Pen(Brushes.Black, 1);

        }

        public void UpdateCavasRect(Rectangle rect)                             //改变窗口大小后，需调用此方法告知标尺，在改顿间标尺
        {
            canvasRect = rect;
        }

        public void InitTransform(IRangeGetter rangeGetter)                     //初始化坐标转换类
        {
            this.rangeGetter = rangeGetter;
        }

        public void InitGeo(EltaVikDrawLib.EltaVikXY geo)
        {
            this.geo = geo;
        }



        public void DrawScaleAndNumbers(ref Graphics g)
        {
            if (rangeGetter == null)
                return;
            if (canvasRect.IsEmpty == true)
                return;

            int rangeScreen = GetRangeCS();
            if (rangeScreen <= 0)
                return;

            double rangeWorldMin = 0;
            rangeWorldMin = GetMin();
            double rangeWorldMax = 0;
            rangeWorldMax = GetMax();

            double rangeWorld = Math.Abs(rangeWorldMax - rangeWorldMin);
            if (rangeWorld <= 0.001)
                return;

            // Very large bounds are skipped here, before they reach the step arithmetic and the
            // int conversions below.
            if (Math.Abs(rangeWorldMin) > 1e18 || Math.Abs(rangeWorldMax) > 1e18)
                return;

            double step = CalculateStep(g, rangeScreen, rangeWorld);
            // The int cast of rangeWorldMin / step below must not overflow, so drawing is skipped.
            if (Math.Abs(rangeWorldMin / step) >= int.MaxValue)
                return;
            CalculateScaleLen(g, rangeScreen, rangeWorld);

            int scalelen_1 = 0;         //小短线
            int scaleLen_2 = 0;         //长一些的短线
            int scaleLen_5 = 0;         //最长的短线
            GetLengthOfScales(ref scalelen_1, ref scaleLen_2, ref scaleLen_5);        //分别获取三种短线的长度

            if (scaleTextFont == null)
                scaleTextFont = new Font("Times New Roman", 3.2f, FontStyle.Regular, GraphicsUnit.Millimeter);

            // The int cast truncates toward zero, so for a negative minimum the quotient can land
            // above it; subtracting one keeps the first interval starting at or below the minimum.
            // Example: min -100 with step 65 gives (int)-1.54 - 1 = -2, so walking starts at -130.
            // Min 130 gives 2 - 1 = 1, a start of 65.
            int begSign = (int)(rangeWorldMin / step) - 1;          //绘制是从begSign * step的值开始  绘制每个“大格”的开始位置

            int x_screen = 0;                               //定标尺的位置，同时是大格开始的那个刻度的坐标。即为长线的屏幕坐标
            int y_screen = 0;
            double worldOut = 0;                        //计算每条刻度的世界坐标用的中间变量，从每个大格的开始处计算10条刻度的位置
            double stepOfNext = step / 10;             //每一条刻度的步长
            double begOfWS = begSign * step;

            // Each pass handles one major interval. begOfWS stays a whole-number multiple of step
            // because step is rounded up to an integer, so the "f0" label drops no fraction.
            while (begOfWS < rangeWorldMax)
            {
                // Without geo, and for a vertical ruler even with it, major ticks use the same
                // linear mapping as minor ticks. A horizontal ruler with geo asks geo for the
                // screen x of world point (begOfWS, 0) instead.
                if (this.geo == null)
                {
                    x_screen = GetScreenCoordinate(begOfWS, rangeWorldMin, rangeWorldMax, rangeScreen);
                }
                else
                {
                    if (this.bVertical)
                    {
                        x_screen = GetScreenCoordinate(begOfWS, rangeWorldMin, rangeWorldMax, rangeScreen);
                    }
                    else
                    {
                        this.geo.Sigma_WorldToScreen(begOfWS, 0, ref x_screen, ref y_screen);
                    }
                }
                


                worldOut = begOfWS + stepOfNext;                    //从第一条刻度开始,已经绘制过一条了，所以先加个步长

                // Minor ticks are drawn before the major tick's visibility check, so an interval
                // whose start lies off the range still shows the minor ticks that fall inside it.
                for (int i = 0; i < 9; i++)		                        //绘制每个大格里的第2-10条刻度线                    
                {

                    // Returns -1 for points outside the world range, and the checks below skip
                    // those. i == 4 is the fifth minor tick, halfway through the interval.
                    int x_out = GetScreenCoordinate(worldOut, rangeWorldMin, rangeWorldMax, rangeScreen);

                    worldOut += stepOfNext;                         //屏幕位置加一个步长

                    //判断第几条刻度，属于那种长度的刻度
                    if (x_out < 0)
                        continue;
                    else if (i == 4)                                 //第5条刻度，也就是中间那条的刻度最长
                        DrawScale(ref g, x_out, scaleLen_5);
                    else
                        DrawScale(ref g, x_out, scalelen_1);            //最小的短线
                }			                        //for i end


                // An off-range major tick gets neither line nor label, but begOfWS must still
                // advance or the loop would never end.
                if (x_screen < 0)
                {
                    begOfWS += step;
                    continue;
                }

                DrawScale(ref g, x_screen, scaleLen_2);	//绘制大格开始出的那条长线

                //获取要显示的数字
                string num = begOfWS.ToString("f0");          //此处可用时间格式

                DrawScaleText(ref g, num, x_screen);    //绘制大格开始处的文字

                //--------------------------
                begOfWS += step;
            }

        }





        //获取现实单个毫米对应的像素个数
        protected double GetPixelNumberPerMM(ref Graphics g)
        {
            if (double.IsNaN(pixelNumberPerMM))
            {
                pixelNumberPerMM = g.DpiX / 25.4;
            }

            return pixelNumberPerMM;
        }


        /// <summary>
        /// Maps [rangeWorldMin, rangeWorldMax] linearly onto 0..rangeScreen, truncating toward
        /// zero, and returns -1 for values outside that range. Example: min 0, max 500, screen 1000
        /// and world 125 give 250.
        /// </summary>
        protected int GetScreenCoordinate(double xWorld, double rangeWorldMin, double rangeWorldMax, int rangeScreen)
        {
            if (xWorld < rangeWorldMin || xWorld > rangeWorldMax)
                return -1;

            double dMoveW = xWorld - rangeWorldMin;             //一般坐标转换公式 本坐标到本屏幕的距离 用比例计算出本屏幕的像素点
            double DeltaWorld = rangeWorldMax - rangeWorldMin;        //横屏幕的世界坐标的的长度

            if (DeltaWorld <= 0)
                return 0;

            int x_screen = (int)((rangeScreen * dMoveW) / DeltaWorld);
            return x_screen;
        
        }

        /// <summary>
        /// An out-of-range pixel, or a span of 0.001 or less, returns 0. Example: pixel 250 with
        /// range 0..500 over 1000 pixels gives 125.
        /// </summary>
        protected double GetWorldCoordinate(int sWord, double rangeMin, double rangeMax, int rangeScreen)   //获取该屏幕坐标对应的世界坐标，原理同4.6
        {
            if (sWord < 0 || sWord > rangeScreen)
                return 0;
            else
            {
                double range = rangeMax - rangeMin;
                if (range <= 0.001)
                    return 0;

                double retValue = range * sWord * 1.0 / rangeScreen;
                retValue += rangeMin;
                return retValue;
            }
        }

        /// <summary>
        /// A non-positive screen length returns 0 instead of dividing by it.
        /// </summary>
        protected double CalculateLengthOfWS(int lenSreen, int rangeSreen, double rangeWS)
        {
            if (rangeSreen <= 0)
                return 0;
            return (lenSreen * rangeWS) / rangeSreen;
        }


        /// <summary>
        /// Converts 30 mm of screen (ten times the pixel count of 3 mm) into world units. It then
        /// adds 10 to values above 10, raises values below 1 to 1, and rounds the result up.
        /// Example: at 96 DPI, 3 mm is 11 pixels, so 30 mm is 110 pixels. A 500-unit span over 1000
        /// pixels gives 55, which becomes 65; a 50-unit span gives 5.5, which becomes 6.
        /// </summary>
        private double CalculateStep(Graphics g, int rangeScreen, double rangeWorld)        //计算步长
        {
            double nPixels = GetPixelNumberPerMM(ref g);                //计算现实单个毫米对应的像素个数
            int Tt = (int)(3 * nPixels);                                   //3mm对应的像素个数

            double step = CalculateLengthOfWS(10 * Tt, rangeScreen, rangeWorld);               //传入的是标尺窗口的显示范围和现实世界范围，dis显示的范围

            if (step > 10)
                step += 10;
            else if (step < 1)
                step = 1;

            return Math.Ceiling(step);
        }

        private void CalculateScaleLen(Graphics g, int rangeScreen, double rangeWorld)        //计算比例尺长度
        {
            double nPixels = GetPixelNumberPerMM(ref g);                //计算现实单个毫米对应的像素个数
            int Tt = (int)(3 * nPixels);                                   //3mm对应的像素个数
            scalLen = CalculateLengthOfWS(10 * Tt, rangeScreen, rangeWorld);               //传入的是标尺窗口的显示范围和现实世界范围，dis显示的范围
        }
    }
    //abstract end
}
