/*
 * Collects the settings for well-point inclination statistics: a required fault layer, an optional
 * border layer and a search radius. The caller sets DrawerLayers before showing the dialog, then
 * reads the three values after OK.
 */
using EltaVikDrawLib;

namespace EltaVik.UCDraw.UC
{
    /// <summary>井点倾角统计设置: fault layer, border layer and the search radius for the nearest fault.</summary>
    public class FrmWellInclinationSetting : Form
    {
        private readonly ComboBox fault = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox border = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Starts at 1000 with two decimals and cannot go below 0.
        /// </summary>
        private readonly NumericUpDown radius = DialogLayout.Number(1000, 2, 0);

        public FrmWellInclinationSetting()
        {
            DialogLayout.Build(this, "井点倾角统计", ("断层图层:", fault), ("边界图层:", border), ("搜索半径:", radius));
            DialogLayout.Validate(this, () => fault.SelectedIndex < 0 ? "请选择断层图层" : null);
        }

        /// <summary>The drawer's layer list ("status|Layer:\A\B" lines) the two layers are picked from.</summary>
        public string DrawerLayers
        {
            set
            {
                var names = DialogLayout.LayerNames(value);
                fault.Items.Clear();
                border.Items.Clear();
                fault.Items.AddRange(names);
                // The leading empty entry, selected below, stands for no border layer; BorderLayer
                // then returns an empty string.
                border.Items.Add(string.Empty);
                border.Items.AddRange(names);
                // Preselects the first layer whose name contains 断层; when none does, FindIndex
                // gives -1, nothing is selected, and the validation in the constructor keeps OK
                // from closing until one is picked.
                fault.SelectedIndex = Array.FindIndex(names, n => n.Contains("断层"));
                border.SelectedIndex = 0;
            }
        }

        public string FaultageLayer => fault.Text;

        public string BorderLayer => border.Text;

        public double SearchRadius => (double)radius.Value;
    }
}
