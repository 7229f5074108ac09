using System.ComponentModel;

namespace EltaVik.UCDraw.UC
{
    /// <summary>删除重复元素 settings, passed to the engine as XmlSerializer text.</summary>
    public class DeduplicationConfig
    {
        public enum ElementType
        {
            Point,
            Curve,
            PointAndCurve
        }

        [DisplayName("元素类型")]
        [TypeConverter(typeof(DeduplicationConfigElementTypeConverter))]
        public ElementType Type { get; set; } = ElementType.PointAndCurve;
    }
}
