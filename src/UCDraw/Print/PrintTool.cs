/*
 * Maps a fixed set of paper names to portrait sizes in millimetres. Lookup needs an exact,
 * case-sensitive key.
 */
namespace UCDraw.Print
{
    /// <summary>
    /// 纸张尺寸（毫米，纵向）
    /// </summary>
    public static class PrintTool
    {
        private static readonly Dictionary<string, Size> Papers = new Dictionary<string, Size>
        {
            { "A0", new Size(841, 1189) }, { "A1", new Size(594, 841) }, { "A2", new Size(420, 594) },
            { "A3", new Size(297, 420) }, { "A4", new Size(210, 297) }, { "B4", new Size(250, 353) }, { "B5", new Size(176, 250) },
        };

        /// <summary>
        /// 未知纸张名称给出 0 x 0
        /// </summary>
        public static void GetPaperSize(string name, out int width, out int height)
        {
            // Null is checked first because Dictionary.TryGetValue throws on a null key. Unknown
            // names fall back to Size.Empty.
            Size size = name != null && Papers.TryGetValue(name, out Size s) ? s : Size.Empty;
            width = size.Width;
            height = size.Height;
        }
    }
}
