/*
 * Holds a gridding extent in X, Y and Z together with the grid count, refinement count and
 * smoothing. The Category and DisplayName attributes put every setting under one heading in a
 * property grid. Derived parameter types use the protected copy constructor to start from another
 * instance.
 */
using System.ComponentModel;

namespace Construction.BatchCreateMap
{
    /// <summary>
    /// 网格化的范围与网格参数
    /// </summary>
    public class GridCreateParameterBase
    {
        [Category("计算参数")][DisplayName("X最小值")] public double XMin { get; set; }
        [Category("计算参数")][DisplayName("X最大值")] public double XMax { get; set; }
        [Category("计算参数")][DisplayName("Y最小值")] public double YMin { get; set; }
        [Category("计算参数")][DisplayName("Y最大值")] public double YMax { get; set; }
        [Category("计算参数")][DisplayName("Z最小值")] public double ZMin { get; set; }
        [Category("计算参数")][DisplayName("Z最大值")] public double ZMax { get; set; }
        /// <summary>
        /// The grid defaults to 100 by 100 cells, with refinement and smoothing at 1.
        /// </summary>
        [Category("计算参数")][DisplayName("X方向网格数")] public int M { get; set; } = 100;
        [Category("计算参数")][DisplayName("Y方向网格数")] public int N { get; set; } = 100;
        [Category("计算参数")][DisplayName("加密次数")] public int Times { get; set; } = 1;
        [Category("计算参数")][DisplayName("光滑度")] public int Smooth { get; set; } = 1;

        public GridCreateParameterBase() { }

        protected GridCreateParameterBase(GridCreateParameterBase other)
        {
            // A null source leaves the defaults: all extents 0, M and N 100, Times and Smooth 1.
            if (other == null) return;
            // Each of the ten properties is copied by hand, so any new property must also be added
            // here.
            XMin = other.XMin; XMax = other.XMax; YMin = other.YMin; YMax = other.YMax; ZMin = other.ZMin; ZMax = other.ZMax;
            M = other.M; N = other.N; Times = other.Times; Smooth = other.Smooth;
        }
    }
}
