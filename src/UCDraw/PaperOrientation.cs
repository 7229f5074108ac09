namespace UCDraw
{
    /// <summary>
    /// 纸张走向：横向、纵向
    /// </summary>
    public enum PaperOrientation
    {
        Horizontal,
        Vertical,
    }

    /// <summary>
    /// 比例尺长度单位，数值为 ScaleDialog 单位表的键（15 为日尺）
    /// </summary>
    public enum Unit
    {
        km, m, dm, cm, mm, um, nm, ft, inch, mile, yd, nmi, ch, fa, link,
    }
}
