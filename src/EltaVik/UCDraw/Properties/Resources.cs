namespace EltaVik.UCDraw.Properties
{
    /// <summary>
    /// The project's resources: the toolbar and menu images are blank placeholders (no art ships with
    /// these files), the string is the text the property panel shows for a curve style.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank(int size = 16) => new Bitmap(size, size);

        internal static string PanelProperty_Curve_TypeName => "曲线";

        internal static Bitmap Copy_16x16 => Blank();
        internal static Bitmap DeleteNorma16x16l => Blank();
        internal static Bitmap Delete_16x16 => Blank();
        internal static Bitmap DifferentFirstPage_16x16 => Blank();
        internal static Bitmap Paste_16x16 => Blank();
        internal static Bitmap acadbtn_dll_ICON_16_LAYCMD => Blank();
        internal static Bitmap daochu => Blank();
        internal static Bitmap fanghutui => Blank();
        internal static Bitmap fanghutuihui => Blank();
        internal static Bitmap hutui => Blank();
        internal static Bitmap hutuihui => Blank();
        internal static Bitmap loading => Blank(32);
        internal static Bitmap quanxuan1 => Blank();
        internal static Bitmap shanchu1 => Blank();
        internal static Bitmap xuanzetuyuan => Blank();
        internal static Bitmap yangshiku32X32 => Blank(32);
    }
}
