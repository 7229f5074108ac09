/*
 * Holds grid drawing settings as plain properties that XmlSerializer writes and reads as
 * attributes of a single element. The property initializers run in the implicit parameterless
 * constructor, so any attribute missing from loaded XML keeps the default shown here.
 */
using EltaVik.GeoControl;
using System.Xml.Serialization;
using EltaVik.UCDraw.UCService;

namespace EltaVik.UCDraw.Drawtool
{
    /// <summary>
    /// 网络格式配置项
    /// </summary>
    public class NetGridConfig
    {
        /// <summary>
        /// Defaults to 0, the same initial value as DrawArea in the scale bar settings.
        /// </summary>
        [XmlAttribute]
        public double DrawArea { get; set; } = 0;

        /// <summary>
        /// 显示模式：0=仅坐标；1=仅数值；2=坐标+数值
        /// </summary>
        [XmlAttribute]
        public int ShowMode { get; set; } = 2;

        /// <summary>
        /// 默认为X轴方向网格间距
        /// </summary>
        [XmlAttribute]
        public double StepX { get; set; } = 2000;

        /// <summary>
        /// 默认为Y轴方向网格间距
        /// </summary>
        [XmlAttribute]
        public double StepY { get; set; } = 2000;

        /// <summary>
        /// Defaults to 700 and is an int, unlike the double grid spacings above, so fractional
        /// heights cannot be stored.
        /// </summary>
        [XmlAttribute]
        public int TextHeight { get; set; } = 700;

        /// <summary>
        /// 默认为1倍
        /// </summary>
        [XmlAttribute]
        public int TextScale { get; set; } = 1;
    }
}
