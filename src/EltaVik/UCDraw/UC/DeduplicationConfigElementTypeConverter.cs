/*
 * Supplies the display labels for the three DeduplicationConfig.ElementType values to the base
 * enum converter through CreateMaps.
 */
using System.Collections.Generic;

namespace EltaVik.UCDraw.UC
{
    /// <summary>
    /// 去重配置中元素类型的显示名称转换器
    /// </summary>
    internal class DeduplicationConfigElementTypeConverter : EltaVik.SigmaDrawerStyle.Converter.EnumConverter<DeduplicationConfig.ElementType>
    {
        /// <summary>
        /// 创建元素类型与显示名称的映射
        /// </summary>
        /// <returns>映射字典</returns>
        protected override Dictionary<DeduplicationConfig.ElementType, string> CreateMaps()
        {
            // A collection initializer throws ArgumentException on a repeated key, so each
            // ElementType can appear only once here.
            return new Dictionary<DeduplicationConfig.ElementType, string>()
            {
                { DeduplicationConfig.ElementType.Point, "点" },
                { DeduplicationConfig.ElementType.Curve, "线" },
                { DeduplicationConfig.ElementType.PointAndCurve, "点+线" },
            };
        }
    }
}
