/*
 * Contract for a gridding point source: call Load first; bounds and counts are filled in by a Load
 * that returns true.
 */
namespace EltaVik.UCDraw.Grid
{
    /// <summary>
    /// 成图点数据源：加载后给出坐标范围与点数
    /// </summary>
    public interface IPointSource
    {
        int XGridCount { get; }
        int YGridCount { get; }
        double XMin { get; }
        double XMax { get; }
        double YMin { get; }
        double YMax { get; }
        double ZMin { get; }
        double ZMax { get; }
        bool Load();
    }
}
