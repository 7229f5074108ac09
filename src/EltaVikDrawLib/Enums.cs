namespace EltaVikDrawLib
{
    /// <summary>
    /// Kinds of undoable action the engine reports from Undo/Redo; -1 means none.
    /// </summary>
    public enum ActionType
    {
        OperationLayerAdd = 1,
        OperationLayerDelete,
        OperationLayerCurveDelete,
        OperationLayerRectangle,
        OperationLayerEmbellishTextPaste,
        OperationLayerEmbellishLinePaste,
        OperationLayerEmbellishTextDelete,
        OperationLayerEmbellishLineDelete,
        OperationLayerEmbellishLineToCurve,
        OperationLayerCurveToEmbellishLine
    }

    /// <summary>
    /// Check state of a layer tree node (see TreeNodeExtensions).
    /// </summary>
    public enum CheckStatus
    {
        Disable = 0,
        Selected = 1
    }

    /// <summary>
    /// How a colour scale is generated; the files name no member.
    /// </summary>
    public enum ColorGenerateFlag
    {
    }

    public enum DDWHFileFormatKind
    {
        DDWH_FORMAT_UNKNOWN = 0,
        DDWH_FORMAT_TXTFILE_2015,
        DDWH_FORMAT_PCG_7
    }

    /// <summary>
    /// Element kinds as the engine numbers them. The upper-case names are the older spellings of
    /// the same kinds.
    /// </summary>
    public enum DrawElementType
    {
        None = 0,
        Point = 1,
        DRAW_TYPE_POINT = Point,
        CURVE = 2,
        DRAW_TYPE_LINE = CURVE,
        TEXT = 3,
        DRAW_TYPE_TEXT = TEXT,
        DRAW_TYPE_SYMBOL = 4,
        DRAW_TYPE_Z = 5,
        ESurface = 6,
        DRAW_TYPE_SURFACE = ESurface,
        Fault = 7,
        Dmt = 8,
        Proportion = 9,
        Well = 10,
        WellTestingColumn = 11
    }

    public enum GeoDataType
    {
        XYZ
    }

    /// <summary>
    /// Table layouts of the import dialog; the names are stored as text in the tree nodes.
    /// </summary>
    public enum ImportDataType
    {
        PointClass,
        ScatterPoint,
        CrossPoint,
        FractionPoint,
        LinesClass,
        LinesClass123,
        OffsetMethod,
        AverageFisrtMethod,
        AverageSecondMethod,
        MinCurveMethod,
        WellPosition
    }

    /// <summary>
    /// Layer state as the engine writes it before "|" in its layer list.
    /// </summary>
    public enum LayerStatus
    {
        None = -1,
        Display = 0,
        Lock = 1,
        Hide = 2
    }

    /// <summary>
    /// Statistics modes passed to the engine; the numbers match LayerTree's title table.
    /// </summary>
    public enum MainViewBottomType
    {
        Element = 0,
        Traps = 1,
        Volume = 2,
        Survey = 3,
        Well = 4,
        Fault = 6,
        BlockElements = 7,
        Azimuth = 8,
        Resource = 9,
        Range = 10
    }

    public enum ScrollKind
    {
        Left,
        Right,
        Up,
        Down,
        PageUp,
        PageDown
    }

    /// <summary>
    /// View commands of the print preview.
    /// </summary>
    public enum ViewKind
    {
        ZoonIn,
        ZoomOut,
        Pan,
        ViewAll
    }

    public enum WellObjType
    {
        WOT_ANNOTATION = 1
    }

    public enum WellAnnotation
    {
        WA_WELLPOLETEXT = 1
    }

    /// <summary>鼠标的视图操作方式：平移或窗口放大；缺省时鼠标交给当前工具。</summary>
    public enum ViewOperationKind
    {
        viewKindDefault = 0,
        viewKindpan = 1,
        viewKindZoomIn = 2
    }
}
