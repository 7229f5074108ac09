/*
 * Picks a constraint split point at the segment midpoint unless the halves would be shorter than
 * MinSplitLength. In that case it places the point MinSplitLength from the start, or returns the
 * midpoint when the whole segment is no longer than that minimum.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.Triangulate;

namespace UCDraw
{
    public class MinLengthSplitPointFinder : IConstraintSplitPointFinder
    {
        public double MinSplitLength { get; }

        public MinLengthSplitPointFinder(double minSplitLength)
        {
            this.MinSplitLength = minSplitLength;
        }

        public Coordinate FindSplitPoint(Segment seg, Coordinate encroachPt)
        {
            Coordinate start = seg.Start;
            Coordinate end = seg.End;
            Coordinate midPt = new Coordinate((start.X + end.X) / 2, (start.Y + end.Y) / 2);

            // Both distances equal half the segment length.
            double distStart = midPt.Distance(start);
            double distEnd = midPt.Distance(end);

            if (distStart < MinSplitLength || distEnd < MinSplitLength)
            {
                double totalLength = seg.Start.Distance(seg.End);
                if (totalLength <= MinSplitLength)
                {
                    return midPt;
                }
                double ratioStart = MinSplitLength / totalLength;
                double ratioEnd = MinSplitLength / totalLength;

                if (distStart < MinSplitLength)
                {
                    ratioEnd = MinSplitLength / totalLength;
                }
                else if (distEnd < MinSplitLength)
                {
                    ratioEnd = 1 - MinSplitLength / totalLength;
                }

                // Example: with length 80 and minimum 50, the ratio is 0.625, so the point lies 50
                // from the start and 30 from the end.
                double x = start.X + ratioEnd * (end.X - start.X);
                double y = start.Y + ratioEnd * (end.Y - start.Y);

                return new Coordinate(x, y);
            }

            return midPt;
        }
    }
}
