namespace EltaVik.UCDraw.UC
{
    /// <summary>
    /// 圈闭项数据类
    /// </summary>
    public class TrapItem
    {
        /// <summary>
        /// 获取或设置圈闭的唯一标识符
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 获取或设置圈闭名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 获取或设置所在图层名称
        /// </summary>
        public string Layer { get; set; }

        /// <summary>
        /// 获取或设置闭合区域面积（平方米）
        /// </summary>
        public double CloseArea { get; set; }

        /// <summary>
        /// 获取闭合区域面积（平方千米）
        /// </summary>
        public double CloseAreaKm2 => CloseArea / 1000000;

        /// <summary>
        /// 获取或设置顶部圈闭线的深度（米）
        /// </summary>
        public double HeightPointDepth { get; set; }

        /// <summary>
        /// 获取或设置圈闭闭合线的长度（米）
        /// </summary>
        public double CloseLine { get; set; }

        /// <summary>
        /// 获取或设置圈闭闭合高度（米）
        /// </summary>
        public double CloseHeight { get; set; }

        /// <summary>
        /// 获取或设置圈闭体积（立方米）
        /// </summary>
        public double Volume { get; set; }

        /// <summary>
        /// 获取或设置X坐标
        /// </summary>
        public double CoordinateX { get; set; }

        /// <summary>
        /// 获取或设置Y坐标
        /// </summary>
        public double CoordinateY { get; set; }

        /// <summary>
        /// 获取或设置圈闭平面位置
        /// </summary>
        public string Position { get; set;}

        /// <summary>
        /// 初始化 <see cref="TrapItem"/> 类的新实例
        /// </summary>
        public TrapItem()
        {
            // Text fields start empty rather than null. Numeric fields other than CloseArea keep
            // their default of zero.
            ID = string.Empty;
            Name = string.Empty;
            Layer = string.Empty;
            CloseArea = 0.0;
            Position = string.Empty;
        }
    }
}
