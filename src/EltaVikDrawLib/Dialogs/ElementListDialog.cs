using SigmaDrawerElement;

namespace EltaVikDrawLib
{
    /// <summary>查看当前信息: lists the selected elements; the one picked is returned by position.</summary>
    public class ElementListDialog : Form
    {
        private readonly ListBox list = new ListBox { Width = 320, Height = 220 };
        private readonly List<long> positions = new List<long>();

        public ElementListDialog(EltaVikXY geo)
        {
            geo.SelectGetElementPositions(out long[] selected);
            foreach (var pos in selected ?? new long[0])
            {
                var prop = DrawerElementHelp.Deserialize(geo.GetElementByPosition(pos, false));
                if (prop == null)
                    continue;
                positions.Add(pos);
                list.Items.Add($"{prop.ElementType}  {(prop.Element as ElementBase)?.Name}  [{(prop.Element as ElementBase)?.Layer}]");
            }
            if (list.Items.Count > 0)
                list.SelectedIndex = 0;
            list.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
            DialogLayout.Build(this, "图元列表", (null, list));
            DialogLayout.Validate(this, () => list.SelectedIndex < 0 ? "请选择图元" : null);
        }

        public long GetPosition()
        {
            return positions[list.SelectedIndex];
        }
    }
}
