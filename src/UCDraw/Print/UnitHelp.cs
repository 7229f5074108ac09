/*
 * Converts a length unit into the number of millimetres one of it spans, so a caller scales a
 * value by multiplying it by the returned factor. The two time units are mapped through a shared
 * milliseconds-per-centimetre rate.
 */
namespace UCDraw.Print
{
    //单位转换辅助类
    public class UnitHelp
    {
        // 每厘米对应多少毫秒
        public static double msPerCM = 100.0;

        /**
         * 返回 mm 单位对应 Unit 几个 mm
         */
        public static double Millimetres(EType unit)
        {
            // Example: UNIT_FOOT gives 304.8, so 2 feet are 609.6 mm. Any enum value not listed
            // falls to the default and gets factor 1, the same as millimetres.
            switch (unit)
            {
                case EType.UNIT_MM:
                    return 1;
                case EType.UNIT_CM:
                    return 10;
                case EType.UNIT_DM:
                    return 100;
                case EType.UNIT_M:
                    return 1000;
                case EType.UNIT_KM:
                    return 1000000;

                // Both time units share one factor, with no extra scaling for seconds. With
                // msPerCM at 100.0 the result is 100.0 × 0.1 = 10.0.
                case EType.UNIT_SECOND:
                case EType.UNIT_MS:
                    return msPerCM * 0.1; // ms per mm
                case EType.UNIT_FOOT:
                    return 304.8;
                case EType.UNIT_INCH:
                    return 25.4;
                case EType.UNIT_MILE:
                    return 1609000;
                case EType.UNIT_YARD:
                    return 914.4;
                case EType.UNIT_SEA_MILE:
                    return 1852000;
                case EType.UNIT_RUSSIAN_MILE:
                    return 1066800;
                case EType.UNIT_RUSSIAN_UNIT_OF_LENGTH:
                    return 2133.6;
                case EType.UNIT_JAPANESE_MILE:
                    return 3927300;
                case EType.UNIT_JAPANESE_FOOT:
                    return 303;
                default:
                    return 1;
            }
        }
    }
}
