/*
 * Declares a delegate that turns a DataRow into a drawing element, and enums for curve drawing
 * states and kinds.
 */
using System.Data;
using SigmaDrawerElement;
using System.Windows.Forms;

namespace UCDraw
{
    public delegate ElementBase ConvertHandler(DataRow row);

    public enum DrawCurveStatus
    {
        Drawing,
        Merging,
        Line,
        Spline,
        RightAngle
    }

    public enum DrawCurveType
    {
        Line,
        Spline,
        RightAngle,
        DragSegment
    }
}
