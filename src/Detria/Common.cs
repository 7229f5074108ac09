/*
 * Shared constants and enums for a triangulation: NullIndex, -1, is a sentinel index, and the
 * enums name edge kinds, where a triangle lies and the error codes.
 */
namespace Detria
{
    internal static class Constants
    {
        public const int NullIndex = -1;
    }

    public enum EdgeType : byte
    {
        NotConstrained,
        ManuallyConstrained,
        AutoDetect,
        Outline,
        Hole,
        MAX_EDGE_TYPE
    }

    public enum TriangleLocation : byte
    {
        Interior,
        Hole,
        ConvexHull
    }

    /// <summary>
    /// Each bit is 1 shifted left by the matching TriangleLocation value (0 → 1, 1 → 2, 2 → 4), so
    /// All is 7.
    /// </summary>
    [System.Flags]
    public enum TriangleLocationMask : byte
    {
        Interior = 1,
        Hole = 2,
        ConvexHull = 4,
        All = Interior | Hole | ConvexHull
    }

    public enum TriangulationErrorType
    {
        NoError,
        TriangulationNotStarted,
        LessThanThreePoints,
        NonFinitePositionFound,
        DuplicatePointsFound,
        AllPointsAreCollinear,
        PolylineTooShort,
        PolylineIndexOutOfBounds,
        PolylineDuplicateConsecutivePoints,
        EdgeWithDifferentConstrainedTypes,
        PointOnConstrainedEdge,
        ConstrainedEdgeIntersection,
        HoleNotInsideOutline,
        StackedPolylines,
        AssertionFailed
    }
}
