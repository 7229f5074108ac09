// Stand-in for the native drawing engine (not available here): its log line and clipboard listener calls.
namespace EltaVikDrawLib
{
    public static class EltaVikLib
    {
        public static void SigmaLog(string message) => Console.WriteLine("[EltaVik] " + message);

        /// <summary>Windows clipboard notices: nothing to ask for on this platform.</summary>
        public static bool AddClipboardFormatListener(IntPtr hwnd) => false;

        /// <summary>Ends the clipboard notices a window asked for; nothing to undo on this platform.</summary>
        public static void RemoveClipboardFormatListener(IntPtr hwnd)
        {
        }
    }
}

namespace UCDraw
{
    public static class DrawWNTLib
    {
    }
}
