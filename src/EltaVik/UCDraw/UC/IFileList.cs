/*
 * Declares event delegates for tree node selection, file selection, import, settings changes and
 * gridding; most pass the sender, and some also pass a node or file path.
 */
using System.Windows.Forms;

namespace EltaVik.UCDraw.UC
{
    public delegate void SelectedNodeChangedHandler(object sender, TreeNode node);
    public delegate void ActionChangedHandler();
    public delegate void SelectedFileChangedHandler(object sender, string filepath);
    public delegate void ImportEventHandler(object sender);
    public delegate void ImportHandler(object sender);
    public delegate void OtherSettingsChangedHandler(object sender);
    public delegate void GriddingEventHandler(object sender, string filePath);
}
