using System;

namespace EltaVik.UCDraw.UC
{
    #region ---结构体定义---

    #region 图像捕获
    /// <summary>
    /// 图像捕获信息[结构体]
    /// </summary>
    public struct DrawerViewStatus
    {
        /// <summary>
        /// 窗体句柄
        /// </summary>
        public IntPtr WinHandle;
        /// <summary>
        /// 当前绘图状态,起始点或结束点
        /// </summary>
        public int OperationType;
        /// <summary>
        /// 当前绘图状态,起始点或结束点
        /// </summary>
        public int OperationType2;
        /// <summary>
        /// 图象左边坐标值
        /// </summary>
        public double CoordinateXMin;
        /// <summary>
        /// 图象上边坐标值
        /// </summary>
        public double CoordinateYMax;
        /// <summary>
        /// X比例系数
        /// </summary>
        public double ScaleX;
        /// <summary>
        /// Y比例系数
        /// </summary>
        public double ScaleY;
        /// <summary>
        /// 鼠标操作X轴坐标
        /// </summary>
        public double MouseX;
        /// <summary>
        /// 鼠标操作Y轴坐标
        /// </summary>
        public double MouseY;
    };
    #endregion
    #endregion

    /// <summary>
    /// Bits combine, such as Selected | Hover. Because None is 0, HasFlag(ShapeState.None) is
    /// always true, so test None with ==.
    /// </summary>
    [Flags]
    public enum ShapeState
    {
        None = 0,
        Normal = 1,
        Selected = 2,
        Hover = 4,
        Connected = 8
    }
}
