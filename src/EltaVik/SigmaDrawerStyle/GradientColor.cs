using System.Xml.Serialization;

namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>One colour stop: Z, colour (R, G, B, T = transparency) and how it blends to the next stop.</summary>
    public class GradientColorItem
    {
        public enum SmoothMode
        {
            None,
            Continue,
        }

        public double Z { get; set; }

        public int R { get; set; }

        public int G { get; set; }

        public int B { get; set; }

        public int T { get; set; }

        public SmoothMode Smooth { get; set; } = SmoothMode.Continue;

        [XmlIgnore]
        public Color Color
        {
            get => Color.FromArgb(255 - T, R, G, B);
            set { R = value.R; G = value.G; B = value.B; T = 255 - value.A; }
        }

        public GradientColorItem Clone() => (GradientColorItem)MemberwiseClone();
    }

    /// <summary>A named list of colour stops spanning its own Z range; Generate maps it onto a real range.</summary>
    public class GradientColorTemplate
    {
        public string Name { get; set; }

        public List<GradientColorItem> Items { get; set; } = new List<GradientColorItem>();

        public void AddColor(int r, int g, int b, int t)
        {
            Items.Add(new GradientColorItem { R = r, G = g, B = b, T = t, Z = Items.Count });
        }

        /// <summary>Spreads the stops evenly from zMin to zMax, Z rounded to the given decimals.</summary>
        public void CreateZAverage(double zMin, double zMax, int decimals)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                double z = Items.Count == 1 ? zMin : zMin + (zMax - zMin) * i / (Items.Count - 1);
                Items[i].Z = Math.Round(z, decimals);
            }
        }

        public void EnableAllContinue(bool enable)
        {
            Items.ForEach(i => i.Smooth = enable ? GradientColorItem.SmoothMode.Continue : GradientColorItem.SmoothMode.None);
        }

        /// <summary>
        /// The stops mapped linearly onto zMin..zMax; with zValues, one item per Z value instead, coloured by
        /// blending its two neighbouring stops (Continue) or taking the lower one (None).
        /// </summary>
        public List<GradientColorItem> Generate(double zMin, double zMax, double[] zValues = null)
        {
            var result = new List<GradientColorItem>();
            if (Items.Count == 0)
                return result;
            double from = Items[0].Z;
            double span = Items[Items.Count - 1].Z - from;
            foreach (var item in Items)
            {
                var copy = item.Clone();
                copy.Z = span == 0 ? zMin : zMin + (item.Z - from) / span * (zMax - zMin);
                result.Add(copy);
            }
            if (zValues == null)
                return result;
            return zValues.Select(z => ColorAt(result, z)).ToList();
        }

        private static GradientColorItem ColorAt(List<GradientColorItem> stops, double z)
        {
            int i = stops.FindLastIndex(s => s.Z <= z);
            if (i < 0)
                i = 0;
            var lower = stops[i];
            var item = lower.Clone();
            item.Z = z;
            if (i + 1 < stops.Count && lower.Smooth == GradientColorItem.SmoothMode.Continue && z > lower.Z)
            {
                var upper = stops[i + 1];
                double f = (z - lower.Z) / (upper.Z - lower.Z);
                item.R = (int)Math.Round(lower.R + (upper.R - lower.R) * f);
                item.G = (int)Math.Round(lower.G + (upper.G - lower.G) * f);
                item.B = (int)Math.Round(lower.B + (upper.B - lower.B) * f);
                item.T = (int)Math.Round(lower.T + (upper.T - lower.T) * f);
            }
            return item;
        }
    }

    public static class GradientColorManager
    {
        /// <summary>The template list; withDefault adds the built-in templates.</summary>
        public static List<GradientColorTemplate> LoadTemplate(bool withDefault)
        {
            var list = new List<GradientColorTemplate>();
            if (!withDefault)
                return list;
            list.Add(Create("彩虹", new[] { Color.Blue, Color.Cyan, Color.Lime, Color.Yellow, Color.Red }));
            list.Add(Create("冷暖", new[] { Color.Blue, Color.White, Color.Red }));
            list.Add(Create("灰度", new[] { Color.Black, Color.White }));
            return list;
        }

        private static GradientColorTemplate Create(string name, Color[] colors)
        {
            var template = new GradientColorTemplate { Name = name };
            foreach (var c in colors)
                template.AddColor(c.R, c.G, c.B, 0);
            template.CreateZAverage(0, 100, 0);
            return template;
        }
    }

    /// <summary>Professional tool strip look without the rounded border line.</summary>
    public class MyToolStripRenderer : ToolStripProfessionalRenderer
    {
        public static MyToolStripRenderer Instance { get; } = new MyToolStripRenderer();

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
