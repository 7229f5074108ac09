/*
 * Length units, plus second and millisecond for time depth, numbered from zero in declared order.
 */
namespace UCDraw.Print
{
    /// <summary>
    /// 长度（及时间深度）单位
    /// </summary>
    public enum EType
    {
        UNIT_KM, UNIT_M, UNIT_DM, UNIT_CM, UNIT_MM, UNIT_SECOND, UNIT_MS, UNIT_FOOT, UNIT_INCH, UNIT_MILE, UNIT_YARD,
        UNIT_SEA_MILE, UNIT_RUSSIAN_MILE, UNIT_RUSSIAN_UNIT_OF_LENGTH, UNIT_JAPANESE_MILE, UNIT_JAPANESE_FOOT,
    }
}
