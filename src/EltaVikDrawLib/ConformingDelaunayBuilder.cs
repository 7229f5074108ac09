namespace EltaVikDrawLib
{
    /// <summary>
    /// Conforming Delaunay triangulation of sites with constraint lines (SetSites, Constraints,
    /// Tolerance, GetTriangles, GetSubdivision), done by NetTopologySuite's builder.
    /// </summary>
    public class ConformingDelaunayBuilder : NetTopologySuite.Triangulate.ConformingDelaunayTriangulationBuilder
    {
    }
}
