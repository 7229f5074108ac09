// Stand-in for the outside tool GridModel.exe (not available here): hands the interpolation to GMT through the engine stand-in.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace GridModel
{
    static class Program
    {
        static int Main(string[] args)
        {
            // The program starts it as <folder>\GridModel.exe, in which Mono sees no folder of its own: UCDraw.exe and its
            // libraries are loaded from beside this file.
            string here = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/'));
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
                new[] { ".exe", ".dll" }.Select(x => Path.Combine(here, new AssemblyName(e.Name).Name + x)).Where(File.Exists).Select(Assembly.LoadFrom).FirstOrDefault();
            return Grid(args);
        }

        /// <summary>
        /// Arguments: input, output, ratio, outline|NULL, fault|NULL, numX, smooth, 0, xMin yMin xMax yMax. The input's points are
        /// gridded over xMin..xMax, yMin..yMax with numX nodes across and the same step in Y, and written to output as one surface.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static int Grid(string[] args)
        {
            double xMin = double.Parse(args[8]), yMin = double.Parse(args[9]), xMax = double.Parse(args[10]), yMax = double.Parse(args[11]);
            double step = (xMax - xMin) / (int.Parse(args[5]) - 1);
            return EltaVikDrawLib.LayerCreate.GmtSurface(args[0], args[1], xMin, yMin, xMax, yMax, step, step, 0) ? 0 : 1;
        }
    }
}
