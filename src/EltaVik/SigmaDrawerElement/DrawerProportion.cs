namespace EltaVik.SigmaDrawerElement
{
    /// <summary>Scale bar element.</summary>
    public class DrawerProportion : global::SigmaDrawerElement.ElementBase
    {
    }

    /// <summary>Well-pole text settings, read and written by XmlSerializer as the engine's object attributes.</summary>
    public class WellTextSettingsTrack
    {
        public WellTextSetting WellText { get; set; } = new WellTextSetting();

        public class WellTextSetting
        {
            public WellTextFont Font { get; set; } = new WellTextFont();
        }

        public class WellTextFont
        {
            public double Width { get; set; }

            public double Height { get; set; }

            public string FontName { get; set; }

            public string Text { get; set; }
        }
    }
}
