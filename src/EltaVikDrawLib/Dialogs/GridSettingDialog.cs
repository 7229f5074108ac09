namespace EltaVikDrawLib
{
    /// <summary>背景网格设置: shows or hides the background grid; the engine picks its spacing from the zoom.</summary>
    public class GridSettingDialog : Form
    {
        public GridSettingDialog(EltaVikXY geo)
        {
            var show = new CheckBox { Text = "显示背景网格", AutoSize = true, Checked = geo.SigmaView_IsShowBKGrid() };
            DialogLayout.Build(this, "背景网格设置", (null, show));
            FormClosed += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                    geo.SigmaView_ShowBKGrid(show.Checked ? 1 : 0);
            };
        }
    }
}
