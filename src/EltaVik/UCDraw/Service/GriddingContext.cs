/*
 * Holds one data-loader model and one gridding model for a gridding workflow and carries data from
 * the first into the second. Files are loaded and imported through the loader. After each import,
 * and again before gridding, ApplyImportResultsToModel copies the loader's well columns, file
 * paths and XYZ coordinate ranges into the gridding settings. Parameters can be read or written as
 * a description dictionary or as YAML through GriddingModelExtensions. Validation and gridding are
 * forwarded to the gridding model. Both models are created in the constructor and never replaced,
 * because their setters are private and only the constructor assigns them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using EltaVik.UCDraw.UC;
using UCDraw;

namespace EltaVik.UCDraw.Service
{
    /// <summary>
    /// 建模工作流的上下文对象，管理建模过程中的所有模型和数据
    /// </summary>
    public class GriddingContext
    {
        private readonly string importDirectory;
        
        /// <summary>
        /// 数据加载模型
        /// </summary>
        public DataLoaderModel dataLoaderModel { get; private set; }
        
        /// <summary>
        /// 建模模型
        /// </summary>
        public GriddingModel griddingModel { get; private set; }

        /// <summary>
        /// 初始化建模上下文
        /// </summary>
        /// <param name="importDirectory">数据导入目录</param>
        public GriddingContext(string importDirectory)
        {
            // A null directory throws; an empty string is accepted as is.
            this.importDirectory = importDirectory ?? throw new ArgumentNullException(nameof(importDirectory));
            dataLoaderModel = new DataLoaderModel();
            // The gridding model must exist before the next statement, which takes the loader's
            // import path from its DataImportPath so both models point at the same location.
            griddingModel = new GriddingModel();
            
            // 设置数据加载路径
            dataLoaderModel.ImportDirPath = griddingModel.DataImportPath;
        }

        /// <summary>
        /// 获取当前加载的数据表
        /// </summary>
        public DataTable? CurrentTable => dataLoaderModel.GetCurrentTable();

        /// <summary>
        /// 获取原始数据表（未处理的数据文件内容）
        /// </summary>
        public DataTable? RawTable => dataLoaderModel.GetRawTable();
        
        /// <summary>
        /// 获取列映射连接
        /// </summary>
        public List<ShapeConnection> Connections => dataLoaderModel.Connections;

        /// <summary>
        /// 当前导入数据类型（井、XYZ、断层、边界）
        /// </summary>
        public DataLoaderModel.ImportDataType CurrentImportDataType
        {
            // Forwards to the loader, so this type and CurrentDataType below are stored separately
            // and setting one does not change the other.
            get => dataLoaderModel.CurrentDataType;
            set => dataLoaderModel.CurrentDataType = value;
        }

        /// <summary>
        /// 当前建模数据类型（井、XYZ、断层、边界）
        /// </summary>
        public GraphDataType CurrentDataType
        {
            // Reads and writes the gridding settings, not the loader.
            get => griddingModel.GriddingSettings.DataType;
            set => griddingModel.GriddingSettings.DataType = value;
        }

        /// <summary>
        /// 加载数据文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns>是否成功</returns>
        public async Task<bool> LoadFileAsync(string filePath)
        {
            var settings = new DataLoaderSettings { FilePath = filePath };
            // No one outside this method holds this source, so the token passed below is never
            // cancelled and the load runs until the handler finishes.
            var cts = new System.Threading.CancellationTokenSource();
            
            await dataLoaderModel.HandleFileAsync(settings, cts.Token);
            // Refreshes the loader's table once the file is handled, so CurrentTable and RawTable
            // can reflect the new file.
            dataLoaderModel.UpdateTable(0, false);
            // The result is always true; a failed load shows up only as an exception from the
            // awaited calls.
            return true;
        }

        /// <summary>
        /// 设置列映射
        /// </summary>
        /// <param name="connections">列连接列表</param>
        public void SetColumnMapping(List<ShapeConnection> connections)
        {
            // A null list throws before the loader's existing mapping is touched.
            dataLoaderModel.Connections = connections ?? throw new ArgumentNullException(nameof(connections));
        }

        /// <summary>
        /// 执行数据导入
        /// </summary>
        /// <param name="dataType">导入数据类型</param>
        /// <returns>异步任务</returns>
        public async Task ImportAsync(DataLoaderModel.ImportDataType dataType)
        {
            // The type is set before importing so the loader imports this kind of data; the
            // results are then pushed into the gridding model.
            dataLoaderModel.CurrentDataType = dataType;
            await dataLoaderModel.ImportAsync();
            ApplyImportResultsToModel();
        }

        /// <summary>
        /// 获取可用的列名列表
        /// </summary>
        /// <returns>列名列表</returns>
        public List<string> GetAvailableColumns()
        {
            // Columns come from the unprocessed raw table, so they are the file's own headers;
            // with no table loaded the list is empty.
            var table = RawTable;
            var columns = new List<string>();
            
            if (table != null)
            {
                foreach (DataColumn column in table.Columns)
                {
                    columns.Add(column.ColumnName);
                }
            }
            
            return columns;
        }

        /// <summary>
        /// 获取必需的列名列表
        /// </summary>
        /// <param name="dataType">数据类型</param>
        /// <returns>必需的列名列表</returns>
        public List<string> GetRequiredColumns(DataLoaderModel.ImportDataType dataType)
        {
            // A new list is built on each call; a type not matched here gives an empty list.
            return dataType switch
            {
                DataLoaderModel.ImportDataType.Well => new List<string> { "井号", "井别", "X", "Y", "Z" },
                DataLoaderModel.ImportDataType.Xyz => new List<string> { "X", "Y", "Z" },
                DataLoaderModel.ImportDataType.Fault => new List<string> { "X", "Y", "名称" },
                DataLoaderModel.ImportDataType.Boundary => new List<string> { "X", "Y", "名称" },
                _ => new List<string>()
            };
        }

        /// <summary>
        /// 获取AI可读的参数字典（带描述）
        /// </summary>
        /// <returns>参数字典</returns>
        public Dictionary<string, object?> GetParametersForAIWithDescriptions()
        {
            return GriddingModelExtensions.GetParametersForAIWithDescriptions(griddingModel);
        }

        /// <summary>
        /// 获取YAML格式的参数
        /// </summary>
        /// <returns>YAML格式的参数字符串</returns>
        public string GetParametersYamlForAI()
        {
            // Builds the same description dictionary as the method above and serializes it, so the
            // YAML and the dictionary carry the same parameters.
            var parameters = GriddingModelExtensions.GetParametersForAIWithDescriptions(griddingModel);
            return GriddingModelExtensions.SerializeParametersToYaml(parameters);
        }

        /// <summary>
        /// 从YAML字符串设置参数
        /// </summary>
        /// <param name="yaml">YAML格式的参数字符串</param>
        public void SetParametersFromYaml(string yaml)
        {
            // The reverse of GetParametersYamlForAI: the YAML is parsed to a dictionary and
            // applied to the gridding model.
            var parameters = GriddingModelExtensions.DeserializeParametersFromYaml(yaml);
            GriddingModelExtensions.SetParametersFromAIWithDescriptions(griddingModel, parameters);
        }

        /// <summary>
        /// 从AI参数字典设置建模参数
        /// </summary>
        /// <param name="parameters">参数字典</param>
        public void SetParametersFromAIWithDescriptions(Dictionary<string, object?> parameters)
        {
            // 使用现有的GriddingModelExtensions方法
            GriddingModelExtensions.SetParametersFromAIWithDescriptions(griddingModel, parameters);
        }

        /// <summary>
        /// 执行建模操作
        /// </summary>
        /// <param name="targetFilePath">目标文件路径</param>
        /// <returns>建模结果</returns>
        public async Task<GriddingResult> GriddingAsync(string targetFilePath)
        {
            griddingModel.GriddingSettings.CreateType = Construction.BatchCreateMap.ModelCreateType.CreateGridModel_ByXyzFile;
            // Import results are applied again just before gridding, so the settings use the
            // latest loaded files even if no import ran after a change.
            ApplyImportResultsToModel();

            // 使用建模模型执行建模
            var griddingOutput = await griddingModel.GriddingAsync(targetFilePath);
            
            // 返回统一的结果类型
            return griddingOutput;
        }

        /// <summary>
        /// 验证建模参数
        /// </summary>
        /// <returns>验证错误列表</returns>
        public string[] ValidateParameter()
        {
            return griddingModel.ValidateParameter();
        }

        /// <summary>
        /// 将导入结果应用到建模模型
        /// </summary>
        private void ApplyImportResultsToModel()
        {
            // 更新建模模型的井映射列
            griddingModel.GriddingSettings.WellColumns.DropdownNames = dataLoaderModel.WellColumns;

            // 更新文件路径
            if (!string.IsNullOrWhiteSpace(dataLoaderModel.XyzFilePath))
            {
                // Each path is copied only when the loader has a non-blank one, so a path already
                // in the settings is kept when the loader has none.
                griddingModel.GriddingSettings.Input = dataLoaderModel.XyzFilePath;
            }

            if (!string.IsNullOrWhiteSpace(dataLoaderModel.FaultFilePath))
            {
                griddingModel.GriddingSettings.Faultage = dataLoaderModel.FaultFilePath;
            }

            if (!string.IsNullOrWhiteSpace(dataLoaderModel.BorderFilePath))
            {
                griddingModel.GriddingSettings.Outline = dataLoaderModel.BorderFilePath;
            }

            // 设置建模类型
            griddingModel.GriddingSettings.CreateType = Construction.BatchCreateMap.ModelCreateType.CreateGridModel_ByXyzFile;
            
            // 添加XYZ点数据范围缓存（如果有数据则创建，否则设置为null）
            if (dataLoaderModel.XyzMin[0] != double.MaxValue)
            {
                // An X minimum still equal to double.MaxValue is taken as no XYZ points; otherwise
                // the cache pairs the Input path with the X, Y and Z minimum and maximum from the
                // loader.
                griddingModel.XyzAreaCache = new GriddingAreaCache(
                    griddingModel.GriddingSettings.Input,
                    dataLoaderModel.XyzMin[0], dataLoaderModel.XyzMax[0],
                    dataLoaderModel.XyzMin[1], dataLoaderModel.XyzMax[1],
                    dataLoaderModel.XyzMin[2], dataLoaderModel.XyzMax[2]);
            }
            else
            {
                // Clearing the cache keeps ranges from an earlier import from reaching
                // UpdatePointInfo, which runs after this choice.
                griddingModel.XyzAreaCache = null;
            }
            
            // 更新点信息和坐标范围
            griddingModel.UpdatePointInfo();
        }
    }
}
