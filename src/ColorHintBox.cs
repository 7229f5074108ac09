/*
 * Shows a borderless, topmost, slightly translucent 80x40 popup with a color swatch above its RGB
 * values. UpdateContent keeps the color only as formatted text and requests a repaint. OnPaint
 * parses that text back through GetCurrentColor to fill the top half, then draws the text in the
 * bottom half. Until UpdateContent runs, the swatch is black.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public class ColorHintBox : Form
{
    private string _colorInfo;

    public ColorHintBox()
    {
        FormBorderStyle = FormBorderStyle.None;
        StartPosition = FormStartPosition.Manual;

        TopMost = true;
        Opacity = 0.95;
        Width = 80;
        Height = 40;

        // 添加双缓冲和样式设置
        SetStyle(ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.UserPaint, true);
    }

    public void UpdateContent(Color color)
    {
        _colorInfo = $"R:{color.R}, G:{color.G}, B:{color.B}";
        Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        // 绘制颜色预览
        using (Brush brush = new SolidBrush(GetCurrentColor()))
        {
            e.Graphics.FillRectangle(brush, 0, 0, ClientSize.Width, ClientSize.Height / 2);
        }

        // 使用TextRenderer绘制文本
        TextRenderer.DrawText(e.Graphics, _colorInfo, Font,
            new Point(5, ClientSize.Height / 2 + 5), Color.Black);
    }

    private Color GetCurrentColor()
    {
        // 从 _colorInfo 解析并返回颜色
        if (_colorInfo != null)
        {
            string[] parts = _colorInfo.Split(',');
            // For "R:12, G:34, B:56", the parts are "R:12", " G:34" and " B:56"; the text after
            // each ':' gives 12, 34 and 56.
            int r = int.Parse(parts[0].Split(':')[1]);
            int g = int.Parse(parts[1].Split(':')[1]);
            int b = int.Parse(parts[2].Split(':')[1]);
            return Color.FromArgb(r, g, b);
        }
        return Color.Black; // 默认返回黑色
    }
}
