using DevExpress.XtraGauges.Core.Base;
using System.Drawing;

namespace EltaVik.UCDraw.UC
{
    /// <summary>
    /// 图形样式配置
    /// </summary>
    public class ShapeStyle
    {
        /// <summary>
        /// 图形边框颜色
        /// </summary>
        public Color Color { get; set; } = Color.Black;
        /// <summary>
        /// 图形背景颜色
        /// </summary>
        public Color BackgroundColor { get; set; } = Color.Transparent;
        /// <summary>
        /// 图形前景颜色
        /// </summary>
        public Color ForegroundColor { get; set; } = Color.Black;

        /// <summary>
        /// 图形边框颜色
        /// </summary>
        public Color BorderColor { get; set; } = Color.Black;

        /// <summary>
        /// 图形边框宽度
        /// </summary>
        public float BorderWidth { get; set; } = 1.0F;

        /// <summary>
        /// 文本字体
        /// </summary>
        public Font TextFont { get; set; } = new Font("SimHei", 10F);

        /// <summary>
        /// 内边距
        /// </summary>
        public Thickness Padding { get; set; } = new(0);

        /// <summary>
        /// 外边距
        /// </summary>
        public Thickness Margin { get; set; } = new(0);

        /// <summary>
        /// 圆角半径
        /// </summary>
        public int CornerRadius { get; set; } = 0;

        /// <summary>
        /// 透明度
        /// </summary>
        public double Opacity { get; set; } = 1.0;
    }
}
