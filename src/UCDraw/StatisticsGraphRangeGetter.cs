/*
 * Adapts a statistics graph, identified by a native handle, to IRangeGetter. Each getter asks the
 * EltaVikXY object for the graph's whole range through StatisticsGraph_GetRange and returns one
 * bound from it. Nothing is cached between calls, so each result reflects the graph as it is when
 * queried.
 */
using System;
using EltaVikDrawLib;
using SigmaDrawerUtil;

namespace UCDraw
{
    /// <summary>
    /// 统计图形的操作类，获取统计图形的范围
    /// </summary>
    public class StatisticsGraphRangeGetter : IRangeGetter
    {
        private EltaVikXY geo;
        /// <summary>
        /// Scratch outputs for the range query. Every getter call overwrites all of them.
        /// </summary>
        private double xMin, xMax, yMin, yMax;
        private int pointerCount;

        private IntPtr statisticsGraphHandle = System.IntPtr.Zero;

        public StatisticsGraphRangeGetter(EltaVikXY geo, IntPtr statisticsGraphHandle)
        {
            this.geo = geo;
            this.statisticsGraphHandle = statisticsGraphHandle;
        }

        public double GetMinX()
        {
            // Fetches all four bounds in one call, even though only xMin is returned.
            geo.StatisticsGraph_GetRange(statisticsGraphHandle, ref xMin, ref xMax, ref yMin, ref yMax, ref pointerCount);
            return xMin;
        }

        public double GetMaxX()
        {
            geo.StatisticsGraph_GetRange(statisticsGraphHandle, ref xMin, ref xMax, ref yMin, ref yMax, ref pointerCount);
            return xMax;
        }

        public double GetMinY()
        {
            geo.StatisticsGraph_GetRange(statisticsGraphHandle, ref xMin, ref xMax, ref yMin, ref yMax, ref pointerCount);
            return yMin;
        }

        public double GetMaxY()
        {
            geo.StatisticsGraph_GetRange(statisticsGraphHandle, ref xMin, ref xMax, ref yMin, ref yMax, ref pointerCount);
            return yMax;
        }
    }
}
