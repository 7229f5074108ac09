/*
 * Shows a DeduplicationConfig in a bare property grid above OK and Cancel; the grid writes edits
 * straight into the DeduplicationConfig instance, which the caller reads after the dialog closes.
 */
namespace EltaVik.UCDraw.UC
{
    /// <summary>删除重复元素: edits a DeduplicationConfig in a property grid.</summary>
    public class DeduplicationDialog : Form
    {
        public DeduplicationConfig DeduplicationConfig { get; } = new DeduplicationConfig();

        public DeduplicationDialog()
        {
            var grid = new PropertyGrid { SelectedObject = DeduplicationConfig, ToolbarVisible = false, HelpVisible = false, Width = 300, Height = 120 };
            EltaVikDrawLib.DialogLayout.Build(this, "删除重复元素", (null, grid));
        }
    }
}
