/*
 * Fills a list from the engine's current selection and maps the chosen row back to its element
 * position.
 */
namespace EltaVikDrawLib
{
    /// <summary>查看当前信息: lists the selected elements; the one picked is returned by position.</summary>
    public class ElementListDialog : Form
    {
        private readonly ListBox list = new ListBox { Width = 320, Height = 220 };
        private readonly List<long> positions;

        public ElementListDialog(EltaVikXY geo)
        {
            geo.SelectGetElementPositions(out long[] selected);
            // A null selection counts as empty; the returned positions line up with the rows since
            // the list starts empty.
            positions = DialogLayout.ListElements(geo, selected ?? new long[0], list);
            if (list.Items.Count > 0)
                list.SelectedIndex = 0;
            // Setting DialogResult closes the modal dialog, so a double-click acts like OK,
            // validation included.
            list.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
            DialogLayout.Build(this, "图元列表", (null, list));
            DialogLayout.Validate(this, () => list.SelectedIndex < 0 ? "请选择图元" : null);
        }

        /// <summary>
        /// Meant for after OK, when validation has ensured a row is selected.
        /// </summary>
        public long GetPosition()
        {
            return positions[list.SelectedIndex];
        }
    }
}
