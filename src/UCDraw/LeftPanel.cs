/*
 * Hosts the layer tree inside a single-page navigator docked on the left.
 */
using System.Windows.Forms;

namespace UCDraw
{
    public partial class LeftPanel : UserControl
    {
        public LeftPanel()
        {
            InitializeComponent();
        }
    }
}
