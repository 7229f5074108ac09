namespace EltaVikDrawLib
{
    /// <summary>全图截图: picks the enlargement of the full-map image, showing the size it gives.</summary>
    public class FromImageCutAll : Form
    {
        private readonly ComboBox scale = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public FromImageCutAll(Size size)
        {
            for (int i = 1; i <= 8; i++)
                scale.Items.Add($"{i} 倍 ({size.Width * i} × {size.Height * i})");
            scale.SelectedIndex = 0;
            DialogLayout.Build(this, "全图截图", ("图片大小:", scale));
        }

        public int SelectedScale => scale.SelectedIndex + 1;
    }
}
