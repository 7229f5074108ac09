namespace UCDraw
{
    public delegate void EmptyNameCurveLoadHandler(string xml);
    public delegate void MainViewBottomEventHandler(string xml);
    public delegate void SimpleLayerTreeChangeLeftNodeHandler(string layerName);
    public delegate void StatusColumnInfo(string info);

    public enum GraphDataType
    {
        XYZ,
        Well
    }

    /// <summary>
    /// Picking state of the SEC area form; shadows the WinForms list-box enum inside UCDraw.
    /// </summary>
    public enum SelectionMode
    {
        None,
        Selection
    }

    /// <summary>
    /// A real-world rectangle: (x, y) is its top-left corner with map Y growing upward, so the
    /// bottom edge is Y - Height.
    /// </summary>
    public struct RectangleD
    {
        public static readonly RectangleD Empty = new RectangleD();

        public RectangleD(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X { get; }
        public double Y { get; }
        public double Width { get; }
        public double Height { get; }
        public double Left => X;
        public double Top => Y;
        public double Right => X + Width;
    }

    public class FindReplaceElementInfo
    {
        public string name;
        public string layerName;
        public string markName;
        public int elementType;
        public double length;
        public double area;
        public double azimuth;
        public double x;
        public double y;
        public double z;
    }

    /// <summary>
    /// One layer in the 3D view's layer table; Data is the engine's node for it.
    /// </summary>
    public class VtkTreeListNodeData
    {
        public string Name { get; set; }
        public VtkTreeListNodeData Parent { get; set; }
        public List<VtkTreeListNodeData> Childs { get; } = new List<VtkTreeListNodeData>();
        public bool IsChecked { get; set; }
        public bool Visibility { get; set; }
        public IntPtr Data { get; set; }
    }

    /// <summary>
    /// Raised by the viewer with the kind of layer change ("update layer", ...).
    /// </summary>
    public delegate void DrawerViewChangeLayerEvent(string eventKind);

    /// <summary>
    /// A yes/no switch of the gridding parameters.
    /// </summary>
    public enum ConverType
    {
        No,
        Yes
    }
}
