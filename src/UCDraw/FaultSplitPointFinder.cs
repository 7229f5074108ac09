/*
 * Picks where a triangulation constraint segment is split when a point encroaches on it. The split
 * lands near that point's projection, but the farther away the point lies, the farther the split
 * is kept from the segment ends.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.Triangulate;
using SigmaDrawerElement;

namespace UCDraw
{
    public class FaultSplitPointFinder : IConstraintSplitPointFinder
    {
        const double MinLengthToSplit = 50;

        const double MinSplitDistance = 50;

        const double EncroachSafeFactor = 0.8;

        public Coordinate FindSplitPoint(Segment seg, Coordinate encroachPt)
        {
            LineSegment seg0 = seg.LineSegment;
            double len = seg0.Length;
            double midLen = len /2;
            var vSplit = new SplitSegment(seg0);

            Coordinate splitPt = ProjectedSplitPoint(seg, encroachPt);

            double encroachDistance = splitPt.Distance(encroachPt);

            // Example: on a segment of length 100, an encroach distance of 20 gives 32. A distance
            // of 40 gives 64, which is capped to 50 and forces the midpoint.
            double minLength = encroachDistance * 2 * EncroachSafeFactor;
            if (minLength > midLen) 
            {
                minLength = midLen;
            }

            vSplit.MinimumLength = minLength;
            vSplit.SplitAt(splitPt);
            return vSplit.SplitPoint;
        }

        public static Coordinate ProjectedSplitPoint(Segment seg, Coordinate encroachPt)
        {
            LineSegment seg0 = seg.LineSegment;
            // Project maps the point onto the line through the segment.
            var intPt = seg0.Project(encroachPt);

            return intPt;
        }
    }
}
