/*
 * Drives the printing of tiled pages: it restarts the page counter at the first tile and tells the
 * print loop when the last tile has been reached.
 */
namespace UCDraw
{
    /// <summary>
    /// 打印的时候使用该管理器
    /// </summary>
    public class PrintPartitionMgr : PreviewPartitionMgr
    {
        public override void Init(EltaVikDrawLib.PrintPartition partition, double ratio, System.Drawing.Rectangle viewRect, EltaVikDrawLib.EltaVikXY geo)
        {
            base.Init(partition, ratio, viewRect, geo);

            // A page of zero or less is left unchanged.
            if (partition.currentPage <= 0)
            {
                return;
            }

            // 为了避免打印出来空白，我们使用1做为初始位置
            partition.currentPage = 1;
        }
        /// <summary>
        /// 返回-1代表出错，0代表没有打印完成，1代表打印完成
        /// </summary>
        /// <returns></returns>
        public int IsPrintOver()
        {
            if (this.geo == null)
            {
                return -1;
            }

            // Returning 1 once currentPage reaches countOfPage ends the loop after the page just
            // printed.
            if (partition.currentPage >= partition.countOfPage)
            {
                return 1;
            }

            return 0;
        }
    }
}
