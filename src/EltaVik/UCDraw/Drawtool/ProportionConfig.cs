/*
 * Holds scale bar settings as flat properties that XmlSerializer maps to attributes of one
 * element, so a file lacking some attributes still loads with the initializer defaults. Colour is
 * kept as three separate int channels rather than one colour value, which keeps every field a
 * simple attribute.
 */
using EltaVik.GeoControl;
using System.Xml.Serialization;

namespace EltaVik.UCDraw.Drawtool
{
    /// <summary>
    /// 比例尺配置项
    /// </summary>
    public class ProportionConfig
    {
        /// <summary>
        /// Defaults to 0, matching DrawArea in the grid settings.
        /// </summary>
        [XmlAttribute]
        public double DrawArea { get; set; } = 0;

        /// <summary>
        /// 图示长度
        /// </summary>
        [XmlAttribute]
        public double ScaleLength { get; set; } = 2000;

        /// <summary>
        /// 图示高度
        /// </summary>
        [XmlAttribute]
        public double ScaleHeight { get; set; } = 800;

        /// <summary>
        /// 显示模式
        /// </summary>
        [XmlAttribute]
        public int ViewMode { get; set; } = 2;

        /// <summary>
        /// 刻度数量
        /// </summary>
        [XmlAttribute]
        public int Num { get; set; } = 5;

        /// <summary>
        /// 单位：0=mm、1=cm；-1=图幅单位(不使用该字段，兼容之前老版本参数满配置文件)
        /// </summary>
        [XmlAttribute]
        public int Unit { get; set; } = -1;

        /// <summary>
        /// 图例颜色-R
        /// </summary>
        [XmlAttribute]
        public int ColorR { get; set; } = 0;

        /// <summary>
        /// 图例颜色-G
        /// </summary>
        [XmlAttribute]
        public int ColorG { get; set; } = 0;

        /// <summary>
        /// 图例颜色-B
        /// </summary>
        [XmlAttribute]
        public int ColorB { get; set; } = 0;

        /// <summary>
        /// 文本高度
        /// </summary>
        [XmlAttribute]
        public double TextHeight { get; set; } = 0;

        /// <summary>
        /// A double here, while the grid settings store their text scale as an int. Both default to
        /// 1.
        /// </summary>
        [XmlAttribute]
        public double TextScale { get; set; } = 1;

        /// <summary>
        /// No range is enforced, so any int read from XML is kept as is.
        /// </summary>
        [XmlAttribute]
        public int TextSpace { get; set; } = 1;

        /// <summary>
        /// Defaults to 1. Like the other int fields, it is not checked when set.
        /// </summary>
        [XmlAttribute]
        public int TextAlign { get; set; } = 1;
    }
}
