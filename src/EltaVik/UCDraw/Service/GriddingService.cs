/*
 * Exposes the gridding workflow as stateless steps that each take a GriddingContext, check their
 * arguments and forward the call to that context. A caller loads a file, sets the column mapping,
 * imports, then validates and grids. All state stays in the context, so one service can drive many
 * contexts. GetRequiredColumns and GetPreviewData answer from fixed lists or from the context's
 * current table.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Construction.BatchCreateMap;
using EltaVik.UCDraw.UC;
using UCDraw;

namespace EltaVik.UCDraw.Service
{
    /// <summary>
    /// 智能化建模流程
    /// </summary>
    public class GriddingService
    {
        /// <summary>
        /// 数据导入 - 加载和预处理数据
        /// </summary>
        /// <param name="context">建模上下文</param>
        /// <param name="filePath">文件路径</param>
        /// <returns>加载结果</returns>
        public async Task<bool> LoadFileAsync(GriddingContext context, string filePath)
        {
            // A null context or a null or empty path throws before anything is loaded; a path of
            // only spaces passes this check.
            if (context == null) throw new ArgumentNullException(nameof(context));
            if (string.IsNullOrEmpty(filePath))
                throw new ArgumentException("文件路径不能为空", nameof(filePath));

            // 调用GriddingContext的加载方法
            bool loaded = await context.LoadFileAsync(filePath);
            // The context's result is passed through unchanged.
            return loaded;
        }

        /// <summary>
        /// 数据导入 - 设置列映射
        /// </summary>
        /// <param name="context">建模上下文</param>
        /// <param name="connections">列连接列表</param>
        public void SetColumnMapping(GriddingContext context, List<ShapeConnection> connections)
        {
            // Only the context is checked here; a null connection list is rejected inside the
            // context.
            if (context == null) throw new ArgumentNullException(nameof(context));
            context.SetColumnMapping(connections);
        }

        /// <summary>
        /// 数据导入 - 执行数据导入
        /// </summary>
        /// <param name="context">建模上下文</param>
        /// <param name="dataType">导入数据类型</param>
        public async Task ImportAsync(GriddingContext context, DataLoaderModel.ImportDataType dataType)
        {
            if (context == null) throw new ArgumentNullException(nameof(context));
            await context.ImportAsync(dataType);
        }

        /// <summary>
        /// 数据导入 - 获取可用列
        /// </summary>
        /// <param name="context">建模上下文</param>
        public List<string> GetAvailableColumns(GriddingContext context)
        {
            if (context == null) throw new ArgumentNullException(nameof(context));
            return context.GetAvailableColumns();
        }

        /// <summary>
        /// 数据导入 - 获取必需列
        /// </summary>
        /// <param name="dataType">数据类型</param>
        public List<string> GetRequiredColumns(DataLoaderModel.ImportDataType dataType)
        {
            // These lists do not use the context and are not the same as
            // GriddingContext.GetRequiredColumns for the same type; for example Fault gives
            // StartX, StartY, EndX and EndY here.
            return dataType switch
            {
                DataLoaderModel.ImportDataType.Well => ["X", "Y", "Z"],
                DataLoaderModel.ImportDataType.Xyz => ["X", "Y", "Z"],
                DataLoaderModel.ImportDataType.Fault => ["StartX", "StartY", "EndX", "EndY"],
                DataLoaderModel.ImportDataType.Boundary => ["StartX", "StartY", "EndX", "EndY"],
                _ => []
            };
        }

        /// <summary>
        /// 参数交互 - 获取预览数据
        /// </summary>
        /// <param name="context">建模上下文</param>
        public string GetPreviewData(GriddingContext context)
        {
            if (context == null) throw new ArgumentNullException(nameof(context));
            // Renders the loader's current table, not the raw table, as Markdown, passing 20 to
            // ToMarkdownTable.
            return context.CurrentTable.ToMarkdownTable(20);
        }

        /// <summary>
        /// 生成Grid - 执行建模
        /// </summary>
        /// <param name="context">建模上下文</param>
        /// <param name="targetFilePath">目标文件</param>
        public async Task<GriddingResult> GriddingAsync(GriddingContext context, string targetFilePath)
        {
            if (context == null) throw new ArgumentNullException(nameof(context));
            // An empty target path throws before the context changes any settings or starts
            // gridding.
            if (string.IsNullOrEmpty(targetFilePath))
                throw new ArgumentException("目标文件路径不能为空", nameof(targetFilePath));

            // 调用GriddingContext的建模方法
            return await context.GriddingAsync(targetFilePath);
        }

        /// <summary>
        /// 质量检验 - 验证参数合法性
        /// </summary>
        /// <param name="context">建模上下文</param>
        public string[] ValidateParameter(GriddingContext context)
        {
            if (context == null) throw new ArgumentNullException(nameof(context));
            // Returns the gridding model's validation messages as they are.
            return context.ValidateParameter();
        }
    }
}
