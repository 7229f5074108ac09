/*
 * Lists each symbol of the default mark library in a modal window. Each library entry becomes a
 * mark keyed by its path, the engine renders their images, and a list view shows them as large
 * icons with the path as text and tooltip.
 */
using UCDraw.Editor;

namespace EltaVikDrawLib
{
    /// <summary>Entry of the symbol manager.</summary>
    public static class SymbolLibInterface
    {
        public static SymbolHelp SymbolHelp { get; } = new SymbolHelp();
    }

    /// <summary>符号库管理: shows the library symbols the engine knows, each drawn by the engine.</summary>
    public class SymbolHelp
    {
        public void ShowSymbolUI(IWin32Window owner, string symbolPath)
        {
            var marks = MarkLibrary.GetDefaultLibrary().Items
                .Select(n => (MarkItem)new LibraryMarkItem { Id = n.Path, Name = n.Name }).ToList();
            // Images are filled in by this call; marks left without one still get a row, whose
            // image key then finds no icon.
            MarkLibrary.GenerateLibraryImage(marks);
            var images = new ImageList { ImageSize = new Size(48, 48), ColorDepth = ColorDepth.Depth32Bit };
            var list = new ListView { Dock = DockStyle.Fill, LargeImageList = images };
            foreach (var mark in marks)
            {
                if (mark.Image != null)
                    images.Images.Add(mark.Id, mark.Image);
                list.Items.Add(new ListViewItem(mark.Id, mark.Id) { ToolTipText = mark.Id });
            }
            list.ShowItemToolTips = true;
            // The using block disposes the window once ShowDialog returns.
            using (var form = new Form { Text = "符号库管理", StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(640, 480) })
            {
                form.Controls.Add(list);
                form.Controls.Add(new Label { Dock = DockStyle.Top, Height = 24, Text = "符号库路径: " + symbolPath + "    符号数: " + marks.Count });
                form.ShowDialog(owner);
            }
        }
    }
}
