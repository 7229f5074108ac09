// Stand-in for the native drawing engine (not available here): a document without a view, for building maps in code;
// gridding is handed to GMT (the gmt program: surface, grdinfo, grd2xyz).
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using UCDraw;

namespace EltaVikDrawLib
{
    public class DrawerData : IDisposable
    {
        /// <summary>How a mesh treats values outside a range: kept, or blank (not drawn).</summary>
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
        /// <summary>The colours of the document's surfaces span min..max; with Transparent their nodes outside it become blank. True when a surface was changed.</summary>
        public bool MapMeshValueRange(double min, double max, MeshOperatoionMode mode)
        {
            var surfaces = xy.doc.Elems.Where(e => e.Kind == EK.Surface).ToList();
            foreach (var s in surfaces)
            {
                s.ZLo = min;
                s.ZHi = max;
                if (mode == MeshOperatoionMode.Transparent)
                    for (int k = 0; k < s.Grid.Length; k++)
                        if (s.Grid[k] < min || s.Grid[k] > max) s.Grid[k] = double.NaN;
            }
            return surfaces.Count > 0;
        }

        public void Dispose() => xy.Dispose();
    }

    /// <summary>Map creation from gridding parameters; the interpolation is GMT's.</summary>
    public class LayerCreate
    {
        /// <summary>Grids parameter.Input over its range on M x N nodes (ComputeStep) and writes the map as path\name.kev,
        /// with contour lines every CurveSpace when Contour is 1. False when gmt is missing or fails.</summary>
        public bool CreateLayerMapWithPara(GridCreateParameter parameter, string path, string name, int mode)
        {
            parameter.ComputeStep();
            return GmtSurface(parameter.Input, Path.Combine(path, name + ".kev"), parameter.XMin, parameter.YMin, parameter.XMax, parameter.YMax,
                parameter.XStep, parameter.YStep, parameter.Contour == 1 ? parameter.CurveSpace : 0);
        }

        /// <summary>Grids the points of a table ("x y z" or "x,y,z" lines) with gmt surface over xMin..xMax, yMin..yMax by the steps dx, dy
        /// (GMT adjusts a step that does not divide its range) and writes the map in the text form to output, its folder made when missing:
        /// one Surface element in a layer named after the file and, with contourStep above 0, contour lines every contourStep in layer 等值线.
        /// False when gmt is missing or fails or the map cannot be written. The GridModel.exe stand-in calls it too.</summary>
        public static bool GmtSurface(string input, string output, double xMin, double yMin, double xMax, double yMax, double dx, double dy, double contourStep)
        {
            var points = new EngDoc();
            if (!points.Load(input, "")) return false;
            string xyz = Path.GetTempFileName(), grid = xyz + ".nc";
            try
            {
                File.WriteAllText(xyz, points.WriteXyz(points.Elems));
                string F(double v) => v.ToString("R", CultureInfo.InvariantCulture);
                if (Gmt($"surface \"{xyz}\" -R{F(xMin)}/{F(xMax)}/{F(yMin)}/{F(yMax)} -I{F(dx)}/{F(dy)} -G\"{grid}\"") == null) return false;
                var info = Gmt($"grdinfo -C --FORMAT_FLOAT_OUT=%.17g \"{grid}\"")?.Split('\t');
                // the nodes row by row from the bottom left, as the Surface element keeps them
                var z = Gmt($"grd2xyz \"{grid}\" -ZBLa")?.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (info == null || z == null) return false;
                string name = Path.GetFileNameWithoutExtension(output);
                var s = new EngElem
                {
                    Kind = EK.Surface, Name = name, X = EngDoc.Num(info[1]), Y = EngDoc.Num(info[3]), Dx = EngDoc.Num(info[7]), Dy = EngDoc.Num(info[8]),
                    Nx = (int)EngDoc.Num(info[9]), Ny = (int)EngDoc.Num(info[10]), Grid = z.Select(EngDoc.Num).ToArray(),
                };
                var doc = new EngDoc { Current = name };
                doc.Add(s, name);
                if (contourStep > 0)
                    EltaVikXY.AddContours(doc, s, Math.Ceiling(s.Grid.Min() / contourStep) * contourStep, contourStep, s.Grid.Max(), "等值线");
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(output)));
                return EltaVikXY.WriteText(output, doc.Write());
            }
            finally
            {
                File.Delete(xyz);
                File.Delete(grid);
            }
        }

        /// <summary>Runs gmt with the arguments in the temp folder (where it keeps its gmt.history): its standard output, null when gmt is missing or fails.</summary>
        static string Gmt(string arguments)
        {
            var start = new ProcessStartInfo("gmt", arguments) { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true, WorkingDirectory = Path.GetTempPath() };
            try
            {
                using (var p = Process.Start(start))
                {
                    string text = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    return p.ExitCode == 0 ? text : null;
                }
            }
            catch (Win32Exception)
            {
                return null;
            }
        }
    }
}
