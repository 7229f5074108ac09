namespace EltaVikDrawLib
{
    public class Point2D
    {
    }

    /// <summary>
    /// A map point in real (world) coordinates.
    /// </summary>
    public struct PointD
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public struct SizeD
    {
        public SizeD(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; set; }
        public double Height { get; set; }
    }

    /// <summary>
    /// A named point handed to the SEC area algorithms.
    /// </summary>
    public class SECPoint2D
    {
        public string pointName;
        public double x;
        public double y;
    }

    public class PointData
    {
        public string Name { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    /// <summary>
    /// One row of the SEC well or boundary table; Address holds the picked "x,y" text.
    /// </summary>
    public class DataNode
    {
        public string Name { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public string Address { get; set; }
    }

    /// <summary>
    /// An element found by the engine; the texts are UTF-16 buffers with their lengths in characters.
    /// </summary>
    public struct ElementInfo
    {
        public IntPtr name;
        public int lenOfName;
        public IntPtr layerName;
        public int lenOfLayerName;
        public IntPtr markName;
        public int lenOfMarkName;
        public int elementType;
        public double length;
        public double area;
        public double azimuth;
        public double x;
        public double y;
        public double z;
    }

    /// <summary>
    /// Options of a batch file conversion; the flags are 0/1 for the native side.
    /// </summary>
    public struct FileTransformationInfo
    {
        public string fileNamesSelected;
        public int kindOfoutputDirectory;
        public string outputDirectorySpecified;
        public DDWHFileFormatKind format;
        public int bMark;
        public int bClassification;
    }

    /// <summary>
    /// Condition of a conditional delete: kind 0 line, 1 polygon, 2 text; ConditionDeletion 0..4 for
    /// &lt;, &lt;=, =, &gt;=, &gt; the threshold.
    /// </summary>
    public class DeletionCondition
    {
        public int kind;
        public double threshold;
        public int method;
        public int ConditionDeletion;
        public string layerName;
    }

    /// <summary>
    /// An event the engine sends as JSON, e.g. {"Event":"move","Data":"..."}.
    /// </summary>
    public class DrawEvent
    {
        public string Event { get; set; }
        public string Data { get; set; }
    }

    public class SigmaProjectionParameter
    {
    }

    public class OperationResult
    {
        public static OperationResult Success() => new OperationResult();
    }

    public class DrawerFrame
    {
    }

    public sealed class DrawerConfig
    {
        public static DrawerConfig Instance { get; } = new DrawerConfig();

        private DrawerConfig()
        {
        }
    }

    public interface IRectangularCSGridPropertyChange
    {
        void RCSGridPropertyChange();
    }

    public class NoAvailableNameException : Exception
    {
        public NoAvailableNameException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The drawer's tip window.
    /// </summary>
    public class DrawerToolTip : ToolTip
    {
    }
}
