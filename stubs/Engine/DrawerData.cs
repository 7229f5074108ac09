// Stand-in for the native drawing engine (not available here): a document without a view, for building maps in code.
using UCDraw;

namespace EltaVikDrawLib
{
    public class DrawerData : IDisposable
    {
        /// <summary>How a mesh treats values outside a range; meshes are not rebuilt here.</summary>
        public enum MeshOperatoionMode
        {
            Retain,
            Transparent,
        }

        EltaVikXY xy = new EltaVikXY();

        public bool OpenFile(string path) => xy.OpenDocument(path);
        /// <summary>Works on the document behind another view's handle (EltaVikXY.GetDrawerXy).</summary>
        public bool OpenXy(IntPtr pxy)
        {
            var other = EltaVikXY.OpenXy(pxy);
            if (other == null) return false;
            xy = other;
            return true;
        }
        public bool MergeFile(string path) => xy.FileMerge(path, false);
        public bool SaveAs(string path) => xy.SaveDocument(path);
        public string GetLayers(bool withStatus) => xy.GetLayers(withStatus);

        /// <summary>Map extent, top-left corner first; Left at 1e101 when the map is empty.</summary>
        public RectangleD GetRange()
        {
            if (xy.doc.Elems.Count == 0) return new RectangleD(1e101, 1e101, 0, 0);
            var r = xy.doc.Range();
            return new RectangleD(r.Left, r.Bottom, r.Width, r.Height);
        }
        public long AddPoint(string layer, PointData point) => xy.AddPoint(layer, point.X, point.Y, point.Z, point.Name);
        public void BorderAdd(string layer) => xy.BorderAdd(layer);
        public void LegendAdd(double left, double top, double width, int rows, string layers) => xy.LegendAdd(left, top, width, rows, layers);
        public int FilterContourLines(string layer, double min, double max) => xy.FilterContourLines(layer, min, max);
        /// <summary>Mesh values are not rebuilt: nothing done.</summary>
        public bool MapMeshValueRange(double min, double max, MeshOperatoionMode mode) => false;

        public void Dispose() => xy.Dispose();
    }

    /// <summary>Map creation from gridding parameters (interpolation is not rebuilt).</summary>
    public class LayerCreate
    {
        /// <summary>Does nothing and reports failure.</summary>
        public bool CreateLayerMapWithPara(object parameter, string path, string name, int mode) => false;
    }
}
