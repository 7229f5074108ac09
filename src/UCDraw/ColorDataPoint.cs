/*
 * Pairs a numeric value with the colour it maps to.
 */
using System.Drawing;

namespace UCDraw
{
    public class ColorDataPoint
    {
        public Color Color { get; set; }
        public double Value { get; set; }
    }
}
