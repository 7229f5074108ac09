/*
 * Plain data pair naming a left and a right shape, with a ToString that shows them as an arrow.
 */
namespace EltaVik.UCDraw.UC
{
    /// <summary>
    /// 图形连接关系
    /// </summary>
    public class ShapeConnection
    {
        /// <summary>
        /// 左侧的图形名称
        /// </summary>
        public string LeftShape { get; set; }

        /// <summary>
        /// 右侧的图形名称
        /// </summary>
        public string RightShape { get; set; }

        public ShapeConnection()
        {
        }

        public ShapeConnection(string start, string end)
        {
            LeftShape = start;
            RightShape = end;
        }

        public override string ToString()
        {
            // LeftShape "A" and RightShape "B" give "A -> B"; a null side prints as empty text.
            return LeftShape + " -> " + RightShape;
        }
    }
}
