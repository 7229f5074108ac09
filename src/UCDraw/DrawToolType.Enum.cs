namespace UCDraw
{
    /// <summary>
    /// 绘图工具类型. The first block is contiguous from 0, one value per slot that Drawer() fills;
    /// the second block holds the names the toolbars use, as aliases of the same tools.
    /// </summary>
    public enum DrawToolType
    {
        Default = 0, Select, Pointer, ViewWindow,
        DotDraw, CrossPointDraw, CurveDraw, Proportion, RectangularCSGridDraw, RectangularNetGridDraw,
        RectangleDraw, EllipseDraw, ArcDraw, ChordDraw, PieDraw, CircleDraw, TextDraw,
        BreakDraw, BreakPickup, Delete, DeleteIn, DeleteOut, CurveExtend, CurveTrim, CurveClose,
        CurveMoveName, LinkCurve, MergeCurve, ReverseCurve, CurveNameToZ, CurveZToName, CurveEmptyName,
        CopyRangeAsImage, LeftAlignment, RighttAlignment, TopAlignment, BottomAlignment,
        HCenterAlignment, VCenterAlignment, DisplayOrderTop, DisplayOrderBottom, DisplayOrderFront,
        DisplayOrderBack, HorizontalMirror, VerticalMirror, EditCurveNode, EditWellBranchCurve,
        CurveSmooth, RangeCutOut, PointCutout, RangeCutIn, PointCutin, SurfaceVolume, SurfaceZSet,
        EditGridPoint, PointPropertyClear, PointPropertySet, CurvePropertyClear, CurvePropertySet,
        HighLightTip, ArcToCurve, CurveZFromSurface, CalibrationTwo, CalibrationFour, Filling,
        SolidLink, SolidAuto, PositiveNegativeSign, DeleteInEx, SaveAsSymbol, FractionPoint,
        CurveNameSetting, CurveBroaden, FaultSimplify, ContourName, CopyRangeAsImageEx, PolygonToImage,
        WellGroup, WellGroupEdit, Measure, Eraser, WellPole, WellSection,
        /// <summary>结束当前工具：ActiveTool replaces it by the default tool, so it needs no slot.</summary>
        Finsih,

        Point = DotDraw, CrossPoint = CrossPointDraw, Curve = CurveDraw,
        RectangularCSGrid = RectangularCSGridDraw, RectangularNetGrid = RectangularNetGridDraw,
        Rectangle = RectangleDraw, Ellipse = EllipseDraw, Arc = ArcDraw, Chord = ChordDraw, Pie = PieDraw,
        Equilateral = CircleDraw, Text = TextDraw, BreakDirect = BreakDraw, Break = BreakPickup,
        ExtendCurve = CurveExtend, TrimCurve = CurveTrim, CloseCurve = CurveClose,
        MoveCurveName = CurveMoveName, NameToZ = CurveNameToZ, ZToName = CurveZToName,
        FindCurveOfEmptyName = CurveEmptyName, RangeToImage = CopyRangeAsImage,
        RangeToImageEx = CopyRangeAsImageEx, WindowToImage = CopyRangeAsImageEx,
        RightAlignment = RighttAlignment, CutOutByRect = RangeCutOut, CutOutByPickup = PointCutout,
        CutInByRect = RangeCutIn, CutInByPickup = PointCutin, CalculateVolume = SurfaceVolume,
        SetZValueOfSurface = SurfaceZSet, Calibration2 = CalibrationTwo, Calibration4 = CalibrationFour,
        ConnectCurveFilling = Filling, DeleteCondition = DeleteInEx, FaultSymply = FaultSimplify,
        SetContourName = ContourName, SelectWellPole = WellPole
    }

    /// <summary>Values of Drawer.DrawerOperation.</summary>
    public static class DrawOperation
    {
        public const int None = 0;
    }

    /// <summary>World range shown on screen, read by the rulers.</summary>
    public interface IRangeGetter
    {
        double GetMinX();
        double GetMaxX();
        double GetMinY();
        double GetMaxY();
    }
}
