/*
 * Carries the path of the data file to read; it defaults to an empty string, not null.
 */
namespace EltaVik.UCDraw.Service
{
    /// <summary>
    /// 数据文件加载设置
    /// </summary>
    public class DataLoaderSettings
    {
        public string FilePath { get; set; } = string.Empty;
    }
}
