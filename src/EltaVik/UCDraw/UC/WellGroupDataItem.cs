/*
 * Holds one well's branch data: the names and X/Y coordinates of its start and end points, plus
 * offset, length and angle values. It has no logic, so every value is whatever the caller assigns.
 */
using System.Windows.Forms;

namespace EltaVik.UCDraw.UC
{
    public class WellGroupDataItem
    {
        public string WellName { get; set; }

        public string BranchStartName { get; set; }

        /// <summary>
        /// Start point coordinates that go with BranchStartName; no unit or coordinate system is
        /// enforced here.
        /// </summary>
        public double BranchStartX { get; set; }
        public double BranchStartY { get; set; }

        public string BranchEndName { get; set; }

        public double BranchEndX { get; set; }
        public double BranchEndY { get; set; }

        /// <summary>
        /// 偏距长度
        /// </summary>
        public double OffsetLength { get; set; }

        /// <summary>
        /// 偏距
        /// </summary>
        public double OffsetDistance { get; set; }

        /// <summary>
        /// 分支长度
        /// </summary>
        public double BranchLength { get; set; }

        /// <summary>
        /// 连线与xy轴正方向夹角
        /// </summary>
        public double BranchAngle { get; set; }
    }
}
