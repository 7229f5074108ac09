using EltaVikDrawLib;

namespace UCDraw.Editor {
    /// <summary>
    /// 色彩生产器数据
    /// </summary>
    public class ColorGenerateOption {
        /// <summary>
        /// 最小值
        /// </summary>
        public double ZMin { get; set; }
        /// <summary>
        /// 最大值
        /// </summary>
        public double ZMax { get; set; }
        /// <summary>
        /// 分级段数
        /// </summary>
        public int Value { get; set; } = 16;
        /// <summary>
        /// 枚举形式赋值
        /// </summary>
        public ColorGenerateFlag Flag { get; set; }
        /// <summary>
        /// int形式赋值
        /// </summary>
        public int IntFlag {
            // IntFlag and Flag share storage; an int with no matching member is kept as is,
            // without checks.
            get => (int)Flag;
            set => Flag = (ColorGenerateFlag)value;
        }
    }
}
