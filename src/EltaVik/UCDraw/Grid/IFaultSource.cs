/*
 * Declares an object that saves itself to a path, reporting success.
 */
namespace EltaVik.UCDraw.Grid
{
    public interface IFaultSource
    {
        bool SaveAs(string path);
    }
}
