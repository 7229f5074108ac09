/*
 * Enumerations that select the gridding algorithm and how grid values and contour labels are
 * output, with Description captions for the algorithms.
 */
using System.ComponentModel;

namespace Construction.BatchCreateMap
{
    /// <summary>
    /// 网格化算法
    /// </summary>
    public enum ModelCreateType
    {
        /// <summary>
        /// The values are numbered in declaration order from 0, so reordering members changes every
        /// stored integer.
        /// </summary>
        [Description("自动")] Auto,
        [Description("最小张力")] XY,
        [Description("反距离加权")] IDM,
        [Description("自然邻近")] NatureNeighbor,
        [Description("最小曲率")] Curvature,
        [Description("快速网格化")] QuikGrid,
        [Description("样条插值法")] GmtSplineGrid,
        [Description("由散点文件生成网格")] CreateGridModel_ByXyzFile,
    }

    /// <summary>
    /// 网格值输出控制
    /// </summary>
    public enum ConverGridType { None, XYZ, Color, Mask, Flat, Delete }

    /// <summary>
    /// 等值线标注输出控制
    /// </summary>
    public enum ConverLableType { None, XYZ, Mesh, Yes, V2Grid }
}
