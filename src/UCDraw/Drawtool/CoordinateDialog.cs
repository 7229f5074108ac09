/*
 * Builds a coordinate dialog in one of two modes. One mode reads the drawer's selected element as
 * JSON, deserializes it and shows its coordinates in a read-only multiline box. The other mode
 * takes a starting X and Y and lets the user edit them in two boxes. X and Y parse those boxes
 * again on each read.
 */
using System.Globalization;
using EltaVikDrawLib;
using SigmaDrawerElement;

namespace UCDraw.Drawtool
{
    /// <summary>显示坐标: the coordinate list of the selected element, read-only; or a point's X and Y asked.</summary>
    public class CoordinateDialog : Form
    {
        public CoordinateDialog(Drawer drawer)
        {
            string json = string.Empty;
            long position = 0;
            drawer.Geo.SelectGetElement(ref json, ref position);
            // When deserialization yields null, the null-conditional leaves element null, and the
            // final else shows the not-selected message.
            var element = DrawerElementHelp.Deserialize(json)?.Element;
            string text;
            if (element is DrawerPoint point)
                text = $"{point.X},{point.Y},{point.Z}";
            else if (element is DrawerText label)
                text = $"{label.Coordinate.X},{label.Coordinate.Y}";
            else if (element is DrawerPline line)
                text = line.Coordinate;
            else
                text = "未选中图元";
            var box = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Width = 360, Height = 260, Text = text };
            DialogLayout.Build(this, "坐标", (null, box));
        }

        /// <summary>
        /// Set only by the (double, double) constructor.
        /// </summary>
        private readonly TextBox xBox, yBox;

        /// <summary>Asks a point's X and Y, starting from the given ones.</summary>
        public CoordinateDialog(double x, double y)
        {
            // The "R" format with the invariant culture writes text that Number parses back to the
            // same double.
            xBox = new TextBox { Name = "X", Text = x.ToString("R", CultureInfo.InvariantCulture) };
            yBox = new TextBox { Name = "Y", Text = y.ToString("R", CultureInfo.InvariantCulture) };
            DialogLayout.Build(this, "坐标", ("X:", xBox), ("Y:", yBox));
            // The check fails while either box holds something that is not a finite number.
            DialogLayout.Validate(this, () => double.IsNaN(Number(xBox)) || double.IsNaN(Number(yBox)) ? "请输入数字" : null);
        }

        public double X => Number(xBox);

        public double Y => Number(yBox);

        /// <summary>
        /// Trims the text and parses it with the invariant culture. NumberStyles.Float allows no
        /// thousands separator, so " 12.5 " gives 12.5 but "1,5" gives NaN. Text that parses to
        /// infinity also gives NaN.
        /// </summary>
        private static double Number(TextBox box) =>
            double.TryParse(box.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double v) && !double.IsInfinity(v) ? v : double.NaN;
    }
}
