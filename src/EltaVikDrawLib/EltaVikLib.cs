namespace EltaVikDrawLib
{
    public static class EltaVikLib
    {
        /// <summary>
        /// Ends the clipboard-change notices a window asked for; Windows-only, nothing to undo here.
        /// </summary>
        public static void RemoveClipboardFormatListener(IntPtr hwnd)
        {
        }
    }
}
