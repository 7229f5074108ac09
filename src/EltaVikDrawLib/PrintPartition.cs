namespace EltaVikDrawLib
{
    /// <summary>
    /// 打印分幅状态：kind 为分幅方式（0 不分幅，见 PaginationKind），页码从 1 开始
    /// </summary>
    public struct PrintPartition
    {
        public int bPartitin;
        public int bPreview;
        public int kind;
        public int row;
        public int col;
        public int overlapWidth;
        public int currentPage;
        public int countOfPage;
    }

    /// <summary>
    /// 分幅方式，数值即 PrintPartition.kind：全部分幅 1、横向分幅 2、纵向分幅 3
    /// </summary>
    public enum PaginationKind
    {
        WholePage = 1,
        Horizontal = 2,
        Vertical = 3,
    }

    /// <summary>
    /// 视图状态（原点与缩放），用于预览后恢复视图
    /// </summary>
    public struct ViewFactor
    {
        public double offsetX;
        public double offsetY;
        public double zoomFactor;
    }
}
