// Stand-in for Krypton Toolkit (not available here): KryptonPanel on a WinForms Panel and the palette enums, members the program calls only.
using System.ComponentModel;

namespace Krypton.Toolkit
{
    public enum PaletteMode { Global }

    public enum PaletteBackStyle { PanelClient }

    public enum PaletteButtonSpecStyle { ArrowLeft }

    public enum PaletteRelativeAlign { Center }

    public class KryptonManager : Component
    {
        public KryptonManager(IContainer container)
        {
            container?.Add(this);
        }

        public PaletteMode GlobalPaletteMode { get; set; }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }
}
