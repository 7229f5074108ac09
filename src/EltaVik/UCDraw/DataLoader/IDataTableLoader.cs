using System.Data;
using System.Threading;
using System.Threading.Tasks;

namespace EltaVik.UCDraw.DataLoader
{
    /// <summary>
    /// 通用数据表加载器接口（异步）
    /// </summary>
    public interface IDataTableLoader
    {
        /// <summary>
        /// 支持的文件扩展名列表（例如：new[]{".xlsx", ".xls", ".csv", ".txt"}）
        /// </summary>
        string[] SupportedExtensions();

        /// <summary>
        /// 异步加载 DataTable
        /// </summary>
        /// <param name="filepath">文件路径</param>
        /// <param name="maxLines">最大加载行数：0 或 负数表示全部加载</param>
        /// <param name="cancellationToken">取消令牌</param>
        /// <returns>加载完成的 DataTable</returns>
        Task<DataTable> LoadAsync(string filepath, int maxLines, CancellationToken cancellationToken);
    }
}
