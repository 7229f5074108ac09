/*
 * Declares an object that saves itself to a path, reporting success.
 */
using EltaVik.UCDraw;

namespace EltaVik.UCDraw.Grid
{
    public interface IBorderSource
    {
        bool SaveAs(string path);
    }
}
